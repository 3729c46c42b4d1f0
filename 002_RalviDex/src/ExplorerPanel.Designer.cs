using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

partial class ExplorerPanel
{
    private IContainer components;
    private PanelControl settingsPanel;
    private BarManager barManager;
    private Bar mainBar;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private PopupMenu popupMenu;
    private DevExpress.Utils.ImageCollection imageCollection;
    private RepositoryItemComboBox repositoryItemComboBox;
    private RepositoryItemCheckEdit repositoryItemCheckEdit;
    private BarButtonItem runButtonItem;
    private DualListBox collectionsDualListBox;
    private LabelControl collectionsLabel;
    private GroupControl optionsGroupControl;
    private ComboBoxEdit modeComboBoxEdit;
    private LabelControl modeLabel;
    private GroupControl sourceGroupControl;
    private ComboBoxEdit databaseComboBoxEdit;
    private LabelControl databaseLabel;
    private ComboBoxEdit serverComboBoxEdit;
    private LabelControl serverLabel;
    private SplitContainerControl resultsSplitContainer;
    private TreeList resultsTreeList;
    private TreeListColumn nameColumn;
    private TreeListColumn statusColumn;
    private TreeListColumn processedColumn;
    private LabelControl resultsLabel;
    private OutputEditorPanel outputPanel;
    private LabelControl outputLabel;
    private LabelControl thresholdLabel;
    public SpinEdit ThresholdSpin;
    public SpinEdit DepthSpin;
    private LabelControl depthLabel;
    private BarButtonItem actionButtonItem;
    private BarButtonItem backButtonItem;
    private ComboBoxEdit formatComboBoxEdit;
    private LabelControl formatLabel;
    private RepositoryItemProgressBar repositoryItemProgressBar;
    private TreeListColumn totalColumn;
    private CheckEdit optionCheckEdit;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ExplorerPanel));
        this.settingsPanel = new PanelControl();
        this.optionsGroupControl = new GroupControl();
        this.optionCheckEdit = new CheckEdit();
        this.barManager = new BarManager();
        this.mainBar = new Bar();
        this.runButtonItem = new BarButtonItem();
        this.actionButtonItem = new BarButtonItem();
        this.backButtonItem = new BarButtonItem();
        this.barDockControlTop = new BarDockControl();
        this.barDockControlBottom = new BarDockControl();
        this.barDockControlLeft = new BarDockControl();
        this.barDockControlRight = new BarDockControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection();
        this.repositoryItemCheckEdit = new RepositoryItemCheckEdit();
        this.repositoryItemComboBox = new RepositoryItemComboBox();
        this.formatComboBoxEdit = new ComboBoxEdit();
        this.formatLabel = new LabelControl();
        this.DepthSpin = new SpinEdit();
        this.depthLabel = new LabelControl();
        this.ThresholdSpin = new SpinEdit();
        this.thresholdLabel = new LabelControl();
        this.modeComboBoxEdit = new ComboBoxEdit();
        this.modeLabel = new LabelControl();
        this.collectionsLabel = new LabelControl();
        this.collectionsDualListBox = new DualListBox();
        this.sourceGroupControl = new GroupControl();
        this.databaseComboBoxEdit = new ComboBoxEdit();
        this.databaseLabel = new LabelControl();
        this.serverComboBoxEdit = new ComboBoxEdit();
        this.serverLabel = new LabelControl();
        this.popupMenu = new PopupMenu();
        this.resultsSplitContainer = new SplitContainerControl();
        this.resultsTreeList = new TreeList();
        this.nameColumn = new TreeListColumn();
        this.statusColumn = new TreeListColumn();
        this.totalColumn = new TreeListColumn();
        this.processedColumn = new TreeListColumn();
        this.repositoryItemProgressBar = new RepositoryItemProgressBar();
        this.resultsLabel = new LabelControl();
        this.outputPanel = new OutputEditorPanel();
        this.outputLabel = new LabelControl();
        ((ISupportInitialize)(this.settingsPanel)).BeginInit();
        this.settingsPanel.SuspendLayout();
        ((ISupportInitialize)(this.optionsGroupControl)).BeginInit();
        this.optionsGroupControl.SuspendLayout();
        ((ISupportInitialize)(this.optionCheckEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.barManager)).BeginInit();
        ((ISupportInitialize)(this.imageCollection)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
        ((ISupportInitialize)(this.formatComboBoxEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.DepthSpin.Properties)).BeginInit();
        ((ISupportInitialize)(this.ThresholdSpin.Properties)).BeginInit();
        ((ISupportInitialize)(this.modeComboBoxEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.sourceGroupControl)).BeginInit();
        this.sourceGroupControl.SuspendLayout();
        ((ISupportInitialize)(this.databaseComboBoxEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.serverComboBoxEdit.Properties)).BeginInit();
        ((ISupportInitialize)(this.popupMenu)).BeginInit();
        ((ISupportInitialize)(this.resultsSplitContainer)).BeginInit();
        this.resultsSplitContainer.SuspendLayout();
        ((ISupportInitialize)(this.resultsTreeList)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemProgressBar)).BeginInit();
        this.SuspendLayout();
        //
        // settingsPanel
        //
        this.settingsPanel.BorderStyle = BorderStyles.NoBorder;
        this.settingsPanel.Controls.Add(this.optionsGroupControl);
        this.settingsPanel.Controls.Add(this.collectionsLabel);
        this.settingsPanel.Controls.Add(this.collectionsDualListBox);
        this.settingsPanel.Controls.Add(this.sourceGroupControl);
        this.settingsPanel.Dock = DockStyle.Fill;
        this.settingsPanel.Location = new Point(0, 31);
        this.settingsPanel.Name = StringLookup.GetString(-1399671170);
        this.settingsPanel.Size = new Size(765, 434);
        this.settingsPanel.TabIndex = 0;
        //
        // optionsGroupControl
        //
        this.optionsGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.optionsGroupControl.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.optionsGroupControl.Appearance.Options.UseFont = true;
        this.optionsGroupControl.AppearanceCaption.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.optionsGroupControl.AppearanceCaption.Options.UseFont = true;
        this.optionsGroupControl.Controls.Add(this.optionCheckEdit);
        this.optionsGroupControl.Controls.Add(this.formatComboBoxEdit);
        this.optionsGroupControl.Controls.Add(this.formatLabel);
        this.optionsGroupControl.Controls.Add(this.DepthSpin);
        this.optionsGroupControl.Controls.Add(this.depthLabel);
        this.optionsGroupControl.Controls.Add(this.ThresholdSpin);
        this.optionsGroupControl.Controls.Add(this.thresholdLabel);
        this.optionsGroupControl.Controls.Add(this.modeComboBoxEdit);
        this.optionsGroupControl.Controls.Add(this.modeLabel);
        this.optionsGroupControl.Location = new Point(12, 111);
        this.optionsGroupControl.Name = StringLookup.GetString(-1399739954);
        this.optionsGroupControl.Size = new Size(740, 185);
        this.optionsGroupControl.TabIndex = 1;
        this.optionsGroupControl.Text = StringLookup.GetString(-1399655124);
        //
        // optionCheckEdit
        //
        this.optionCheckEdit.Location = new Point(9, 56);
        this.optionCheckEdit.MenuManager = this.barManager;
        this.optionCheckEdit.Name = StringLookup.GetString(-1399739938);
        this.optionCheckEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.optionCheckEdit.Properties.Appearance.Options.UseFont = true;
        this.optionCheckEdit.Properties.Caption = StringLookup.GetString(-1399739916);
        this.optionCheckEdit.Size = new Size(402, 21);
        this.optionCheckEdit.TabIndex = 1;
        //
        // barManager
        //
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new Bar[] { this.mainBar });
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.imageCollection;
        this.barManager.Items.AddRange(new BarItem[] { this.runButtonItem, this.actionButtonItem, this.backButtonItem });
        this.barManager.MaxItemId = 12;
        this.barManager.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemCheckEdit, this.repositoryItemComboBox });
        //
        // mainBar
        //
        this.mainBar.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.mainBar.Appearance.Options.UseFont = true;
        this.mainBar.BarName = StringLookup.GetString(-1399664020);
        this.mainBar.CanDockStyle = BarCanDockStyle.Top;
        this.mainBar.DockCol = 0;
        this.mainBar.DockRow = 0;
        this.mainBar.DockStyle = BarDockStyle.Top;
        this.mainBar.FloatLocation = new Point(49, 167);
        this.mainBar.FloatSize = new Size(46, 24);
        this.mainBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.runButtonItem),
            new LinkPersistInfo(this.actionButtonItem),
            new LinkPersistInfo(this.backButtonItem, true)});
        this.mainBar.OptionsBar.AllowQuickCustomization = false;
        this.mainBar.OptionsBar.DisableClose = true;
        this.mainBar.OptionsBar.DisableCustomization = true;
        this.mainBar.OptionsBar.DrawDragBorder = false;
        this.mainBar.OptionsBar.UseWholeRow = true;
        this.mainBar.Text = StringLookup.GetString(-1399664020);
        //
        // runButtonItem
        //
        this.runButtonItem.Caption = StringLookup.GetString(-1399663685);
        this.runButtonItem.Hint = StringLookup.GetString(-1399663685);
        this.runButtonItem.Id = 7;
        this.runButtonItem.ImageIndex = 0;
        this.runButtonItem.ItemShortcut = new BarShortcut(Keys.F5);
        this.runButtonItem.Name = StringLookup.GetString(-1399663671);
        this.runButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        //
        // actionButtonItem
        //
        this.actionButtonItem.Caption = StringLookup.GetString(-1399671547);
        this.actionButtonItem.Hint = StringLookup.GetString(-1399663655);
        this.actionButtonItem.Id = 10;
        this.actionButtonItem.ImageIndex = 1;
        this.actionButtonItem.Name = StringLookup.GetString(-1399663626);
        this.actionButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        //
        // backButtonItem
        //
        this.backButtonItem.Caption = StringLookup.GetString(-1399664014);
        this.backButtonItem.Hint = StringLookup.GetString(-1399740159);
        this.backButtonItem.Id = 11;
        this.backButtonItem.ImageIndex = 2;
        this.backButtonItem.Name = StringLookup.GetString(-1399740133);
        this.backButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.backButtonItem.ItemClick += new ItemClickEventHandler(this.BackButtonItem_ItemClick);
        //
        // barDockControlTop
        //
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = DockStyle.Top;
        this.barDockControlTop.Location = new Point(0, 0);
        this.barDockControlTop.Size = new Size(765, 31);
        //
        // barDockControlBottom
        //
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = DockStyle.Bottom;
        this.barDockControlBottom.Location = new Point(0, 465);
        this.barDockControlBottom.Size = new Size(765, 0);
        //
        // barDockControlLeft
        //
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = DockStyle.Left;
        this.barDockControlLeft.Location = new Point(0, 31);
        this.barDockControlLeft.Size = new Size(0, 434);
        //
        // barDockControlRight
        //
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = DockStyle.Right;
        this.barDockControlRight.Location = new Point(765, 31);
        this.barDockControlRight.Size = new Size(0, 434);
        //
        // imageCollection
        //
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.GetString(-1399663868))));
        this.imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399663843));
        this.imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399660480));
        this.imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399663825));
        //
        // repositoryItemCheckEdit
        //
        this.repositoryItemCheckEdit.AutoHeight = false;
        this.repositoryItemCheckEdit.Name = StringLookup.GetString(-1399663795);
        //
        // repositoryItemComboBox
        //
        this.repositoryItemComboBox.AutoHeight = false;
        this.repositoryItemComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.repositoryItemComboBox.ImmediatePopup = true;
        this.repositoryItemComboBox.Name = StringLookup.GetString(-1399663764);
        this.repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
        //
        // formatComboBoxEdit
        //
        this.formatComboBoxEdit.Location = new Point(166, 83);
        this.formatComboBoxEdit.Name = StringLookup.GetString(-1399740100);
        this.formatComboBoxEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.formatComboBoxEdit.Properties.Appearance.Options.UseFont = true;
        this.formatComboBoxEdit.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.formatComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
        this.formatComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.formatComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.formatComboBoxEdit.Size = new Size(245, 23);
        this.formatComboBoxEdit.TabIndex = 2;
        //
        // formatLabel
        //
        this.formatLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.formatLabel.Location = new Point(12, 87);
        this.formatLabel.Name = StringLookup.GetString(-1399740074);
        this.formatLabel.Size = new Size(129, 16);
        this.formatLabel.TabIndex = 32;
        this.formatLabel.Text = StringLookup.GetString(-1399740056);
        //
        // DepthSpin
        //
        this.DepthSpin.EditValue = new decimal(new int[] { 2, 0, 0, 0 });
        this.DepthSpin.Location = new Point(259, 148);
        this.DepthSpin.Margin = new Padding(4);
        this.DepthSpin.Name = StringLookup.GetString(-1399663198);
        this.DepthSpin.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.DepthSpin.Properties.Appearance.Options.UseFont = true;
        this.DepthSpin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.DepthSpin.Properties.IsFloatValue = false;
        this.DepthSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        this.DepthSpin.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
        this.DepthSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        this.DepthSpin.Size = new Size(67, 23);
        this.DepthSpin.TabIndex = 4;
        //
        // depthLabel
        //
        this.depthLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.depthLabel.Location = new Point(12, 152);
        this.depthLabel.Name = StringLookup.GetString(-1399663162);
        this.depthLabel.Size = new Size(224, 16);
        this.depthLabel.TabIndex = 28;
        this.depthLabel.Text = StringLookup.GetString(-1399738750);
        //
        // ThresholdSpin
        //
        this.ThresholdSpin.EditValue = new decimal(new int[] { 1000, 0, 0, 0 });
        this.ThresholdSpin.Location = new Point(166, 115);
        this.ThresholdSpin.Margin = new Padding(4);
        this.ThresholdSpin.Name = StringLookup.GetString(-1399663353);
        this.ThresholdSpin.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.ThresholdSpin.Properties.Appearance.Options.UseFont = true;
        this.ThresholdSpin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.ThresholdSpin.Properties.IsFloatValue = false;
        this.ThresholdSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        this.ThresholdSpin.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.ThresholdSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        this.ThresholdSpin.Size = new Size(97, 23);
        this.ThresholdSpin.TabIndex = 3;
        //
        // thresholdLabel
        //
        this.thresholdLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.thresholdLabel.Location = new Point(12, 119);
        this.thresholdLabel.Name = StringLookup.GetString(-1399663343);
        this.thresholdLabel.Size = new Size(57, 16);
        this.thresholdLabel.TabIndex = 25;
        this.thresholdLabel.Text = StringLookup.GetString(-1399663325);
        //
        // modeComboBoxEdit
        //
        this.modeComboBoxEdit.Location = new Point(166, 25);
        this.modeComboBoxEdit.Name = StringLookup.GetString(-1399738703);
        this.modeComboBoxEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.modeComboBoxEdit.Properties.Appearance.Options.UseFont = true;
        this.modeComboBoxEdit.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.modeComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
        this.modeComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.modeComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.modeComboBoxEdit.Size = new Size(245, 23);
        this.modeComboBoxEdit.TabIndex = 0;
        //
        // modeLabel
        //
        this.modeLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.modeLabel.Location = new Point(12, 29);
        this.modeLabel.Name = StringLookup.GetString(-1399738667);
        this.modeLabel.Size = new Size(127, 16);
        this.modeLabel.TabIndex = 24;
        this.modeLabel.Text = StringLookup.GetString(-1399738647);
        //
        // collectionsLabel
        //
        this.collectionsLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.collectionsLabel.Location = new Point(13, 305);
        this.collectionsLabel.Name = StringLookup.GetString(-1399738867);
        this.collectionsLabel.Size = new Size(61, 16);
        this.collectionsLabel.TabIndex = 18;
        this.collectionsLabel.Text = StringLookup.GetString(-1399738855);
        //
        // collectionsDualListBox
        //
        this.collectionsDualListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.collectionsDualListBox.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.collectionsDualListBox.SelectImageList = null;
        this.collectionsDualListBox.LeftCaption = StringLookup.GetString(-1399664350);
        this.collectionsDualListBox.Location = new Point(12, 324);
        this.collectionsDualListBox.Margin = new Padding(0);
        this.collectionsDualListBox.Name = StringLookup.GetString(-1399738837);
        this.collectionsDualListBox.ReadOnly = false;
        this.collectionsDualListBox.RightCaption = StringLookup.GetString(-1399664319);
        this.collectionsDualListBox.Size = new Size(740, 99);
        this.collectionsDualListBox.TabIndex = 2;
        this.collectionsDualListBox.AddItemRemovedHandler(new MessageHandler(this.OnSelectionChanged));
        this.collectionsDualListBox.AddItemReturnedHandler(new StringOnlyHandler(this.OnSelectionChanged));
        //
        // sourceGroupControl
        //
        this.sourceGroupControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.sourceGroupControl.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.sourceGroupControl.Appearance.Options.UseFont = true;
        this.sourceGroupControl.AppearanceCaption.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.sourceGroupControl.AppearanceCaption.Options.UseFont = true;
        this.sourceGroupControl.Controls.Add(this.databaseComboBoxEdit);
        this.sourceGroupControl.Controls.Add(this.databaseLabel);
        this.sourceGroupControl.Controls.Add(this.serverComboBoxEdit);
        this.sourceGroupControl.Controls.Add(this.serverLabel);
        this.sourceGroupControl.Location = new Point(12, 10);
        this.sourceGroupControl.Name = StringLookup.GetString(-1399738809);
        this.sourceGroupControl.Size = new Size(740, 95);
        this.sourceGroupControl.TabIndex = 0;
        this.sourceGroupControl.Text = StringLookup.GetString(-1399738797);
        //
        // databaseComboBoxEdit
        //
        this.databaseComboBoxEdit.Location = new Point(92, 56);
        this.databaseComboBoxEdit.Name = StringLookup.GetString(-1399738771);
        this.databaseComboBoxEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.databaseComboBoxEdit.Properties.Appearance.Options.UseFont = true;
        this.databaseComboBoxEdit.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.databaseComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
        this.databaseComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.databaseComboBoxEdit.Properties.DropDownRows = 15;
        this.databaseComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.databaseComboBoxEdit.Size = new Size(245, 23);
        this.databaseComboBoxEdit.TabIndex = 1;
        this.databaseComboBoxEdit.QueryPopUp += new CancelEventHandler(this.DatabaseComboBoxEdit_QueryPopUp);
        //
        // databaseLabel
        //
        this.databaseLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.databaseLabel.Location = new Point(12, 60);
        this.databaseLabel.Name = StringLookup.GetString(-1399738758);
        this.databaseLabel.Size = new Size(53, 16);
        this.databaseLabel.TabIndex = 26;
        this.databaseLabel.Text = StringLookup.GetString(-1399707284);
        //
        // serverComboBoxEdit
        //
        this.serverComboBoxEdit.Location = new Point(92, 25);
        this.serverComboBoxEdit.Name = StringLookup.GetString(-1399738475);
        this.serverComboBoxEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.serverComboBoxEdit.Properties.Appearance.Options.UseFont = true;
        this.serverComboBoxEdit.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.serverComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
        this.serverComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.serverComboBoxEdit.Properties.DropDownRows = 15;
        this.serverComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.serverComboBoxEdit.Size = new Size(245, 23);
        this.serverComboBoxEdit.TabIndex = 0;
        //
        // serverLabel
        //
        this.serverLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.serverLabel.Location = new Point(12, 29);
        this.serverLabel.Name = StringLookup.GetString(-1399738458);
        this.serverLabel.Size = new Size(25, 16);
        this.serverLabel.TabIndex = 24;
        this.serverLabel.Text = StringLookup.GetString(-1399707240);
        //
        // popupMenu
        //
        this.popupMenu.Manager = this.barManager;
        this.popupMenu.Name = StringLookup.GetString(-1399664391);
        //
        // resultsSplitContainer
        //
        this.resultsSplitContainer.Dock = DockStyle.Fill;
        this.resultsSplitContainer.FixedPanel = SplitFixedPanel.Panel2;
        this.resultsSplitContainer.Horizontal = false;
        this.resultsSplitContainer.Location = new Point(0, 31);
        this.resultsSplitContainer.Name = StringLookup.GetString(-1399664304);
        this.resultsSplitContainer.Panel1.Controls.Add(this.resultsTreeList);
        this.resultsSplitContainer.Panel1.Controls.Add(this.resultsLabel);
        this.resultsSplitContainer.Panel1.MinSize = 50;
        this.resultsSplitContainer.Panel1.Text = StringLookup.GetString(-1399664263);
        this.resultsSplitContainer.Panel2.Controls.Add(this.outputPanel);
        this.resultsSplitContainer.Panel2.Controls.Add(this.outputLabel);
        this.resultsSplitContainer.Panel2.MinSize = 50;
        this.resultsSplitContainer.Panel2.Text = StringLookup.GetString(-1399662962);
        this.resultsSplitContainer.Size = new Size(765, 434);
        this.resultsSplitContainer.SplitterPosition = 196;
        this.resultsSplitContainer.TabIndex = 19;
        this.resultsSplitContainer.Text = StringLookup.GetString(-1399662957);
        //
        // resultsTreeList
        //
        this.resultsTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.resultsTreeList.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.resultsTreeList.Appearance.HeaderPanel.Options.UseFont = true;
        this.resultsTreeList.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.resultsTreeList.Appearance.Row.Options.UseFont = true;
        this.resultsTreeList.Columns.AddRange(new TreeListColumn[] { this.nameColumn, this.statusColumn, this.totalColumn, this.processedColumn });
        this.resultsTreeList.Location = new Point(12, 32);
        this.resultsTreeList.Name = StringLookup.GetString(-1399662928);
        this.resultsTreeList.OptionsBehavior.Editable = false;
        this.resultsTreeList.OptionsMenu.EnableColumnMenu = false;
        this.resultsTreeList.OptionsMenu.EnableFooterMenu = false;
        this.resultsTreeList.OptionsView.ShowRoot = false;
        this.resultsTreeList.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemProgressBar });
        this.resultsTreeList.Size = new Size(740, 189);
        this.resultsTreeList.TabIndex = 22;
        this.resultsTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.ResultsTreeList_CustomDrawNodeCell);
        //
        // nameColumn
        //
        this.nameColumn.Caption = StringLookup.GetString(-1399738441);
        this.nameColumn.FieldName = StringLookup.GetString(-1399738441);
        this.nameColumn.Name = StringLookup.GetString(-1399662891);
        this.nameColumn.Visible = true;
        this.nameColumn.VisibleIndex = 0;
        this.nameColumn.Width = 316;
        //
        // statusColumn
        //
        this.statusColumn.Caption = StringLookup.GetString(-1399662875);
        this.statusColumn.FieldName = StringLookup.GetString(-1399662875);
        this.statusColumn.Name = StringLookup.GetString(-1399662870);
        this.statusColumn.OptionsColumn.FixedWidth = true;
        this.statusColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.statusColumn.Visible = true;
        this.statusColumn.VisibleIndex = 1;
        this.statusColumn.Width = 170;
        //
        // totalColumn
        //
        this.totalColumn.AppearanceCell.Options.UseTextOptions = true;
        this.totalColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalColumn.Caption = StringLookup.GetString(-1399738419);
        this.totalColumn.FieldName = StringLookup.GetString(-1399738405);
        this.totalColumn.Name = StringLookup.GetString(-1399738384);
        this.totalColumn.OptionsColumn.FixedWidth = true;
        this.totalColumn.Visible = true;
        this.totalColumn.VisibleIndex = 2;
        this.totalColumn.Width = 170;
        //
        // processedColumn
        //
        this.processedColumn.AppearanceCell.Options.UseTextOptions = true;
        this.processedColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.processedColumn.Caption = StringLookup.GetString(-1399738614);
        this.processedColumn.FieldName = StringLookup.GetString(-1399663025);
        this.processedColumn.Name = StringLookup.GetString(-1399663010);
        this.processedColumn.OptionsColumn.FixedWidth = true;
        this.processedColumn.Visible = true;
        this.processedColumn.VisibleIndex = 3;
        this.processedColumn.Width = 170;
        //
        // repositoryItemProgressBar
        //
        this.repositoryItemProgressBar.Name = StringLookup.GetString(-1399662714);
        this.repositoryItemProgressBar.PercentView = false;
        this.repositoryItemProgressBar.ProgressViewStyle = ProgressViewStyle.Broken;
        this.repositoryItemProgressBar.ShowTitle = true;
        //
        // resultsLabel
        //
        this.resultsLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.resultsLabel.Location = new Point(12, 10);
        this.resultsLabel.Name = StringLookup.GetString(-1399738580);
        this.resultsLabel.Size = new Size(61, 16);
        this.resultsLabel.TabIndex = 21;
        this.resultsLabel.Text = StringLookup.GetString(-1399738855);
        //
        // outputPanel
        //
        this.outputPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.outputPanel.Font = new Font(StringLookup.GetString(-1399670926), 10f);
        this.outputPanel.Location = new Point(13, 29);
        this.outputPanel.Margin = new Padding(4);
        this.outputPanel.Name = StringLookup.GetString(-1399662614);
        this.outputPanel.SetReadOnly(true);
        this.outputPanel.Size = new Size(739, 154);
        this.outputPanel.TabIndex = 24;
        //
        // outputLabel
        //
        this.outputLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        this.outputLabel.Location = new Point(12, 6);
        this.outputLabel.Name = StringLookup.GetString(-1399662597);
        this.outputLabel.Size = new Size(20, 16);
        this.outputLabel.TabIndex = 23;
        this.outputLabel.Text = StringLookup.GetString(-1399662825);
        //
        // ExplorerPanel
        //
        this.Controls.Add(this.settingsPanel);
        this.Controls.Add(this.resultsSplitContainer);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new Font(StringLookup.GetString(-1399670926), 10f);
        this.Name = StringLookup.GetString(-1399738565);
        this.Size = new Size(765, 465);
        ((ISupportInitialize)(this.settingsPanel)).EndInit();
        this.settingsPanel.ResumeLayout(false);
        this.settingsPanel.PerformLayout();
        ((ISupportInitialize)(this.optionsGroupControl)).EndInit();
        this.optionsGroupControl.ResumeLayout(false);
        this.optionsGroupControl.PerformLayout();
        ((ISupportInitialize)(this.optionCheckEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.barManager)).EndInit();
        ((ISupportInitialize)(this.imageCollection)).EndInit();
        ((ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
        ((ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
        ((ISupportInitialize)(this.formatComboBoxEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.DepthSpin.Properties)).EndInit();
        ((ISupportInitialize)(this.ThresholdSpin.Properties)).EndInit();
        ((ISupportInitialize)(this.modeComboBoxEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.sourceGroupControl)).EndInit();
        this.sourceGroupControl.ResumeLayout(false);
        this.sourceGroupControl.PerformLayout();
        ((ISupportInitialize)(this.databaseComboBoxEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.serverComboBoxEdit.Properties)).EndInit();
        ((ISupportInitialize)(this.popupMenu)).EndInit();
        ((ISupportInitialize)(this.resultsSplitContainer)).EndInit();
        this.resultsSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)(this.resultsTreeList)).EndInit();
        ((ISupportInitialize)(this.repositoryItemProgressBar)).EndInit();
        this.ResumeLayout(false);
    }
}
