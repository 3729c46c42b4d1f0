/*
 * A DevExpress-based WinForms dialog for creating or viewing an index: a name field, a keys script
 * editor, and option editors spread over five tab pages. The constructor first builds the controls
 * with InitializeComponent, then wraps each editor or button in a binding from the supplied
 * IControlBinder and stores it. The public getters hand out those bindings, so other code reads
 * and writes values through them rather than touching the raw controls. The form's own handlers
 * only adjust focus, the title, the visibility of the partial-filter page and the button layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

/// <summary>
/// Derives from DialogForm, which supplies bOk, bCancel, paButtons, paMain, GetHelpTopicId and
/// LayoutButtons; this class places its extra buttons and pages around them.
/// </summary>
public class NewIndexForm : DialogForm, IColumnCollection
{
    private IColumnView addAndContinueButton;
    /// <summary>
    /// Kept readonly and assigned straight in the constructor, unlike the fields around it, which
    /// are filled through private setters.
    /// </summary>
    private readonly IColumnView showCommandButton;
    private ITextBinding indexNameEditor;
    private ICheckBinding createInBackgroundCheck;
    private ICheckBinding dropDuplicatesCheck;
    private ICheckBinding uniqueCheck;
    private ICheckBinding sparseCheck;
    private ITextBinding languageOverrideEditor;
    private ITextBinding defaultLanguageEditor;
    private IScriptEditorBinding weightsEditor;
    private ITextBinding bucketSizeEditor;
    private ITextBinding bitsEditor;
    private ITextBinding minEditor;
    private ITextBinding maxEditor;
    private IScriptEditorBinding keysEditor;
    private readonly IScriptEditorBinding partialFilterEditor;
    private System.ComponentModel.IContainer indexFormComponents;
    private DevExpress.XtraEditors.TextEdit edIndexName;
    private DevExpress.XtraEditors.LabelControl laName;
    private DevExpress.XtraEditors.LabelControl laKeys;
    private DevExpress.XtraEditors.SimpleButton bAddAndContinue;
    private DevExpress.XtraTab.XtraTabControl tcOptions;
    private DevExpress.XtraTab.XtraTabPage tpOptions;
    private DevExpress.XtraEditors.CheckEdit ceSparse;
    private DevExpress.XtraEditors.CheckEdit ceCreateInBackground;
    private DevExpress.XtraEditors.CheckEdit ceDropDuplicates;
    private DevExpress.XtraEditors.CheckEdit ceUnique;
    private DevExpress.XtraTab.XtraTabPage tpTextOptions;
    private DevExpress.XtraEditors.TextEdit edDefaultLanguage;
    private DevExpress.XtraEditors.LabelControl laDefaultLanguage;
    private DevExpress.XtraEditors.TextEdit edLanguageOverride;
    private DevExpress.XtraEditors.LabelControl laLanguageOverride;
    private DevExpress.XtraEditors.LabelControl laWeights;
    private ScriptEditorControl edWeights;
    private ScriptEditorControl edKeys;
    private DevExpress.XtraTab.XtraTabPage tpGeoHaystack;
    private DevExpress.XtraTab.XtraTabPage tp2d;
    private DevExpress.XtraEditors.TextEdit edBucketSize;
    private DevExpress.XtraEditors.LabelControl laBucketSize;
    private DevExpress.XtraEditors.TextEdit edMax;
    private DevExpress.XtraEditors.LabelControl laMax;
    private DevExpress.XtraEditors.TextEdit edMin;
    private DevExpress.XtraEditors.LabelControl laMin;
    private DevExpress.XtraEditors.TextEdit edBits;
    private DevExpress.XtraEditors.LabelControl laBits;
    public DevExpress.XtraEditors.SimpleButton bShowCommand;
    private DevExpress.XtraTab.XtraTabPage tpPartialFilterExpression;
    private ScriptEditorControl edPartialFilterExpression;

    public NewIndexForm(IControlBinder controlFactory, Form owner) :
        base(controlFactory, owner)
    {
        // The base constructor has already received controlFactory by the time this check runs.
        if (controlFactory == null)
            throw new ArgumentNullException("viewControlFactory");

        // Must run before any binding is created, because every Create...Binding call takes a
        // control field that stays null until InitializeComponent assigns it.
        InitializeComponent();

        SetAddAndContinueButton(controlFactory.CreateSimpleButtonBinding(bAddAndContinue));
        showCommandButton = controlFactory.CreateSimpleButtonBinding(bShowCommand);
        SetIndexNameEditor(controlFactory.CreateTextEditBinding(edIndexName, null));
        SetCreateInBackgroundCheck(controlFactory.CreateCheckBinding(ceCreateInBackground, null));
        SetDropDuplicatesCheck(controlFactory.CreateCheckBinding(ceDropDuplicates, null));
        SetUniqueCheck(controlFactory.CreateCheckBinding(ceUnique, null));
        // The script editors (keys, weights, partial filter) get script-editor bindings.
        SetKeysEditor(controlFactory.CreateScriptEditorBinding(edKeys, null));
        SetSparseCheck(controlFactory.CreateCheckBinding(ceSparse, null));
        SetDefaultLanguageEditor(controlFactory.CreateTextEditBinding(edDefaultLanguage, null));
        SetLanguageOverrideEditor(controlFactory.CreateTextEditBinding(edLanguageOverride, null));
        SetWeightsEditor(controlFactory.CreateScriptEditorBinding(edWeights, null));
        SetBucketSizeEditor(controlFactory.CreateTextEditBinding(edBucketSize, null));
        SetBitsEditor(controlFactory.CreateTextEditBinding(edBits, null));
        SetMinEditor(controlFactory.CreateTextEditBinding(edMin, null));
        SetMaxEditor(controlFactory.CreateTextEditBinding(edMax, null));
        partialFilterEditor = controlFactory.CreateScriptEditorBinding(edPartialFilterExpression, null);
        // Makes the dialog open on the general options page.
        tcOptions.SelectedTabPage = tpOptions;
    }

    /// <summary>
    /// Only the tab page is shown or hidden; the partial-filter binding still exists and
    /// GetPartialFilterEditor still returns it.
    /// </summary>
    public void SetPartialFilterVisible(bool visible)
    {
        tpPartialFilterExpression.PageVisible = visible;
    }

    /// <summary>
    /// Only the window caption changes, to either a read-only "view properties" title or the same
    /// "create new index" title that InitializeComponent sets; no editor is locked here.
    /// </summary>
    public void SetReadOnlyMode(bool readOnly)
    {
        Text = (readOnly ? "查看索引属性 (只读)" : "创建新的索引");
    }

    /// <summary>
    /// A fixed topic id for the base form's help handling; HelpButton is enabled in
    /// InitializeComponent.
    /// </summary>
    protected override int GetHelpTopicId()
    {
        return 450;
    }

    public IColumnView GetAddAndContinueButton()
    {
        return addAndContinueButton;
    }

    private void SetAddAndContinueButton(IColumnView value)
    {
        addAndContinueButton = value;
    }

    public IColumnView GetShowCommandButton()
    {
        return showCommandButton;
    }

    public ITextBinding GetIndexNameEditor()
    {
        return indexNameEditor;
    }

    private void SetIndexNameEditor(ITextBinding value)
    {
        indexNameEditor = value;
    }

    public ICheckBinding GetCreateInBackgroundCheck()
    {
        return createInBackgroundCheck;
    }

    private void SetCreateInBackgroundCheck(ICheckBinding value)
    {
        createInBackgroundCheck = value;
    }

    public ICheckBinding GetDropDuplicatesCheck()
    {
        return dropDuplicatesCheck;
    }

    private void SetDropDuplicatesCheck(ICheckBinding value)
    {
        dropDuplicatesCheck = value;
    }

    public ICheckBinding GetUniqueCheck()
    {
        return uniqueCheck;
    }

    private void SetUniqueCheck(ICheckBinding value)
    {
        uniqueCheck = value;
    }

    public ICheckBinding GetSparseCheck()
    {
        return sparseCheck;
    }

    private void SetSparseCheck(ICheckBinding value)
    {
        sparseCheck = value;
    }

    public ITextBinding GetLanguageOverrideEditor()
    {
        return languageOverrideEditor;
    }

    private void SetLanguageOverrideEditor(ITextBinding value)
    {
        languageOverrideEditor = value;
    }

    public ITextBinding GetDefaultLanguageEditor()
    {
        return defaultLanguageEditor;
    }

    private void SetDefaultLanguageEditor(ITextBinding value)
    {
        defaultLanguageEditor = value;
    }

    public IScriptEditorBinding GetWeightsEditor()
    {
        return weightsEditor;
    }

    private void SetWeightsEditor(IScriptEditorBinding value)
    {
        weightsEditor = value;
    }

    public ITextBinding GetBucketSizeEditor()
    {
        return bucketSizeEditor;
    }

    private void SetBucketSizeEditor(ITextBinding value)
    {
        bucketSizeEditor = value;
    }

    public ITextBinding GetBitsEditor()
    {
        return bitsEditor;
    }

    private void SetBitsEditor(ITextBinding value)
    {
        bitsEditor = value;
    }

    public ITextBinding GetMinEditor()
    {
        return minEditor;
    }

    private void SetMinEditor(ITextBinding value)
    {
        minEditor = value;
    }

    public ITextBinding GetMaxEditor()
    {
        return maxEditor;
    }

    private void SetMaxEditor(ITextBinding value)
    {
        maxEditor = value;
    }

    public IScriptEditorBinding GetKeysEditor()
    {
        return keysEditor;
    }

    private void SetKeysEditor(IScriptEditorBinding value)
    {
        keysEditor = value;
    }

    public IScriptEditorBinding GetPartialFilterEditor()
    {
        return partialFilterEditor;
    }

    /// <summary>
    /// Base must run first because it positions bOk. The add-and-continue button is then placed 6
    /// pixels left of bOk; for example bOk.Left 400 and width 120 give Left 274. Both extra buttons
    /// are aligned to bOk's top, while bShowCommand keeps its own designer Left.
    /// </summary>
    protected override void LayoutButtons()
    {
        base.LayoutButtons();
        bAddAndContinue.Left = bOk.Left - bAddAndContinue.Width - 6;
        bShowCommand.Top = bAddAndContinue.Top = bOk.Top;
    }

    /// <summary>
    /// Runs on first display so the user can type the index name straight away.
    /// </summary>
    private void NewIndexForm_Shown(object sender, EventArgs e)
    {
        edIndexName.Focus();
        edIndexName.Select();
    }

    /// <summary>
    /// Adds nothing by itself; it only returns focus to the name field and selects all of its text,
    /// so the next name typed replaces the old one.
    /// </summary>
    private void bAddAndContinue_Click(object sender, EventArgs e)
    {
        edIndexName.Focus();
        edIndexName.SelectAll();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit Dispose, not from the finalizer path, and
        // only when it exists.
        if (disposing && indexFormComponents != null)
            indexFormComponents.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control in designer style. Each BeginInit or SuspendLayout near the top is
    /// matched by an EndInit or ResumeLayout at the end, so properties are applied as a batch
    /// before layout. Tab pages are added in this order: options, text, GeoHaystack, 2d, partial
    /// filter. The OK and Cancel buttons and both panels come from the base form and are only
    /// adjusted here. Setting SetChildIndex to 0 in sequence leaves bShowCommand frontmost.
    /// </summary>
    private void InitializeComponent()
    {
        edIndexName = new DevExpress.XtraEditors.TextEdit();
        laName = new DevExpress.XtraEditors.LabelControl();
        laKeys = new DevExpress.XtraEditors.LabelControl();
        bAddAndContinue = new DevExpress.XtraEditors.SimpleButton();
        tcOptions = new DevExpress.XtraTab.XtraTabControl();
        tpOptions = new DevExpress.XtraTab.XtraTabPage();
        ceSparse = new DevExpress.XtraEditors.CheckEdit();
        ceCreateInBackground = new DevExpress.XtraEditors.CheckEdit();
        ceDropDuplicates = new DevExpress.XtraEditors.CheckEdit();
        ceUnique = new DevExpress.XtraEditors.CheckEdit();
        tpTextOptions = new DevExpress.XtraTab.XtraTabPage();
        edWeights = new ScriptEditorControl();
        laWeights = new DevExpress.XtraEditors.LabelControl();
        edLanguageOverride = new DevExpress.XtraEditors.TextEdit();
        laLanguageOverride = new DevExpress.XtraEditors.LabelControl();
        edDefaultLanguage = new DevExpress.XtraEditors.TextEdit();
        laDefaultLanguage = new DevExpress.XtraEditors.LabelControl();
        tpGeoHaystack = new DevExpress.XtraTab.XtraTabPage();
        edBucketSize = new DevExpress.XtraEditors.TextEdit();
        laBucketSize = new DevExpress.XtraEditors.LabelControl();
        tp2d = new DevExpress.XtraTab.XtraTabPage();
        edMax = new DevExpress.XtraEditors.TextEdit();
        laMax = new DevExpress.XtraEditors.LabelControl();
        edMin = new DevExpress.XtraEditors.TextEdit();
        laMin = new DevExpress.XtraEditors.LabelControl();
        edBits = new DevExpress.XtraEditors.TextEdit();
        laBits = new DevExpress.XtraEditors.LabelControl();
        tpPartialFilterExpression = new DevExpress.XtraTab.XtraTabPage();
        edPartialFilterExpression = new ScriptEditorControl();
        edKeys = new ScriptEditorControl();
        bShowCommand = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(paButtons)).BeginInit();
        paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(paMain)).BeginInit();
        paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(edIndexName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tcOptions)).BeginInit();
        tcOptions.SuspendLayout();
        tpOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(ceSparse.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ceCreateInBackground.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ceDropDuplicates.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ceUnique.Properties)).BeginInit();
        tpTextOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(edLanguageOverride.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(edDefaultLanguage.Properties)).BeginInit();
        tpGeoHaystack.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(edBucketSize.Properties)).BeginInit();
        tp2d.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(edMax.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(edMin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(edBits.Properties)).BeginInit();
        tpPartialFilterExpression.SuspendLayout();
        SuspendLayout();
        // 
        // paButtons
        // 
        paButtons.Controls.Add(bShowCommand);
        paButtons.Controls.Add(bAddAndContinue);
        paButtons.Location = new System.Drawing.Point(0, 390);
        paButtons.Size = new System.Drawing.Size(560, 50);
        paButtons.Controls.SetChildIndex(bCancel, 0);
        paButtons.Controls.SetChildIndex(bOk, 0);
        paButtons.Controls.SetChildIndex(bAddAndContinue, 0);
        paButtons.Controls.SetChildIndex(bShowCommand, 0);
        // 
        // paMain
        // 
        paMain.Controls.Add(edKeys);
        paMain.Controls.Add(tcOptions);
        paMain.Controls.Add(laKeys);
        paMain.Controls.Add(edIndexName);
        paMain.Controls.Add(laName);
        paMain.Size = new System.Drawing.Size(560, 390);
        // 
        // bOk
        // 
        bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bOk.Appearance.Options.UseFont = true;
        bOk.Location = new System.Drawing.Point(1523, 13);
        bOk.Size = new System.Drawing.Size(120, 25);
        bOk.TabIndex = 1;
        bOk.Text = "添加并关闭";
        // 
        // bCancel
        // 
        bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bCancel.Location = new System.Drawing.Point(1649, 13);
        bCancel.Size = new System.Drawing.Size(120, 25);
        bCancel.TabIndex = 2;
        // 
        // edIndexName
        // 
        edIndexName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        edIndexName.Location = new System.Drawing.Point(108, 16);
        edIndexName.Name = "edIndexName";
        edIndexName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edIndexName.Properties.Appearance.Options.UseFont = true;
        edIndexName.Size = new System.Drawing.Size(440, 25);
        edIndexName.TabIndex = 0;
        // 
        // laName
        // 
        laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laName.Location = new System.Drawing.Point(12, 19);
        laName.Name = "laName";
        laName.Size = new System.Drawing.Size(67, 16);
        laName.TabIndex = 2;
        laName.Text = "索引名称";
        // 
        // laKeys
        // 
        laKeys.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laKeys.Location = new System.Drawing.Point(12, 47);
        laKeys.Name = "laKeys";
        laKeys.Size = new System.Drawing.Size(26, 16);
        laKeys.TabIndex = 4;
        laKeys.Text = "索引字段";
        // 
        // bAddAndContinue
        // 
        bAddAndContinue.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        bAddAndContinue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bAddAndContinue.Appearance.Options.UseFont = true;
        bAddAndContinue.Location = new System.Drawing.Point(176, 13);
        bAddAndContinue.Name = "bAddAndContinue";
        bAddAndContinue.Size = new System.Drawing.Size(120, 25);
        bAddAndContinue.TabIndex = 0;
        bAddAndContinue.Text = "添加并继续";
        bAddAndContinue.Click += new EventHandler(bAddAndContinue_Click);
        // 
        // tcOptions
        // 
        tcOptions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        tcOptions.Appearance.BackColor = System.Drawing.SystemColors.Control;
        tcOptions.Appearance.Options.UseBackColor = true;
        tcOptions.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        tcOptions.AppearancePage.Header.Options.UseFont = true;
        tcOptions.Location = new System.Drawing.Point(12, 196);
        tcOptions.Name = "tcOptions";
        tcOptions.PaintStyleName = "WindowsXP";
        tcOptions.SelectedTabPage = tpOptions;
        tcOptions.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        tcOptions.Size = new System.Drawing.Size(536, 186);
        tcOptions.TabIndex = 2;
        tcOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tpOptions,
            tpTextOptions,
            tpGeoHaystack,
            tp2d,
            tpPartialFilterExpression});
        // 
        // tpOptions
        // 
        tpOptions.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
        tpOptions.Appearance.PageClient.Options.UseBackColor = true;
        tpOptions.Controls.Add(ceSparse);
        tpOptions.Controls.Add(ceCreateInBackground);
        tpOptions.Controls.Add(ceDropDuplicates);
        tpOptions.Controls.Add(ceUnique);
        tpOptions.Name = "tpOptions";
        tpOptions.Size = new System.Drawing.Size(528, 155);
        tpOptions.Text = "选项";
        // 
        // ceSparse
        // 
        ceSparse.Location = new System.Drawing.Point(16, 94);
        ceSparse.Name = "ceSparse";
        ceSparse.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        ceSparse.Properties.Appearance.Options.UseFont = true;
        ceSparse.Properties.Caption = "稀疏";
        ceSparse.Size = new System.Drawing.Size(336, 21);
        ceSparse.TabIndex = 13;
        // 
        // ceCreateInBackground
        // 
        ceCreateInBackground.Location = new System.Drawing.Point(15, 67);
        ceCreateInBackground.Name = "ceCreateInBackground";
        ceCreateInBackground.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        ceCreateInBackground.Properties.Appearance.Options.UseFont = true;
        ceCreateInBackground.Properties.Caption = "在后台创建索引";
        ceCreateInBackground.Size = new System.Drawing.Size(336, 21);
        ceCreateInBackground.TabIndex = 12;
        // 
        // ceDropDuplicates
        // 
        ceDropDuplicates.Location = new System.Drawing.Point(16, 40);
        ceDropDuplicates.Name = "ceDropDuplicates";
        ceDropDuplicates.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        ceDropDuplicates.Properties.Appearance.Options.UseFont = true;
        ceDropDuplicates.Properties.Caption = "删除重复";
        ceDropDuplicates.Size = new System.Drawing.Size(336, 21);
        ceDropDuplicates.TabIndex = 11;
        // 
        // ceUnique
        // 
        ceUnique.Location = new System.Drawing.Point(15, 13);
        ceUnique.Name = "ceUnique";
        ceUnique.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        ceUnique.Properties.Appearance.Options.UseFont = true;
        ceUnique.Properties.Caption = "Unique";
        ceUnique.Size = new System.Drawing.Size(336, 21);
        ceUnique.TabIndex = 10;
        // 
        // tpTextOptions
        // 
        tpTextOptions.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
        tpTextOptions.Appearance.PageClient.Options.UseBackColor = true;
        tpTextOptions.Controls.Add(edWeights);
        tpTextOptions.Controls.Add(laWeights);
        tpTextOptions.Controls.Add(edLanguageOverride);
        tpTextOptions.Controls.Add(laLanguageOverride);
        tpTextOptions.Controls.Add(edDefaultLanguage);
        tpTextOptions.Controls.Add(laDefaultLanguage);
        tpTextOptions.Name = "tpTextOptions";
        tpTextOptions.Size = new System.Drawing.Size(417, 155);
        tpTextOptions.Text = "文本选项";
        // 
        // edWeights
        // 
        edWeights.SetAutocompleteEnabled(true);
        edWeights.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        edWeights.SetAutoRefresh(true);
        edWeights.Location = new System.Drawing.Point(153, 74);
        edWeights.Margin = new System.Windows.Forms.Padding(4);
        edWeights.Name = "edWeights";
        edWeights.SetReadOnly(false);
        edWeights.SetEditorText("");
        edWeights.Size = new System.Drawing.Size(367, 76);
        edWeights.TabIndex = 8;
        // 
        // laWeights
        // 
        laWeights.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laWeights.Location = new System.Drawing.Point(15, 80);
        laWeights.Name = "laWeights";
        laWeights.Size = new System.Drawing.Size(46, 16);
        laWeights.TabIndex = 7;
        laWeights.Text = "Weights";
        // 
        // edLanguageOverride
        // 
        edLanguageOverride.Location = new System.Drawing.Point(153, 44);
        edLanguageOverride.Name = "edLanguageOverride";
        edLanguageOverride.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edLanguageOverride.Properties.Appearance.Options.UseFont = true;
        edLanguageOverride.Size = new System.Drawing.Size(367, 25);
        edLanguageOverride.TabIndex = 6;
        // 
        // laLanguageOverride
        // 
        laLanguageOverride.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laLanguageOverride.Location = new System.Drawing.Point(15, 47);
        laLanguageOverride.Name = "laLanguageOverride";
        laLanguageOverride.Size = new System.Drawing.Size(106, 16);
        laLanguageOverride.TabIndex = 5;
        laLanguageOverride.Text = "语言覆盖";
        // 
        // edDefaultLanguage
        // 
        edDefaultLanguage.Location = new System.Drawing.Point(153, 15);
        edDefaultLanguage.Name = "edDefaultLanguage";
        edDefaultLanguage.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edDefaultLanguage.Properties.Appearance.Options.UseFont = true;
        edDefaultLanguage.Size = new System.Drawing.Size(367, 25);
        edDefaultLanguage.TabIndex = 4;
        // 
        // laDefaultLanguage
        // 
        laDefaultLanguage.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laDefaultLanguage.Location = new System.Drawing.Point(15, 18);
        laDefaultLanguage.Name = "laDefaultLanguage";
        laDefaultLanguage.Size = new System.Drawing.Size(96, 16);
        laDefaultLanguage.TabIndex = 3;
        laDefaultLanguage.Text = "默认语言";
        // 
        // tpGeoHaystack
        // 
        tpGeoHaystack.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
        tpGeoHaystack.Appearance.PageClient.Options.UseBackColor = true;
        tpGeoHaystack.Controls.Add(edBucketSize);
        tpGeoHaystack.Controls.Add(laBucketSize);
        tpGeoHaystack.Name = "tpGeoHaystack";
        tpGeoHaystack.Size = new System.Drawing.Size(417, 155);
        tpGeoHaystack.Text = "GeoHaystack 选项";
        // 
        // edBucketSize
        // 
        edBucketSize.Location = new System.Drawing.Point(114, 15);
        edBucketSize.Name = "edBucketSize";
        edBucketSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edBucketSize.Properties.Appearance.Options.UseFont = true;
        edBucketSize.Properties.Appearance.Options.UseTextOptions = true;
        edBucketSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        edBucketSize.Size = new System.Drawing.Size(121, 25);
        edBucketSize.TabIndex = 6;
        // 
        // laBucketSize
        // 
        laBucketSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laBucketSize.Location = new System.Drawing.Point(15, 18);
        laBucketSize.Name = "laBucketSize";
        laBucketSize.Size = new System.Drawing.Size(63, 16);
        laBucketSize.TabIndex = 5;
        laBucketSize.Text = "Bucket size";
        // 
        // tp2d
        // 
        tp2d.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
        tp2d.Appearance.PageClient.Options.UseBackColor = true;
        tp2d.Controls.Add(edMax);
        tp2d.Controls.Add(laMax);
        tp2d.Controls.Add(edMin);
        tp2d.Controls.Add(laMin);
        tp2d.Controls.Add(edBits);
        tp2d.Controls.Add(laBits);
        tp2d.Name = "tp2d";
        tp2d.Size = new System.Drawing.Size(417, 155);
        tp2d.Text = "2d options";
        // 
        // edMax
        // 
        edMax.Location = new System.Drawing.Point(66, 73);
        edMax.Name = "edMax";
        edMax.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edMax.Properties.Appearance.Options.UseFont = true;
        edMax.Properties.Appearance.Options.UseTextOptions = true;
        edMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        edMax.Size = new System.Drawing.Size(111, 25);
        edMax.TabIndex = 12;
        // 
        // laMax
        // 
        laMax.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laMax.Location = new System.Drawing.Point(15, 76);
        laMax.Name = "laMax";
        laMax.Size = new System.Drawing.Size(23, 16);
        laMax.TabIndex = 11;
        laMax.Text = "Max";
        // 
        // edMin
        // 
        edMin.Location = new System.Drawing.Point(66, 44);
        edMin.Name = "edMin";
        edMin.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edMin.Properties.Appearance.Options.UseFont = true;
        edMin.Properties.Appearance.Options.UseTextOptions = true;
        edMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        edMin.Size = new System.Drawing.Size(111, 25);
        edMin.TabIndex = 10;
        // 
        // laMin
        // 
        laMin.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laMin.Location = new System.Drawing.Point(15, 47);
        laMin.Name = "laMin";
        laMin.Size = new System.Drawing.Size(20, 16);
        laMin.TabIndex = 9;
        laMin.Text = "Min";
        // 
        // edBits
        // 
        edBits.EditValue = "";
        edBits.Location = new System.Drawing.Point(66, 15);
        edBits.Name = "edBits";
        edBits.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        edBits.Properties.Appearance.Options.UseFont = true;
        edBits.Properties.Appearance.Options.UseTextOptions = true;
        edBits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        edBits.Size = new System.Drawing.Size(111, 25);
        edBits.TabIndex = 8;
        // 
        // laBits
        // 
        laBits.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        laBits.Location = new System.Drawing.Point(15, 18);
        laBits.Name = "laBits";
        laBits.Size = new System.Drawing.Size(20, 16);
        laBits.TabIndex = 7;
        laBits.Text = "Bits";
        // 
        // tpPartialFilterExpression
        // 
        tpPartialFilterExpression.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
        tpPartialFilterExpression.Appearance.PageClient.Options.UseBackColor = true;
        tpPartialFilterExpression.Controls.Add(edPartialFilterExpression);
        tpPartialFilterExpression.Name = "tpPartialFilterExpression";
        tpPartialFilterExpression.Size = new System.Drawing.Size(417, 155);
        tpPartialFilterExpression.Text = "部分筛选器表达式";
        // 
        // edPartialFilterExpression
        // 
        edPartialFilterExpression.SetAutocompleteEnabled(true);
        edPartialFilterExpression.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        edPartialFilterExpression.SetAutoRefresh(true);
        edPartialFilterExpression.Location = new System.Drawing.Point(15, 15);
        edPartialFilterExpression.Margin = new System.Windows.Forms.Padding(4);
        edPartialFilterExpression.Name = "edPartialFilterExpression";
        edPartialFilterExpression.SetReadOnly(false);
        edPartialFilterExpression.SetEditorText("");
        edPartialFilterExpression.Size = new System.Drawing.Size(496, 126);
        edPartialFilterExpression.TabIndex = 9;
        // 
        // edKeys
        // 
        edKeys.SetAutocompleteEnabled(true);
        edKeys.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        edKeys.SetAutoRefresh(true);
        edKeys.Location = new System.Drawing.Point(108, 46);
        edKeys.Margin = new System.Windows.Forms.Padding(4);
        edKeys.Name = "edKeys";
        edKeys.SetReadOnly(false);
        edKeys.SetEditorText("");
        edKeys.Size = new System.Drawing.Size(440, 143);
        edKeys.TabIndex = 1;
        // 
        // bShowCommand
        // 
        bShowCommand.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bShowCommand.Appearance.Options.UseFont = true;
        bShowCommand.Image = ImageResources2.GetShowCommandIcon();
        bShowCommand.Location = new System.Drawing.Point(12, 14);
        bShowCommand.Name = "bShowCommand";
        bShowCommand.Size = new System.Drawing.Size(128, 25);
        bShowCommand.TabIndex = 3;
        bShowCommand.Text = "显示命令";
        // 
        // NewIndexForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = bCancel;
        ClientSize = new System.Drawing.Size(560, 440);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        HelpButton = true;
        Name = "NewIndexForm";
        Text = "创建新的索引";
        Shown += new System.EventHandler(NewIndexForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(paButtons)).EndInit();
        paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(paMain)).EndInit();
        paMain.ResumeLayout(false);
        paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(edIndexName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tcOptions)).EndInit();
        tcOptions.ResumeLayout(false);
        tpOptions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(ceSparse.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ceCreateInBackground.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ceDropDuplicates.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ceUnique.Properties)).EndInit();
        tpTextOptions.ResumeLayout(false);
        tpTextOptions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(edLanguageOverride.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edDefaultLanguage.Properties)).EndInit();
        tpGeoHaystack.ResumeLayout(false);
        tpGeoHaystack.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(edBucketSize.Properties)).EndInit();
        tp2d.ResumeLayout(false);
        tp2d.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(edMax.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edMin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(edBits.Properties)).EndInit();
        tpPartialFilterExpression.ResumeLayout(false);
        ResumeLayout(false);
    }
}
