using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

sealed partial class SettingsPanel
{
    private IContainer components = null;
    private ComboBoxEdit cmbCodingConvert;
    private LabelControl lblCodingConvert;
    private CheckEdit chkUsingCheckDuplicate;
    private ComboBoxEdit cmbColumnFormat;
    private LabelControl lblColumnFormat;
    private ComboBoxEdit cmbOkError;
    private LabelControl lblOkError;
    private CheckEdit chkDeleteBeforeImport;
    private ComboBoxEdit cmbAppendMode;
    private LabelControl lblAppendMode;
    private ComboBoxEdit cmbDelimiter;
    private LabelControl lblDelimiter;
    private CheckEdit chkIsFirstLineHeader;
    private CheckEdit chkIsFirstColumnId;

    public SettingsPanel()
    {
        InitializeComponent();
    }

    public SettingsPanel(DialogContext pre)
    {
        if (pre == null) { throw new System.ArgumentNullException("pre 객체가 null입니다."); }

        InitializeComponent();

        codingConvertField = pre.CreateComboAdapter(cmbCodingConvert, lblCodingConvert);
        columnFormatField = pre.CreateComboAdapter(cmbColumnFormat, lblColumnFormat);
        usingCheckDuplicateField = pre.CreateCheckAdapter(chkUsingCheckDuplicate, null);
        okErrorField = pre.CreateComboAdapter(cmbOkError, lblOkError);
        deleteBeforeImportField = pre.CreateCheckAdapter(chkDeleteBeforeImport, null);
        appendModeField = pre.CreateComboAdapter(cmbAppendMode, lblAppendMode);
        delimiterField = pre.CreateComboAdapter(cmbDelimiter, lblDelimiter);
        isFirstLineHeaderField = pre.CreateCheckAdapter(chkIsFirstLineHeader, null);
        isFirstColumnIdField = pre.CreateCheckAdapter(chkIsFirstColumnId, null);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form 디자이너에서 생성한 코드

    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다. 
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
    /// </summary>
    private void InitializeComponent()
    {
        this.cmbCodingConvert = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblCodingConvert = new DevExpress.XtraEditors.LabelControl();
        this.chkUsingCheckDuplicate = new DevExpress.XtraEditors.CheckEdit();
        this.cmbColumnFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblColumnFormat = new DevExpress.XtraEditors.LabelControl();
        this.cmbOkError = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblOkError = new DevExpress.XtraEditors.LabelControl();
        this.chkDeleteBeforeImport = new DevExpress.XtraEditors.CheckEdit();
        this.cmbAppendMode = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblAppendMode = new DevExpress.XtraEditors.LabelControl();
        this.cmbDelimiter = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDelimiter = new DevExpress.XtraEditors.LabelControl();
        this.chkIsFirstLineHeader = new DevExpress.XtraEditors.CheckEdit();
        this.chkIsFirstColumnId = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbCodingConvert.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkUsingCheckDuplicate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbColumnFormat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbOkError.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDeleteBeforeImport.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbAppendMode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbDelimiter.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsFirstLineHeader.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsFirstColumnId.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // cmbCodingConvert
        // 
        this.cmbCodingConvert.Location = new System.Drawing.Point(117, 0);
        this.cmbCodingConvert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.cmbCodingConvert.Name = "cmbCodingConvert";
        this.cmbCodingConvert.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbCodingConvert.Properties.Appearance.Options.UseFont = true;
        this.cmbCodingConvert.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbCodingConvert.Properties.AppearanceDropDown.Options.UseFont = true;
        this.cmbCodingConvert.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbCodingConvert.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbCodingConvert.Size = new System.Drawing.Size(86, 25);
        this.cmbCodingConvert.TabIndex = 1;
        // 
        // lblCodingConvert
        // 
        this.lblCodingConvert.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.lblCodingConvert.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblCodingConvert.Location = new System.Drawing.Point(0, 4);
        this.lblCodingConvert.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.lblCodingConvert.Name = "lblCodingConvert";
        this.lblCodingConvert.Size = new System.Drawing.Size(100, 16);
        this.lblCodingConvert.TabIndex = 0;
        this.lblCodingConvert.Text = "인코딩 변환:";
        // 
        // chkUsingCheckDuplicate
        // 
        this.chkUsingCheckDuplicate.Location = new System.Drawing.Point(0, 66);
        this.chkUsingCheckDuplicate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkUsingCheckDuplicate.Name = "chkUsingCheckDuplicate";
        this.chkUsingCheckDuplicate.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.chkUsingCheckDuplicate.Properties.Appearance.Options.UseFont = true;
        this.chkUsingCheckDuplicate.Properties.Caption = "문서 Id 정리 법 사용";
        this.chkUsingCheckDuplicate.Size = new System.Drawing.Size(272, 21);
        this.chkUsingCheckDuplicate.TabIndex = 4;
        // 
        // cmbColumnFormat
        // 
        this.cmbColumnFormat.Location = new System.Drawing.Point(117, 33);
        this.cmbColumnFormat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.cmbColumnFormat.Name = "cmbColumnFormat";
        this.cmbColumnFormat.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbColumnFormat.Properties.Appearance.Options.UseFont = true;
        this.cmbColumnFormat.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbColumnFormat.Properties.AppearanceDropDown.Options.UseFont = true;
        this.cmbColumnFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbColumnFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbColumnFormat.Size = new System.Drawing.Size(86, 25);
        this.cmbColumnFormat.TabIndex = 3;
        // 
        // lblColumnFormat
        // 
        this.lblColumnFormat.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.lblColumnFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblColumnFormat.Location = new System.Drawing.Point(0, 37);
        this.lblColumnFormat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.lblColumnFormat.Name = "lblColumnFormat";
        this.lblColumnFormat.Size = new System.Drawing.Size(100, 16);
        this.lblColumnFormat.TabIndex = 2;
        this.lblColumnFormat.Text = "행 수식:";
        // 
        // cmbOkError
        // 
        this.cmbOkError.Location = new System.Drawing.Point(117, 95);
        this.cmbOkError.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.cmbOkError.Name = "cmbOkError";
        this.cmbOkError.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbOkError.Properties.Appearance.Options.UseFont = true;
        this.cmbOkError.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbOkError.Properties.AppearanceDropDown.Options.UseFont = true;
        this.cmbOkError.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbOkError.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbOkError.Size = new System.Drawing.Size(155, 25);
        this.cmbOkError.TabIndex = 6;
        // 
        // lblOkError
        // 
        this.lblOkError.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.lblOkError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblOkError.Location = new System.Drawing.Point(0, 99);
        this.lblOkError.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.lblOkError.Name = "lblOkError";
        this.lblOkError.Size = new System.Drawing.Size(100, 16);
        this.lblOkError.TabIndex = 5;
        this.lblOkError.Text = "형식 오류 처리:";
        // 
        // chkDeleteBeforeImport
        // 
        this.chkDeleteBeforeImport.Location = new System.Drawing.Point(0, 128);
        this.chkDeleteBeforeImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkDeleteBeforeImport.Name = "chkDeleteBeforeImport";
        this.chkDeleteBeforeImport.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.chkDeleteBeforeImport.Properties.Appearance.Options.UseFont = true;
        this.chkDeleteBeforeImport.Properties.Caption = "전부 삭제 후 덧씨우기 (비필수)";
        this.chkDeleteBeforeImport.Size = new System.Drawing.Size(273, 21);
        this.chkDeleteBeforeImport.TabIndex = 7;
        // 
        // cmbAppendMode
        // 
        this.cmbAppendMode.Location = new System.Drawing.Point(117, 157);
        this.cmbAppendMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.cmbAppendMode.Name = "cmbAppendMode";
        this.cmbAppendMode.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbAppendMode.Properties.Appearance.Options.UseFont = true;
        this.cmbAppendMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbAppendMode.Properties.AppearanceDropDown.Options.UseFont = true;
        this.cmbAppendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbAppendMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbAppendMode.Size = new System.Drawing.Size(155, 25);
        this.cmbAppendMode.TabIndex = 9;
        // 
        // lblAppendMode
        // 
        this.lblAppendMode.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.lblAppendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblAppendMode.Location = new System.Drawing.Point(0, 161);
        this.lblAppendMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.lblAppendMode.Name = "lblAppendMode";
        this.lblAppendMode.Size = new System.Drawing.Size(100, 16);
        this.lblAppendMode.TabIndex = 8;
        this.lblAppendMode.Text = "가져오기 방식:";
        // 
        // cmbDelimiter
        // 
        this.cmbDelimiter.Location = new System.Drawing.Point(117, 190);
        this.cmbDelimiter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.cmbDelimiter.Name = "cmbDelimiter";
        this.cmbDelimiter.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbDelimiter.Properties.Appearance.Options.UseFont = true;
        this.cmbDelimiter.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 10F);
        this.cmbDelimiter.Properties.AppearanceDropDown.Options.UseFont = true;
        this.cmbDelimiter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbDelimiter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbDelimiter.Size = new System.Drawing.Size(155, 25);
        this.cmbDelimiter.TabIndex = 11;
        // 
        // lblDelimiter
        // 
        this.lblDelimiter.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.lblDelimiter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblDelimiter.Location = new System.Drawing.Point(0, 194);
        this.lblDelimiter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.lblDelimiter.Name = "lblDelimiter";
        this.lblDelimiter.Size = new System.Drawing.Size(100, 16);
        this.lblDelimiter.TabIndex = 10;
        this.lblDelimiter.Text = "열 구분자:";
        // 
        // chkIsFirstLineHeader
        // 
        this.chkIsFirstLineHeader.Location = new System.Drawing.Point(0, 223);
        this.chkIsFirstLineHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkIsFirstLineHeader.Name = "chkIsFirstLineHeader";
        this.chkIsFirstLineHeader.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.chkIsFirstLineHeader.Properties.Appearance.Options.UseFont = true;
        this.chkIsFirstLineHeader.Properties.Caption = "첫 번째 행이 열 이름을 구분하는 표 머리글입니다";
        this.chkIsFirstLineHeader.Size = new System.Drawing.Size(270, 21);
        this.chkIsFirstLineHeader.TabIndex = 12;
        // 
        // chkIsFirstColumnId
        // 
        this.chkIsFirstColumnId.Location = new System.Drawing.Point(0, 252);
        this.chkIsFirstColumnId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkIsFirstColumnId.Name = "chkIsFirstColumnId";
        this.chkIsFirstColumnId.Properties.Appearance.Font = new System.Drawing.Font("굴림", 10F);
        this.chkIsFirstColumnId.Properties.Appearance.Options.UseFont = true;
        this.chkIsFirstColumnId.Properties.Caption = "첫 번째 열을 문서 Id 힌트 힌트로 사용";
        this.chkIsFirstColumnId.Size = new System.Drawing.Size(270, 21);
        this.chkIsFirstColumnId.TabIndex = 13;
        // 
        // SettingsPanel
        // 
        this.Controls.Add(this.chkIsFirstColumnId);
        this.Controls.Add(this.chkIsFirstLineHeader);
        this.Controls.Add(this.cmbDelimiter);
        this.Controls.Add(this.lblDelimiter);
        this.Controls.Add(this.cmbAppendMode);
        this.Controls.Add(this.lblAppendMode);
        this.Controls.Add(this.chkDeleteBeforeImport);
        this.Controls.Add(this.cmbOkError);
        this.Controls.Add(this.lblOkError);
        this.Controls.Add(this.cmbColumnFormat);
        this.Controls.Add(this.lblColumnFormat);
        this.Controls.Add(this.chkUsingCheckDuplicate);
        this.Controls.Add(this.cmbCodingConvert);
        this.Controls.Add(this.lblCodingConvert);
        this.Font = new System.Drawing.Font("굴림", 10F);
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.Name = "BigData_ImportTsvSet";
        this.Size = new System.Drawing.Size(273, 280);
        ((System.ComponentModel.ISupportInitialize)(this.cmbCodingConvert.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkUsingCheckDuplicate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbColumnFormat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbOkError.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDeleteBeforeImport.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbAppendMode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbDelimiter.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsFirstLineHeader.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkIsFirstColumnId.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
