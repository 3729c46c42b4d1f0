/*
 * A five-tab settings form built on ConfirmationDialog2. The constructor lays out the DevExpress
 * controls, then wraps each editor in a binding object: the DialogContext factories build the
 * text, check, combo, spin and button adapters, and StringListBinder wraps the two code editors.
 * Callers reach the editors through the Get methods rather than the controls. Visibility of tabs
 * two to five is kept in four flags, and UpdatePageVisibility applies them. SetOptions changes the
 * flags and then reapplies them.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

internal sealed class SettingsDialog2 : ConfirmationDialog2, IOptionsView, IFormLayout
{
    private TextBinding firstToggle;

    private CheckBinding firstCheckButton;

    private TextBinding secondToggle;

    private TextBinding thirdToggle;

    private CheckBinding secondCheckButton;

    private CheckBinding thirdCheckButton;

    /// <summary>
    /// Set once in the constructor through its private setter, like the other non-readonly binding
    /// fields.
    /// </summary>
    private IPageSet firstRadio;

    private readonly IPageSet secondRadio;

    private readonly IFieldList firstList;

    private readonly IFieldList secondList;

    private readonly TextBinding firstText;

    private readonly TextBinding secondText;

    private readonly IFieldList thirdList;

    private readonly SpinBinding group;

    private readonly IColumnView table;

    private readonly ButtonPanelBase progress;

    /// <summary>
    /// These four flags mirror PageVisible on tabs two to five. They start true and change only
    /// through SetOptions.
    /// </summary>
    private bool showSecondPage;

    private bool showThirdPage;

    private bool showFourthPage;

    private bool showFifthPage;

    private System.ComponentModel.IContainer components;

    private TextEdit headerEdit;

    private LabelControl headerLabel;

    private DevExpress.XtraTab.XtraTabControl tabControl;

    private DevExpress.XtraTab.XtraTabPage firstPage;

    private DevExpress.XtraTab.XtraTabPage secondPage;

    private CodeEditorControl firstEditor;

    private LabelControl firstEditorLabel;

    private LabelControl secondValueLabel;

    private LabelControl thirdValueLabel;

    private CheckEdit firstCheck;

    private CheckEdit thirdCheck;

    private CheckEdit secondCheck;

    private TextEdit secondValueEdit;

    private TextEdit thirdValueEdit;

    public SimpleButton actionButton;

    private DevExpress.XtraTab.XtraTabPage thirdPage;

    private CodeEditorControl secondEditor;

    private LabelControl secondEditorLabel;

    private LabelControl firstComboLabel;

    public ComboBoxEdit firstCombo;

    public ComboBoxEdit secondCombo;

    private LabelControl secondComboLabel;

    private DevExpress.XtraTab.XtraTabPage fourthPage;

    private DevExpress.XtraTab.XtraTabPage fifthPage;

    private SpinEdit countEdit;

    public LabelControl countLabel;

    private ComboBoxEdit modeCombo;

    public LabelControl modeLabel;

    public TextEdit titleEdit;

    public LabelControl titleLabel;

    public TextEdit descriptionEdit;

    public LabelControl descriptionLabel;

    public SettingsDialog2(DialogContext context, System.Windows.Forms.Form owner)
      : base(context, owner)
    {
        // This must run first, because every adapter below wraps a control that
        // InitializeComponent creates; before it, those fields are still null.
        InitializeComponent();
        // headerEdit and the three check boxes are wrapped without a label. Most editors on the
        // first and fifth tabs pass their label as well.
        SetFirstToggle(context.CreateTextAdapter(headerEdit, null));
        SetFirstCheckButton(context.CreateCheckAdapter(firstCheck, null));
        SetThirdToggle(context.CreateTextAdapter(thirdValueEdit, thirdValueLabel));
        SetSecondToggle(context.CreateTextAdapter(secondValueEdit, secondValueLabel));
        SetSecondCheckButton(context.CreateCheckAdapter(secondCheck, null));
        SetThirdCheckButton(context.CreateCheckAdapter(thirdCheck, null));
        // The two code editors are wrapped directly by StringListBinder rather than by a context
        // factory. The first combos on the third tab also get no label.
        SetFirstRadio(new StringListBinder(firstEditor, null));
        secondRadio = new StringListBinder(secondEditor, null);
        firstList = context.CreateComboAdapter(firstCombo, null);
        secondList = context.CreateComboAdapter(secondCombo, null);
        firstText = context.CreateTextAdapter(descriptionEdit, descriptionLabel);
        secondText = context.CreateTextAdapter(titleEdit, titleLabel);
        thirdList = context.CreateComboAdapter(modeCombo, modeLabel);
        group = context.CreateSpinAdapter(countEdit, countLabel);
        // actionButton sits in the inherited buttonPanel, not on a tab, yet its adapter is exposed
        // through GetTable.
        table = context.CreateSimpleButtonAdapter(actionButton);
        // The fourth tab has no designer controls. A SettingsPanel is placed on it at run time at
        // (15, 14), and GetProgress returns that same instance.
        SettingsPanel panel = new SettingsPanel(context);
        panel.Parent = fourthPage;
        panel.Location = new System.Drawing.Point(15, 14);
        progress = panel;
        tabControl.SelectedTabPage = firstPage;
        showSecondPage = true;
        showThirdPage = true;
        showFourthPage = true;
        showFifthPage = true;
        // Applies the all-true defaults, so the tabs match the flags even if SetOptions is never
        // called.
        UpdatePageVisibility();
    }

    public override void Open()
    {
        // Focus and Select run before base.Open, so the header field is the active input when the
        // dialog shows.
        headerEdit.Focus();
        headerEdit.Select();
        base.Open();
    }

    /// <summary>
    /// The arguments map to tabs two through five in order. For example, SetOptions(true, false,
    /// true, false) hides the third and fifth tabs, and the first tab is left untouched.
    /// </summary>
    public void SetOptions(bool showSecond, bool showThird, bool showFourth, bool showFifth)
    {
        showSecondPage = showSecond;
        showThirdPage = showThird;
        showFourthPage = showFourth;
        showFifthPage = showFifth;
        UpdatePageVisibility();
    }

    /// <summary>
    /// Returns a constant, so hiding tabs does not change the height this override reports.
    /// </summary>
    protected override int GetPreferredHeight()
    {
        return 210;
    }

    private void UpdatePageVisibility()
    {
        secondPage.PageVisible = showSecondPage;
        thirdPage.PageVisible = showThirdPage;
        fourthPage.PageVisible = showFourthPage;
        fifthPage.PageVisible = showFifthPage;
    }

    /// <summary>
    /// These getters return the bindings built in the constructor. The setters are private, so
    /// outside code cannot replace a binding.
    /// </summary>
    public TextBinding GetFirstToggle()
    {
        return firstToggle;
    }

    private void SetFirstToggle(TextBinding value)
    {
        firstToggle = value;
    }

    public CheckBinding GetFirstCheckButton()
    {
        return firstCheckButton;
    }

    private void SetFirstCheckButton(CheckBinding value)
    {
        firstCheckButton = value;
    }

    public TextBinding GetSecondToggle()
    {
        return secondToggle;
    }

    private void SetSecondToggle(TextBinding value)
    {
        secondToggle = value;
    }

    public TextBinding GetThirdToggle()
    {
        return thirdToggle;
    }

    private void SetThirdToggle(TextBinding value)
    {
        thirdToggle = value;
    }

    public CheckBinding GetSecondCheckButton()
    {
        return secondCheckButton;
    }

    private void SetSecondCheckButton(CheckBinding value)
    {
        secondCheckButton = value;
    }

    public CheckBinding GetThirdCheckButton()
    {
        return thirdCheckButton;
    }

    private void SetThirdCheckButton(CheckBinding value)
    {
        thirdCheckButton = value;
    }

    public IPageSet GetFirstRadio()
    {
        return firstRadio;
    }

    private void SetFirstRadio(IPageSet value)
    {
        firstRadio = value;
    }

    public IPageSet GetSecondRadio()
    {
        return secondRadio;
    }

    public IFieldList GetFirstList()
    {
        return firstList;
    }

    public IFieldList GetSecondList()
    {
        return secondList;
    }

    public TextBinding GetFirstText()
    {
        return firstText;
    }

    public TextBinding GetSecondText()
    {
        return secondText;
    }

    public IFieldList GetThirdList()
    {
        return thirdList;
    }

    public SpinBinding GetGroup()
    {
        return group;
    }

    public IColumnView GetTable()
    {
        return table;
    }

    public ButtonPanelBase GetProgress()
    {
        return progress;
    }

    /// <summary>
    /// Disposes the designer container only on an explicit Dispose, not from a finalizer, then lets
    /// the base form release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, then suspends init and layout, sets the properties, and resumes them
    /// in the same grouping. actionButton joins OK and Cancel in buttonPanel and is moved to child
    /// index 0 last, so it ends up frontmost. countEdit starts at 100 and takes whole numbers from
    /// 1 to 100000000. Fonts, names and captions come from StringLookup.
    /// </summary>
    private void InitializeComponent()
    {
        headerLabel = new DevExpress.XtraEditors.LabelControl();
        headerEdit = new TextEdit();
        tabControl = new DevExpress.XtraTab.XtraTabControl();
        firstPage = new DevExpress.XtraTab.XtraTabPage();
        secondValueEdit = new TextEdit();
        thirdValueEdit = new TextEdit();
        thirdCheck = new CheckEdit();
        secondCheck = new CheckEdit();
        secondValueLabel = new DevExpress.XtraEditors.LabelControl();
        thirdValueLabel = new DevExpress.XtraEditors.LabelControl();
        firstCheck = new CheckEdit();
        secondPage = new DevExpress.XtraTab.XtraTabPage();
        firstEditor = new CodeEditorControl();
        firstEditorLabel = new DevExpress.XtraEditors.LabelControl();
        thirdPage = new DevExpress.XtraTab.XtraTabPage();
        secondCombo = new ComboBoxEdit();
        secondComboLabel = new DevExpress.XtraEditors.LabelControl();
        firstCombo = new ComboBoxEdit();
        firstComboLabel = new DevExpress.XtraEditors.LabelControl();
        secondEditor = new CodeEditorControl();
        secondEditorLabel = new DevExpress.XtraEditors.LabelControl();
        fourthPage = new DevExpress.XtraTab.XtraTabPage();
        actionButton = new SimpleButton();
        fifthPage = new DevExpress.XtraTab.XtraTabPage();
        countEdit = new SpinEdit();
        countLabel = new DevExpress.XtraEditors.LabelControl();
        modeCombo = new ComboBoxEdit();
        modeLabel = new DevExpress.XtraEditors.LabelControl();
        titleEdit = new TextEdit();
        titleLabel = new DevExpress.XtraEditors.LabelControl();
        descriptionEdit = new TextEdit();
        descriptionLabel = new DevExpress.XtraEditors.LabelControl();
        buttonPanel.BeginInit();
        buttonPanel.SuspendLayout();
        contentPanel.BeginInit();
        contentPanel.SuspendLayout();
        headerEdit.Properties.BeginInit();
        tabControl.BeginInit();
        tabControl.SuspendLayout();
        firstPage.SuspendLayout();
        secondValueEdit.Properties.BeginInit();
        thirdValueEdit.Properties.BeginInit();
        thirdCheck.Properties.BeginInit();
        secondCheck.Properties.BeginInit();
        firstCheck.Properties.BeginInit();
        secondPage.SuspendLayout();
        thirdPage.SuspendLayout();
        secondCombo.Properties.BeginInit();
        firstCombo.Properties.BeginInit();
        fifthPage.SuspendLayout();
        countEdit.Properties.BeginInit();
        modeCombo.Properties.BeginInit();
        titleEdit.Properties.BeginInit();
        descriptionEdit.Properties.BeginInit();
        SuspendLayout();
        buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
        buttonPanel.Appearance.Options.UseBackColor = true;
        buttonPanel.Controls.Add(actionButton);
        buttonPanel.Location = new System.Drawing.Point(0, 404);
        buttonPanel.Size = new System.Drawing.Size(602, 50);
        buttonPanel.Controls.SetChildIndex(cancelButton, 0);
        buttonPanel.Controls.SetChildIndex(okButton, 0);
        buttonPanel.Controls.SetChildIndex(actionButton, 0);
        contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
        contentPanel.Appearance.Options.UseBackColor = true;
        contentPanel.Controls.Add(tabControl);
        contentPanel.Controls.Add(headerEdit);
        contentPanel.Controls.Add(headerLabel);
        contentPanel.Size = new System.Drawing.Size(602, 404);
        okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        okButton.Appearance.Options.UseFont = true;
        okButton.Location = new System.Drawing.Point(515, 13);
        okButton.TabIndex = 1;
        cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        cancelButton.Appearance.Options.UseFont = true;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(434, 13);
        cancelButton.TabIndex = 0;
        headerLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        headerLabel.Location = new System.Drawing.Point(12, 18);
        headerLabel.Name = StringLookup.GetString(-1399720471);
        headerLabel.Size = new System.Drawing.Size(91, 16);
        headerLabel.TabIndex = 0;
        headerLabel.Text = StringLookup.GetString(-1399736502);
        headerEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        headerEdit.Location = new System.Drawing.Point(127, 15);
        headerEdit.Name = StringLookup.GetString(-1399722684);
        headerEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        headerEdit.Properties.Appearance.Options.UseFont = true;
        headerEdit.Size = new System.Drawing.Size(463, 23);
        headerEdit.TabIndex = 1;
        tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        tabControl.AppearancePage.Header.Options.UseFont = true;
        tabControl.Location = new System.Drawing.Point(12, 54);
        tabControl.Name = StringLookup.GetString(-1399718013);
        tabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        tabControl.SelectedTabPage = firstPage;
        tabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        tabControl.Size = new System.Drawing.Size(578, 338);
        tabControl.TabIndex = 7;
        tabControl.TabPages.AddRange(new[] { firstPage, secondPage, thirdPage, fourthPage, fifthPage });
        firstPage.Controls.Add(secondValueEdit);
        firstPage.Controls.Add(thirdValueEdit);
        firstPage.Controls.Add(thirdCheck);
        firstPage.Controls.Add(secondCheck);
        firstPage.Controls.Add(secondValueLabel);
        firstPage.Controls.Add(thirdValueLabel);
        firstPage.Controls.Add(firstCheck);
        firstPage.Name = StringLookup.GetString(-1399723673);
        firstPage.Size = new System.Drawing.Size(570, 307);
        firstPage.Text = StringLookup.GetString(-1399655124);
        secondValueEdit.Location = new System.Drawing.Point(282, 65);
        secondValueEdit.Name = StringLookup.GetString(-1399722771);
        secondValueEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondValueEdit.Properties.Appearance.Options.UseFont = true;
        secondValueEdit.Properties.Appearance.Options.UseTextOptions = true;
        secondValueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        secondValueEdit.Size = new System.Drawing.Size(149, 23);
        secondValueEdit.TabIndex = 2;
        thirdValueEdit.Location = new System.Drawing.Point(282, 36);
        thirdValueEdit.Name = StringLookup.GetString(-1399722666);
        thirdValueEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        thirdValueEdit.Properties.Appearance.Options.UseFont = true;
        thirdValueEdit.Properties.Appearance.Options.UseTextOptions = true;
        thirdValueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        thirdValueEdit.Size = new System.Drawing.Size(149, 23);
        thirdValueEdit.TabIndex = 1;
        thirdCheck.Location = new System.Drawing.Point(15, 119);
        thirdCheck.Name = StringLookup.GetString(-1399722661);
        thirdCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        thirdCheck.Properties.Appearance.Options.UseFont = true;
        thirdCheck.Properties.Caption = StringLookup.GetString(-1399722635);
        thirdCheck.Size = new System.Drawing.Size(492, 21);
        thirdCheck.TabIndex = 4;
        secondCheck.Location = new System.Drawing.Point(15, 92);
        secondCheck.Name = StringLookup.GetString(-1399725392);
        secondCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondCheck.Properties.Appearance.Options.UseFont = true;
        secondCheck.Properties.Caption = StringLookup.GetString(-1399725364);
        secondCheck.Size = new System.Drawing.Size(492, 21);
        secondCheck.TabIndex = 3;
        secondValueLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondValueLabel.Location = new System.Drawing.Point(40, 68);
        secondValueLabel.Name = StringLookup.GetString(-1399722767);
        secondValueLabel.Size = new System.Drawing.Size(223, 16);
        secondValueLabel.TabIndex = 10;
        secondValueLabel.Text = StringLookup.GetString(-1399725316);
        thirdValueLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        thirdValueLabel.Location = new System.Drawing.Point(40, 40);
        thirdValueLabel.Name = StringLookup.GetString(-1399725532);
        thirdValueLabel.Size = new System.Drawing.Size(166, 16);
        thirdValueLabel.TabIndex = 8;
        thirdValueLabel.Text = StringLookup.GetString(-1399725527);
        firstCheck.Location = new System.Drawing.Point(15, 12);
        firstCheck.Name = StringLookup.GetString(-1399725484);
        firstCheck.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        firstCheck.Properties.Appearance.Options.UseFont = true;
        firstCheck.Properties.Caption = StringLookup.GetString(-1399725477);
        firstCheck.Size = new System.Drawing.Size(221, 21);
        firstCheck.TabIndex = 0;
        secondPage.Controls.Add(firstEditor);
        secondPage.Controls.Add(firstEditorLabel);
        secondPage.Name = StringLookup.GetString(-1399725181);
        secondPage.Size = new System.Drawing.Size(570, 307);
        secondPage.Text = StringLookup.GetString(-1399725159);
        firstEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        firstEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        firstEditor.SetAutocompleteSource(null);
        firstEditor.HighlightingEnabled = true;
        firstEditor.Location = new System.Drawing.Point(130, 14);
        firstEditor.Margin = new System.Windows.Forms.Padding(4);
        firstEditor.Name = StringLookup.GetString(-1399725130);
        firstEditor.SetReadOnly(false);
        firstEditor.SetText(string.Empty);
        firstEditor.Size = new System.Drawing.Size(426, 280);
        firstEditor.TabIndex = 8;
        firstEditorLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        firstEditorLabel.Location = new System.Drawing.Point(15, 15);
        firstEditorLabel.Name = StringLookup.GetString(-1399725108);
        firstEditorLabel.Size = new System.Drawing.Size(87, 16);
        firstEditorLabel.TabIndex = 7;
        firstEditorLabel.Text = StringLookup.GetString(-1399725159);
        thirdPage.Controls.Add(secondCombo);
        thirdPage.Controls.Add(secondComboLabel);
        thirdPage.Controls.Add(firstCombo);
        thirdPage.Controls.Add(firstComboLabel);
        thirdPage.Controls.Add(secondEditor);
        thirdPage.Controls.Add(secondEditorLabel);
        thirdPage.Name = StringLookup.GetString(-1399725094);
        thirdPage.Size = new System.Drawing.Size(570, 307);
        thirdPage.Text = StringLookup.GetString(-1399713463);
        secondCombo.EditValue = string.Empty;
        secondCombo.Location = new System.Drawing.Point(129, 271);
        secondCombo.Margin = new System.Windows.Forms.Padding(4);
        secondCombo.Name = StringLookup.GetString(-1399725068);
        secondCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondCombo.Properties.Appearance.Options.UseFont = true;
        secondCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        secondCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        secondCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        secondCombo.Size = new System.Drawing.Size(215, 23);
        secondCombo.TabIndex = 16;
        secondComboLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondComboLabel.Location = new System.Drawing.Point(15, 275);
        secondComboLabel.Name = StringLookup.GetString(-1399725299);
        secondComboLabel.Size = new System.Drawing.Size(94, 16);
        secondComboLabel.TabIndex = 15;
        secondComboLabel.Text = StringLookup.GetString(-1399725274);
        firstCombo.EditValue = string.Empty;
        firstCombo.Location = new System.Drawing.Point(129, 238);
        firstCombo.Margin = new System.Windows.Forms.Padding(4);
        firstCombo.Name = StringLookup.GetString(-1399725250);
        firstCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        firstCombo.Properties.Appearance.Options.UseFont = true;
        firstCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        firstCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        firstCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        firstCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        firstCombo.Size = new System.Drawing.Size(215, 23);
        firstCombo.TabIndex = 14;
        firstComboLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        firstComboLabel.Location = new System.Drawing.Point(15, 242);
        firstComboLabel.Name = StringLookup.GetString(-1399725226);
        firstComboLabel.Size = new System.Drawing.Size(86, 16);
        firstComboLabel.TabIndex = 13;
        firstComboLabel.Text = StringLookup.GetString(-1399725202);
        secondEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        secondEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
        secondEditor.SetAutocompleteSource(null);
        secondEditor.HighlightingEnabled = true;
        secondEditor.Location = new System.Drawing.Point(129, 14);
        secondEditor.Margin = new System.Windows.Forms.Padding(4);
        secondEditor.Name = StringLookup.GetString(-1399725947);
        secondEditor.SetReadOnly(false);
        secondEditor.SetText(string.Empty);
        secondEditor.Size = new System.Drawing.Size(427, 216);
        secondEditor.TabIndex = 12;
        secondEditorLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        secondEditorLabel.Location = new System.Drawing.Point(15, 15);
        secondEditorLabel.Name = StringLookup.GetString(-1399725929);
        secondEditorLabel.Size = new System.Drawing.Size(51, 16);
        secondEditorLabel.TabIndex = 11;
        secondEditorLabel.Text = StringLookup.GetString(-1399725919);
        fourthPage.Name = StringLookup.GetString(-1399725903);
        fourthPage.Size = new System.Drawing.Size(570, 307);
        fourthPage.Text = StringLookup.GetString(-1399725885);
        actionButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        actionButton.Appearance.Options.UseFont = true;
        actionButton.Image = ImageResources7.LoadBitmap39();
        actionButton.Location = new System.Drawing.Point(12, 13);
        actionButton.Name = StringLookup.GetString(-1399739783);
        actionButton.Size = new System.Drawing.Size(128, 25);
        actionButton.TabIndex = 2;
        actionButton.Text = StringLookup.GetString(-1399739500);
        fifthPage.Controls.Add(countEdit);
        fifthPage.Controls.Add(countLabel);
        fifthPage.Controls.Add(modeCombo);
        fifthPage.Controls.Add(modeLabel);
        fifthPage.Controls.Add(titleEdit);
        fifthPage.Controls.Add(titleLabel);
        fifthPage.Controls.Add(descriptionEdit);
        fifthPage.Controls.Add(descriptionLabel);
        fifthPage.Name = StringLookup.GetString(-1399725869);
        fifthPage.Size = new System.Drawing.Size(570, 307);
        fifthPage.Text = StringLookup.GetString(-1399725842);
        countEdit.EditValue = new decimal(new[] { 100, 0, 0, 0 });
        countEdit.Location = new System.Drawing.Point(153, 101);
        countEdit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        countEdit.Name = StringLookup.GetString(-1399723657);
        countEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        countEdit.Properties.Appearance.Options.UseFont = true;
        countEdit.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        countEdit.Properties.IsFloatValue = false;
        countEdit.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        countEdit.Properties.MaxLength = 100000000;
        countEdit.Properties.MaxValue = new decimal(new[] { 100000000, 0, 0, 0 });
        countEdit.Properties.MinValue = new decimal(new[] { 1, 0, 0, 0 });
        countEdit.Size = new System.Drawing.Size(133, 23);
        countEdit.TabIndex = 25;
        countLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        countLabel.Location = new System.Drawing.Point(15, 104);
        countLabel.Name = StringLookup.GetString(-1399722358);
        countLabel.Size = new System.Drawing.Size(116, 16);
        countLabel.TabIndex = 24;
        countLabel.Text = StringLookup.GetString(-1399722323);
        modeCombo.Location = new System.Drawing.Point(153, 70);
        modeCombo.Name = StringLookup.GetString(-1399725825);
        modeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        modeCombo.Properties.Appearance.Options.UseFont = true;
        modeCombo.Properties.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        modeCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        modeCombo.Properties.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        modeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        modeCombo.Size = new System.Drawing.Size(133, 23);
        modeCombo.TabIndex = 23;
        modeLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        modeLabel.Location = new System.Drawing.Point(15, 73);
        modeLabel.Name = StringLookup.GetString(-1399726069);
        modeLabel.Size = new System.Drawing.Size(62, 16);
        modeLabel.TabIndex = 22;
        modeLabel.Text = StringLookup.GetString(-1399726041);
        titleEdit.Location = new System.Drawing.Point(153, 41);
        titleEdit.Name = StringLookup.GetString(-1399726031);
        titleEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        titleEdit.Properties.Appearance.Options.UseFont = true;
        titleEdit.Size = new System.Drawing.Size(304, 23);
        titleEdit.TabIndex = 21;
        titleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        titleLabel.Location = new System.Drawing.Point(15, 44);
        titleLabel.Name = StringLookup.GetString(-1399726013);
        titleLabel.Size = new System.Drawing.Size(56, 16);
        titleLabel.TabIndex = 20;
        titleLabel.Text = StringLookup.GetString(-1399725987);
        descriptionEdit.Location = new System.Drawing.Point(153, 12);
        descriptionEdit.Name = StringLookup.GetString(-1399725970);
        descriptionEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        descriptionEdit.Properties.Appearance.Options.UseFont = true;
        descriptionEdit.Size = new System.Drawing.Size(304, 23);
        descriptionEdit.TabIndex = 19;
        descriptionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
        descriptionLabel.Location = new System.Drawing.Point(15, 15);
        descriptionLabel.Name = StringLookup.GetString(-1399725960);
        descriptionLabel.Size = new System.Drawing.Size(57, 16);
        descriptionLabel.TabIndex = 18;
        descriptionLabel.Text = StringLookup.GetString(-1399725686);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        base.CancelButton = cancelButton;
        base.ClientSize = new System.Drawing.Size(602, 454);
        Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        base.HelpButton = true;
        base.Name = StringLookup.GetString(-1399725669);
        Text = StringLookup.GetString(-1399725642);
        buttonPanel.EndInit();
        buttonPanel.ResumeLayout(false);
        contentPanel.EndInit();
        contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout();
        headerEdit.Properties.EndInit();
        tabControl.EndInit();
        tabControl.ResumeLayout(false);
        firstPage.ResumeLayout(false);
        firstPage.PerformLayout();
        secondValueEdit.Properties.EndInit();
        thirdValueEdit.Properties.EndInit();
        thirdCheck.Properties.EndInit();
        secondCheck.Properties.EndInit();
        firstCheck.Properties.EndInit();
        secondPage.ResumeLayout(false);
        secondPage.PerformLayout();
        thirdPage.ResumeLayout(false);
        thirdPage.PerformLayout();
        secondCombo.Properties.EndInit();
        firstCombo.Properties.EndInit();
        fifthPage.ResumeLayout(false);
        fifthPage.PerformLayout();
        countEdit.Properties.EndInit();
        modeCombo.Properties.EndInit();
        titleEdit.Properties.EndInit();
        descriptionEdit.Properties.EndInit();
        ResumeLayout(false);
    }
}
