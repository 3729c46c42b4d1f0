using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed partial class ScopeDialog
{
  private IContainer components = null;
  private TextEdit edtUrl;
  private LabelControl lblUrl;
  private SimpleButton btnTest;
  private Panel panUrl;
  private Panel panEdit;
  private ValueEditor conEdit1;
  private Panel panOptions;
  private LabelControl lblMode;
  public ComboBoxEdit ScopeCombo;


  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    edtUrl = new TextEdit();
    lblUrl = new LabelControl();
    btnTest = new SimpleButton();
    panUrl = new Panel();
    panOptions = new Panel();
    ScopeCombo = new ComboBoxEdit();
    lblMode = new LabelControl();
    panEdit = new Panel();
    conEdit1 = new ValueEditor();
    ((System.ComponentModel.ISupportInitialize)(buttonPanel)).BeginInit();
    buttonPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(contentPanel)).BeginInit();
    contentPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(edtUrl.Properties)).BeginInit();
    panUrl.SuspendLayout();
    panOptions.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(ScopeCombo.Properties)).BeginInit();
    panEdit.SuspendLayout();
    SuspendLayout();
    // 
    // buttonPanel
    // 
    buttonPanel.Controls.Add(btnTest);
    buttonPanel.Location = new System.Drawing.Point(0, 479);
    buttonPanel.Size = new System.Drawing.Size(564, 50);
    buttonPanel.Controls.SetChildIndex(cancelButton, 0);
    buttonPanel.Controls.SetChildIndex(okButton, 0);
    buttonPanel.Controls.SetChildIndex(btnTest, 0);
    // 
    // contentPanel
    // 
    contentPanel.Controls.Add(panEdit);
    contentPanel.Controls.Add(panOptions);
    contentPanel.Controls.Add(panUrl);
    contentPanel.Size = new System.Drawing.Size(564, 479);
    contentPanel.TabIndex = 0;
    // 
    // okButton
    // 
    okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    okButton.Appearance.Options.UseFont = true;
    okButton.Location = new System.Drawing.Point(306, 13);
    okButton.Size = new System.Drawing.Size(120, 25);
    okButton.TabIndex = 1;
    okButton.Text = StringLookup.GetString(-1399723389);
    okButton.Click += btnOK_Click;
    // 
    // cancelButton
    // 
    cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    cancelButton.Appearance.Options.UseFont = true;
    cancelButton.DialogResult = DialogResult.Cancel;
    cancelButton.Location = new System.Drawing.Point(432, 13);
    cancelButton.Size = new System.Drawing.Size(120, 25);
    cancelButton.TabIndex = 2;
    cancelButton.Text = StringLookup.GetString(-1399671800);
    // 
    // edtUrl
    // 
    edtUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    edtUrl.Location = new System.Drawing.Point(120, 15);
    edtUrl.Name = StringLookup.GetString(-1399739584);
    edtUrl.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    edtUrl.Properties.Appearance.Options.UseFont = true;
    edtUrl.Size = new System.Drawing.Size(432, 25);
    edtUrl.TabIndex = 1;
    edtUrl.EditValueChanged += edtUrl_EditValueChanged;
    // 
    // lblUrl
    // 
    lblUrl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    lblUrl.Location = new System.Drawing.Point(24, 19);
    lblUrl.Name = StringLookup.GetString(-1399723189);
    lblUrl.Size = new System.Drawing.Size(63, 16);
    lblUrl.TabIndex = 0;
    lblUrl.Text = StringLookup.GetString(-1399744653);
    // 
    // btnTest
    // 
    btnTest.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    btnTest.Appearance.Options.UseFont = true;
    btnTest.Location = new System.Drawing.Point(180, 13);
    btnTest.Name = StringLookup.GetString(-1399723361);
    btnTest.Size = new System.Drawing.Size(120, 25);
    btnTest.TabIndex = 0;
    btnTest.Text = StringLookup.GetString(-1399723169);
    btnTest.Click += btnTest_Click;
    // 
    // panUrl
    // 
    panUrl.Controls.Add(edtUrl);
    panUrl.Controls.Add(lblUrl);
    panUrl.Dock = DockStyle.Top;
    panUrl.Location = new System.Drawing.Point(0, 0);
    panUrl.Name = StringLookup.GetString(-1399723146);
    panUrl.Size = new System.Drawing.Size(564, 40);
    panUrl.TabIndex = 0;
    // 
    // panOptions
    // 
    panOptions.Controls.Add(ScopeCombo);
    panOptions.Controls.Add(lblMode);
    panOptions.Dock = DockStyle.Bottom;
    panOptions.Location = new System.Drawing.Point(0, 442);
    panOptions.Name = StringLookup.GetString(-1399723898);
    panOptions.Size = new System.Drawing.Size(564, 37);
    panOptions.TabIndex = 2;
    // 
    // ScopeCombo
    // 
    ScopeCombo.EditValue = string.Empty;
    ScopeCombo.Location = new System.Drawing.Point(120, 0);
    ScopeCombo.Margin = new Padding(4);
    ScopeCombo.Name = StringLookup.GetString(-1399723893);
    ScopeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    ScopeCombo.Properties.Appearance.Options.UseFont = true;
    ScopeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    ScopeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
    ScopeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    ScopeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    ScopeCombo.Size = new System.Drawing.Size(431, 25);
    ScopeCombo.TabIndex = 9;
    // 
    // lblMode
    // 
    lblMode.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
    lblMode.Location = new System.Drawing.Point(24, 4);
    lblMode.Name = StringLookup.GetString(-1399723880);
    lblMode.Size = new System.Drawing.Size(65, 16);
    lblMode.TabIndex = 0;
    lblMode.Text = StringLookup.GetString(-1399723243);
    // 
    // panEdit
    // 
    panEdit.Controls.Add(conEdit1);
    panEdit.Dock = DockStyle.Fill;
    panEdit.Location = new System.Drawing.Point(0, 40);
    panEdit.Name = StringLookup.GetString(-1399723859);
    panEdit.Size = new System.Drawing.Size(564, 402);
    panEdit.TabIndex = 1;
    // 
    // conEdit1
    // 
    conEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    conEdit1.BackColor = System.Drawing.SystemColors.ControlLightLight;
    conEdit1.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
    conEdit1.Location = new System.Drawing.Point(12, 8);
    conEdit1.Margin = new Padding(4);
    conEdit1.Name = StringLookup.GetString(-1399723514);
    conEdit1.Size = new System.Drawing.Size(540, 383);
    conEdit1.TabIndex = 0;
    // 
    // ScopeDialog
    // 
    AcceptButton = okButton;
    CancelButton = cancelButton;
    ClientSize = new System.Drawing.Size(564, 529);
    Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
    FormBorderStyle = FormBorderStyle.Sizable;
    HelpButton = true;
    MinimumSize = new System.Drawing.Size(580, 500);
    Name = StringLookup.GetString(-1399723844);
    Text = StringLookup.GetString(-1399723232);
    Shown += ConnectionDialog_Shown;
    ((System.ComponentModel.ISupportInitialize)(buttonPanel)).EndInit();
    buttonPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(contentPanel)).EndInit();
    contentPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(edtUrl.Properties)).EndInit();
    panUrl.ResumeLayout(false);
    panUrl.PerformLayout();
    panOptions.ResumeLayout(false);
    panOptions.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(ScopeCombo.Properties)).EndInit();
    panEdit.ResumeLayout(false);
    ResumeLayout(false);
  }

  #endregion
}
