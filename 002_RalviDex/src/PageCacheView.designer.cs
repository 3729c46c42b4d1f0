partial class PageCacheView
{
    /// <summary>
    /// Variabile di progettazione necessaria.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraTab.XtraTabPage cachePage;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraBars.Bar toolsBar;
    private DevExpress.XtraBars.BarButtonItem refreshItem;
    private DevExpress.XtraBars.BarButtonItem item1;
    private DevExpress.XtraBars.BarEditItem spinItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textRepositoryItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinRepositoryItem;
    private DevExpress.XtraBars.BarButtonItem item2;
    private DevExpress.XtraBars.BarButtonItem item3;
    private System.Windows.Forms.Panel contentPanel;
    private DevExpress.XtraEditors.SplitterControl splitter;
    private System.Windows.Forms.TableLayoutPanel editorsTable;
    private CodeEditorControl thirdEditor;
    private CodeEditorControl secondEditor;
    private DevExpress.XtraEditors.LabelControl firstLabel;
    private CodeEditorControl firstEditor;
    private DevExpress.XtraEditors.LabelControl secondLabel;
    private DevExpress.XtraEditors.LabelControl thirdLabel;
    private DevExpress.XtraBars.BarButtonItem togglePanelItem;
    private DevExpress.XtraEditors.PanelControl generalPanel;
    public DevExpress.XtraEditors.TextEdit TitleEdit;
    public DevExpress.XtraEditors.LabelControl TitleLabel;
    private DevExpress.XtraEditors.PanelControl placeholderPanel;
    private DevExpress.XtraEditors.SimpleButton placeholderButton;
    private DevExpress.XtraEditors.LabelControl placeholderLabel;
    private DevExpress.XtraEditors.PanelControl resultPanel;
    private DevExpress.XtraEditors.PanelControl buttonsPanel;
    private DevExpress.XtraEditors.SimpleButton secondButton;
    private DevExpress.XtraEditors.SimpleButton firstButton;
    private DevExpress.XtraBars.PopupMenu menuPopup;
    private DevExpress.XtraEditors.DropDownButton menuButton;
    private DevExpress.XtraEditors.LabelControl menuLabel;
    private DevExpress.XtraEditors.LabelControl resultLabel;
    private DevExpress.XtraTab.XtraTabControl optionsTabControl;
    private DevExpress.XtraTab.XtraTabPage settingsPage;
    public DevExpress.XtraEditors.TextEdit AliasEdit;
    public DevExpress.XtraEditors.LabelControl AliasLabel;
    private DevExpress.XtraTab.XtraTabPage sourcePage;
    private CodeEditorControl sourceEditor;
    private DevExpress.XtraBars.BarButtonItem item4;
    private InfoBanner infoBanner;

    /// <summary>
    /// Liberare tutte le risorse in uso.
    /// </summary>
    /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Codice generato da Progettazione componenti

    /// <summary>
    /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
    /// il contenuto del metodo con l'editor di codice.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCacheView));
        this.cachePage = new DevExpress.XtraTab.XtraTabPage();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.resultPanel = new DevExpress.XtraEditors.PanelControl();
        this.resultLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoBanner = new InfoBanner();
        this.splitter = new DevExpress.XtraEditors.SplitterControl();
        this.editorsTable = new System.Windows.Forms.TableLayoutPanel();
        this.thirdEditor = new CodeEditorControl();
        this.secondEditor = new CodeEditorControl();
        this.firstLabel = new DevExpress.XtraEditors.LabelControl();
        this.firstEditor = new CodeEditorControl();
        this.secondLabel = new DevExpress.XtraEditors.LabelControl();
        this.thirdLabel = new DevExpress.XtraEditors.LabelControl();
        this.buttonsPanel = new DevExpress.XtraEditors.PanelControl();
        this.menuLabel = new DevExpress.XtraEditors.LabelControl();
        this.menuButton = new DevExpress.XtraEditors.DropDownButton();
        this.menuPopup = new DevExpress.XtraBars.PopupMenu();
        this.barManager = new DevExpress.XtraBars.BarManager();
        this.toolsBar = new DevExpress.XtraBars.Bar();
        this.spinItem = new DevExpress.XtraBars.BarEditItem();
        this.spinRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        this.item1 = new DevExpress.XtraBars.BarButtonItem();
        this.togglePanelItem = new DevExpress.XtraBars.BarButtonItem();
        this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
        this.item2 = new DevExpress.XtraBars.BarButtonItem();
        this.item4 = new DevExpress.XtraBars.BarButtonItem();
        this.item3 = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection();
        this.textRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.secondButton = new DevExpress.XtraEditors.SimpleButton();
        this.firstButton = new DevExpress.XtraEditors.SimpleButton();
        this.placeholderPanel = new DevExpress.XtraEditors.PanelControl();
        this.placeholderButton = new DevExpress.XtraEditors.SimpleButton();
        this.placeholderLabel = new DevExpress.XtraEditors.LabelControl();
        this.generalPanel = new DevExpress.XtraEditors.PanelControl();
        this.AliasEdit = new DevExpress.XtraEditors.TextEdit();
        this.AliasLabel = new DevExpress.XtraEditors.LabelControl();
        this.optionsTabControl = new DevExpress.XtraTab.XtraTabControl();
        this.settingsPage = new DevExpress.XtraTab.XtraTabPage();
        this.sourcePage = new DevExpress.XtraTab.XtraTabPage();
        this.sourceEditor = new CodeEditorControl();
        this.TitleEdit = new DevExpress.XtraEditors.TextEdit();
        this.TitleLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPage.SuspendLayout();
        this.cachePage.SuspendLayout();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.resultPanel)).BeginInit();
        this.resultPanel.SuspendLayout();
        this.editorsTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonsPanel)).BeginInit();
        this.buttonsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.menuPopup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinRepositoryItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textRepositoryItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.placeholderPanel)).BeginInit();
        this.placeholderPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.generalPanel)).BeginInit();
        this.generalPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.AliasEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsTabControl)).BeginInit();
        this.optionsTabControl.SuspendLayout();
        this.sourcePage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TitleEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
        this.tabControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.tabControl.Appearance.Options.UseFont = true;
        this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.tabControl.AppearancePage.Header.Options.UseFont = true;
        this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        this.tabControl.Location = new System.Drawing.Point(0, 26);
        this.tabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        this.tabControl.SelectedTabPage = this.tabPage;
        this.tabControl.Size = new System.Drawing.Size(821, 558);
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.cachePage});
        this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
        this.tabControl.Controls.SetChildIndex(this.tabPage, 0);
        this.tabControl.Controls.SetChildIndex(this.cachePage, 0);
        // 
        // tabPage
        // 
        this.tabPage.Controls.Add(this.generalPanel);
        this.tabPage.Size = new System.Drawing.Size(813, 527);
        // 
        // cachePage
        // 
        this.cachePage.Controls.Add(this.contentPanel);
        this.cachePage.Controls.Add(this.placeholderPanel);
        this.cachePage.Name = StringLookup.GetString(-1399747439);
        this.cachePage.Size = new System.Drawing.Size(813, 527);
        this.cachePage.Text = StringLookup.GetString(-1399713502);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.resultPanel);
        this.contentPanel.Controls.Add(this.splitter);
        this.contentPanel.Controls.Add(this.editorsTable);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 0);
        this.contentPanel.Name = StringLookup.GetString(-1399768264);
        this.contentPanel.Size = new System.Drawing.Size(813, 527);
        this.contentPanel.TabIndex = 14;
        // 
        // resultPanel
        // 
        this.resultPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.resultPanel.Controls.Add(this.resultLabel);
        this.resultPanel.Controls.Add(this.infoBanner);
        this.resultPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.resultPanel.Location = new System.Drawing.Point(0, 134);
        this.resultPanel.MinimumSize = new System.Drawing.Size(0, 100);
        this.resultPanel.Name = StringLookup.GetString(-1399600066);
        this.resultPanel.Size = new System.Drawing.Size(813, 393);
        this.resultPanel.TabIndex = 5;
        // 
        // resultLabel
        // 
        this.resultLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.resultLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.resultLabel.Location = new System.Drawing.Point(20, 20);
        this.resultLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.resultLabel.Name = StringLookup.GetString(-1399768246);
        this.resultLabel.Size = new System.Drawing.Size(451, 17);
        this.resultLabel.TabIndex = 15;
        this.resultLabel.Text = StringLookup.GetString(-1399768217);
        // 
        // infoBanner
        // 
        this.infoBanner.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.infoBanner.Location = new System.Drawing.Point(20, 20);
        this.infoBanner.Margin = new System.Windows.Forms.Padding(4);
        this.infoBanner.Name = StringLookup.GetString(-1399615972);
        this.infoBanner.Size = new System.Drawing.Size(550, 140);
        this.infoBanner.TabIndex = 16;
        // 
        // splitter
        // 
        this.splitter.Cursor = System.Windows.Forms.Cursors.HSplit;
        this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
        this.splitter.Location = new System.Drawing.Point(0, 130);
        this.splitter.Name = StringLookup.GetString(-1399769491);
        this.splitter.Size = new System.Drawing.Size(813, 4);
        this.splitter.TabIndex = 2;
        this.splitter.TabStop = false;
        // 
        // editorsTable
        // 
        this.editorsTable.AutoScroll = true;
        this.editorsTable.AutoScrollMinSize = new System.Drawing.Size(100, 0);
        this.editorsTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.editorsTable.ColumnCount = 2;
        this.editorsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.editorsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.editorsTable.Controls.Add(this.thirdEditor, 1, 2);
        this.editorsTable.Controls.Add(this.secondEditor, 1, 1);
        this.editorsTable.Controls.Add(this.firstLabel, 0, 0);
        this.editorsTable.Controls.Add(this.firstEditor, 1, 0);
        this.editorsTable.Controls.Add(this.secondLabel, 0, 1);
        this.editorsTable.Controls.Add(this.thirdLabel, 0, 2);
        this.editorsTable.Controls.Add(this.buttonsPanel, 1, 3);
        this.editorsTable.Dock = System.Windows.Forms.DockStyle.Top;
        this.editorsTable.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
        this.editorsTable.Location = new System.Drawing.Point(0, 0);
        this.editorsTable.MinimumSize = new System.Drawing.Size(0, 130);
        this.editorsTable.Name = StringLookup.GetString(-1399744278);
        this.editorsTable.RowCount = 4;
        this.editorsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.editorsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.editorsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.editorsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.editorsTable.Size = new System.Drawing.Size(813, 130);
        this.editorsTable.TabIndex = 1;
        this.editorsTable.SizeChanged += new System.EventHandler(this.OnTableSizeChanged);
        // 
        // thirdEditor
        // 
        this.thirdEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.thirdEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.thirdEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.thirdEditor.Location = new System.Drawing.Point(105, 67);
        this.thirdEditor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        this.thirdEditor.Name = StringLookup.GetString(-1399744230);
        this.thirdEditor.SetReadOnly(false);
        this.thirdEditor.SetText(string.Empty);
        this.thirdEditor.Size = new System.Drawing.Size(703, 24);
        this.thirdEditor.TabIndex = 14;
        // 
        // secondEditor
        // 
        this.secondEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.secondEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.secondEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.secondEditor.Location = new System.Drawing.Point(105, 36);
        this.secondEditor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        this.secondEditor.Name = StringLookup.GetString(-1399767599);
        this.secondEditor.SetReadOnly(false);
        this.secondEditor.SetText(string.Empty);
        this.secondEditor.Size = new System.Drawing.Size(703, 24);
        this.secondEditor.TabIndex = 13;
        // 
        // firstLabel
        // 
        this.firstLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.firstLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.firstLabel.Location = new System.Drawing.Point(12, 5);
        this.firstLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.firstLabel.Name = StringLookup.GetString(-1399744216);
        this.firstLabel.Size = new System.Drawing.Size(68, 17);
        this.firstLabel.TabIndex = 9;
        this.firstLabel.Text = StringLookup.GetString(-1399708281);
        // 
        // firstEditor
        // 
        this.firstEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.firstEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.firstEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.firstEditor.Location = new System.Drawing.Point(105, 5);
        this.firstEditor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        this.firstEditor.Name = StringLookup.GetString(-1399744194);
        this.firstEditor.SetReadOnly(false);
        this.firstEditor.SetText(string.Empty);
        this.firstEditor.Size = new System.Drawing.Size(703, 24);
        this.firstEditor.TabIndex = 10;
        // 
        // secondLabel
        // 
        this.secondLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.secondLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.secondLabel.Location = new System.Drawing.Point(12, 36);
        this.secondLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.secondLabel.Name = StringLookup.GetString(-1399767572);
        this.secondLabel.Size = new System.Drawing.Size(68, 17);
        this.secondLabel.TabIndex = 11;
        this.secondLabel.Text = StringLookup.GetString(-1399712868);
        // 
        // thirdLabel
        // 
        this.thirdLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.thirdLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.thirdLabel.Location = new System.Drawing.Point(12, 67);
        this.thirdLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.thirdLabel.Name = StringLookup.GetString(-1399744180);
        this.thirdLabel.Size = new System.Drawing.Size(68, 17);
        this.thirdLabel.TabIndex = 12;
        this.thirdLabel.Text = StringLookup.GetString(-1399708277);
        // 
        // buttonsPanel
        // 
        this.buttonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonsPanel.Controls.Add(this.menuLabel);
        this.buttonsPanel.Controls.Add(this.menuButton);
        this.buttonsPanel.Controls.Add(this.secondButton);
        this.buttonsPanel.Controls.Add(this.firstButton);
        this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.buttonsPanel.Location = new System.Drawing.Point(105, 98);
        this.buttonsPanel.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
        this.buttonsPanel.Name = StringLookup.GetString(-1399769473);
        this.buttonsPanel.Size = new System.Drawing.Size(705, 29);
        this.buttonsPanel.TabIndex = 16;
        // 
        // menuLabel
        // 
        this.menuLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.menuLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.menuLabel.Location = new System.Drawing.Point(396, 0);
        this.menuLabel.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.menuLabel.Name = StringLookup.GetString(-1399744501);
        this.menuLabel.Size = new System.Drawing.Size(208, 25);
        this.menuLabel.TabIndex = 20;
        this.menuLabel.Text = StringLookup.GetString(-1399768910);
        // 
        // menuButton
        // 
        this.menuButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.menuButton.Appearance.Options.UseFont = true;
        this.menuButton.DropDownControl = this.menuPopup;
        this.menuButton.Location = new System.Drawing.Point(246, 0);
        this.menuButton.MenuManager = this.barManager;
        this.menuButton.Name = StringLookup.GetString(-1399768870);
        this.menuButton.Size = new System.Drawing.Size(135, 25);
        this.menuButton.TabIndex = 19;
        this.menuButton.Text = StringLookup.GetString(-1399768841);
        // 
        // menuPopup
        // 
        this.menuPopup.Manager = this.barManager;
        this.menuPopup.Name = StringLookup.GetString(-1399769076);
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.toolsBar});
        this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
        new DevExpress.XtraBars.BarManagerCategory(StringLookup.GetString(-1399769005), new System.Guid(StringLookup.GetString(-1399768986))),
        new DevExpress.XtraBars.BarManagerCategory(StringLookup.GetString(-1399713502), new System.Guid(StringLookup.GetString(-1399768695)))});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.imageCollection;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.refreshItem,
        this.item1,
        this.spinItem,
        this.item2,
        this.item3,
        this.togglePanelItem,
        this.item4});
        this.barManager.MaxItemId = 21;
        this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.textRepositoryItem,
        this.spinRepositoryItem});
        // 
        // toolsBar
        // 
        this.toolsBar.BarName = StringLookup.GetString(-1399769005);
        this.toolsBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.toolsBar.DockCol = 0;
        this.toolsBar.DockRow = 0;
        this.toolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.toolsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.spinItem, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.item1),
        new DevExpress.XtraBars.LinkPersistInfo(this.togglePanelItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.refreshItem),
        new DevExpress.XtraBars.LinkPersistInfo(this.item2, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.item4, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.item3, true)});
        this.toolsBar.OptionsBar.AllowQuickCustomization = false;
        this.toolsBar.OptionsBar.DisableClose = true;
        this.toolsBar.OptionsBar.DisableCustomization = true;
        this.toolsBar.OptionsBar.DrawDragBorder = false;
        this.toolsBar.OptionsBar.UseWholeRow = true;
        this.toolsBar.Text = StringLookup.GetString(-1399769005);
        // 
        // spinItem
        // 
        this.spinItem.Caption = StringLookup.GetString(-1399708257);
        this.spinItem.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768695));
        this.spinItem.Edit = this.spinRepositoryItem;
        this.spinItem.Id = 11;
        this.spinItem.Name = StringLookup.GetString(-1399768644);
        this.spinItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        this.spinItem.Width = 77;
        // 
        // spinRepositoryItem
        // 
        this.spinRepositoryItem.AutoHeight = false;
        this.spinRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spinRepositoryItem.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.spinRepositoryItem.Increment = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.spinRepositoryItem.IsFloatValue = false;
        this.spinRepositoryItem.Mask.EditMask = StringLookup.GetString(-1399663170);
        this.spinRepositoryItem.MaxValue = new decimal(new int[] {
        10000000,
        0,
        0,
        0});
        this.spinRepositoryItem.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.spinRepositoryItem.Name = StringLookup.GetString(-1399597576);
        // 
        // item1
        // 
        this.item1.Caption = StringLookup.GetString(-1399597761);
        this.item1.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768695));
        this.item1.Id = 10;
        this.item1.ImageIndex = 10;
        this.item1.Name = StringLookup.GetString(-1399597745);
        // 
        // togglePanelItem
        // 
        this.togglePanelItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        this.togglePanelItem.Caption = StringLookup.GetString(-1399708281);
        this.togglePanelItem.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768695));
        this.togglePanelItem.Id = 16;
        this.togglePanelItem.ImageIndex = 14;
        this.togglePanelItem.Name = StringLookup.GetString(-1399768627);
        this.togglePanelItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTogglePanelItemClick);
        // 
        // refreshItem
        // 
        this.refreshItem.Caption = StringLookup.GetString(-1399768621);
        this.refreshItem.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768986));
        this.refreshItem.Hint = StringLookup.GetString(-1399768595);
        this.refreshItem.Id = 3;
        this.refreshItem.ImageIndex = 4;
        this.refreshItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
        this.refreshItem.Name = StringLookup.GetString(-1399741053);
        // 
        // item2
        // 
        this.item2.Caption = StringLookup.GetString(-1399767356);
        this.item2.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768695));
        this.item2.Id = 12;
        this.item2.ImageIndex = 7;
        this.item2.Name = StringLookup.GetString(-1399600945);
        // 
        // item4
        // 
        this.item4.Caption = StringLookup.GetString(-1399730613);
        this.item4.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768986));
        this.item4.Id = 20;
        this.item4.ImageIndex = 18;
        this.item4.Name = StringLookup.GetString(-1399730586);
        // 
        // item3
        // 
        this.item3.Caption = StringLookup.GetString(-1399740021);
        this.item3.CategoryGuid = new System.Guid(StringLookup.GetString(-1399768986));
        this.item3.Id = 13;
        this.item3.ImageIndex = 11;
        this.item3.Name = StringLookup.GetString(-1399702995);
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(821, 26);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 584);
        this.barDockControlBottom.Size = new System.Drawing.Size(821, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 558);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(821, 26);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 558);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.GetString(-1399663868))));
        this.imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399767066));
        this.imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399767044));
        this.imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399767279));
        this.imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399767244));
        this.imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399664799));
        this.imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399602416));
        this.imageCollection.Images.SetKeyName(6, StringLookup.GetString(-1399767218));
        this.imageCollection.Images.SetKeyName(7, StringLookup.GetString(-1399600828));
        this.imageCollection.Images.SetKeyName(8, StringLookup.GetString(-1399767186));
        this.imageCollection.Images.SetKeyName(9, StringLookup.GetString(-1399724989));
        this.imageCollection.Images.SetKeyName(10, StringLookup.GetString(-1399599595));
        this.imageCollection.Images.SetKeyName(11, StringLookup.GetString(-1399668147));
        this.imageCollection.Images.SetKeyName(12, StringLookup.GetString(-1399767931));
        this.imageCollection.Images.SetKeyName(13, StringLookup.GetString(-1399767919));
        this.imageCollection.Images.SetKeyName(14, StringLookup.GetString(-1399724965));
        this.imageCollection.Images.SetKeyName(15, StringLookup.GetString(-1399724989));
        this.imageCollection.Images.SetKeyName(16, StringLookup.GetString(-1399663843));
        this.imageCollection.Images.SetKeyName(17, StringLookup.GetString(-1399767894));
        this.imageCollection.Images.SetKeyName(18, StringLookup.GetString(-1399730303));
        // 
        // textRepositoryItem
        // 
        this.textRepositoryItem.AutoHeight = false;
        this.textRepositoryItem.Name = StringLookup.GetString(-1399599767);
        // 
        // secondButton
        // 
        this.secondButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.secondButton.Appearance.Options.UseFont = true;
        this.secondButton.ImageIndex = 15;
        this.secondButton.ImageList = this.imageCollection;
        this.secondButton.Location = new System.Drawing.Point(123, 0);
        this.secondButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.secondButton.Name = StringLookup.GetString(-1399767832);
        this.secondButton.Size = new System.Drawing.Size(115, 25);
        this.secondButton.TabIndex = 17;
        this.secondButton.Text = StringLookup.GetString(-1399768060);
        this.secondButton.ToolTip = StringLookup.GetString(-1399768048);
        // 
        // firstButton
        // 
        this.firstButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.firstButton.Appearance.Options.UseFont = true;
        this.firstButton.ImageIndex = 16;
        this.firstButton.ImageList = this.imageCollection;
        this.firstButton.Location = new System.Drawing.Point(0, 0);
        this.firstButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.firstButton.Name = StringLookup.GetString(-1399744434);
        this.firstButton.Size = new System.Drawing.Size(115, 25);
        this.firstButton.TabIndex = 16;
        this.firstButton.Text = StringLookup.GetString(-1399744423);
        this.firstButton.ToolTip = StringLookup.GetString(-1399744396);
        // 
        // placeholderPanel
        // 
        this.placeholderPanel.Controls.Add(this.placeholderButton);
        this.placeholderPanel.Controls.Add(this.placeholderLabel);
        this.placeholderPanel.Location = new System.Drawing.Point(20, 20);
        this.placeholderPanel.Name = StringLookup.GetString(-1399704586);
        this.placeholderPanel.Size = new System.Drawing.Size(398, 85);
        this.placeholderPanel.TabIndex = 15;
        // 
        // placeholderButton
        // 
        this.placeholderButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.placeholderButton.Appearance.Options.UseFont = true;
        this.placeholderButton.Location = new System.Drawing.Point(162, 43);
        this.placeholderButton.Name = StringLookup.GetString(-1399769196);
        this.placeholderButton.Size = new System.Drawing.Size(75, 25);
        this.placeholderButton.TabIndex = 19;
        this.placeholderButton.Text = StringLookup.GetString(-1399672795);
        // 
        // placeholderLabel
        // 
        this.placeholderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.placeholderLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
        this.placeholderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.placeholderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.placeholderLabel.Location = new System.Drawing.Point(5, 17);
        this.placeholderLabel.Name = StringLookup.GetString(-1399600015);
        this.placeholderLabel.Size = new System.Drawing.Size(388, 16);
        this.placeholderLabel.TabIndex = 18;
        this.placeholderLabel.Text = StringLookup.GetString(-1399599731);
        // 
        // generalPanel
        // 
        this.generalPanel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.generalPanel.Appearance.Options.UseFont = true;
        this.generalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.generalPanel.Controls.Add(this.AliasEdit);
        this.generalPanel.Controls.Add(this.AliasLabel);
        this.generalPanel.Controls.Add(this.optionsTabControl);
        this.generalPanel.Controls.Add(this.TitleEdit);
        this.generalPanel.Controls.Add(this.TitleLabel);
        this.generalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.generalPanel.Location = new System.Drawing.Point(0, 0);
        this.generalPanel.Name = StringLookup.GetString(-1399770580);
        this.generalPanel.Size = new System.Drawing.Size(813, 527);
        this.generalPanel.TabIndex = 4;
        // 
        // AliasEdit
        // 
        this.AliasEdit.Location = new System.Drawing.Point(111, 40);
        this.AliasEdit.Name = StringLookup.GetString(-1399769171);
        this.AliasEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.AliasEdit.Properties.Appearance.Options.UseFont = true;
        this.AliasEdit.Size = new System.Drawing.Size(359, 25);
        this.AliasEdit.TabIndex = 3;
        // 
        // AliasLabel
        // 
        this.AliasLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.AliasLabel.Location = new System.Drawing.Point(12, 44);
        this.AliasLabel.Name = StringLookup.GetString(-1399725746);
        this.AliasLabel.Size = new System.Drawing.Size(72, 16);
        this.AliasLabel.TabIndex = 2;
        this.AliasLabel.Text = StringLookup.GetString(-1399769159);
        // 
        // optionsTabControl
        // 
        this.optionsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.optionsTabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.optionsTabControl.AppearancePage.Header.Options.UseFont = true;
        this.optionsTabControl.Location = new System.Drawing.Point(12, 79);
        this.optionsTabControl.Name = StringLookup.GetString(-1399730257);
        this.optionsTabControl.PaintStyleName = StringLookup.GetString(-1399667583);
        this.optionsTabControl.SelectedTabPage = this.settingsPage;
        this.optionsTabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        this.optionsTabControl.Size = new System.Drawing.Size(787, 435);
        this.optionsTabControl.TabIndex = 4;
        this.optionsTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.sourcePage,
        this.settingsPage});
        // 
        // settingsPage
        // 
        this.settingsPage.Name = StringLookup.GetString(-1399725903);
        this.settingsPage.Size = new System.Drawing.Size(779, 404);
        this.settingsPage.Text = StringLookup.GetString(-1399725885);
        // 
        // sourcePage
        // 
        this.sourcePage.Controls.Add(this.sourceEditor);
        this.sourcePage.Name = StringLookup.GetString(-1399725820);
        this.sourcePage.Size = new System.Drawing.Size(779, 404);
        this.sourcePage.Text = StringLookup.GetString(-1399725803);
        // 
        // sourceEditor
        // 
        this.sourceEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.sourceEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sourceEditor.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.sourceEditor.HighlightingEnabled = true;
        this.sourceEditor.Location = new System.Drawing.Point(0, 0);
        this.sourceEditor.Margin = new System.Windows.Forms.Padding(4);
        this.sourceEditor.Name = StringLookup.GetString(-1399725788);
        this.sourceEditor.SetReadOnly(false);
        this.sourceEditor.SetText(string.Empty);
        this.sourceEditor.Size = new System.Drawing.Size(779, 404);
        this.sourceEditor.TabIndex = 23;
        // 
        // TitleEdit
        // 
        this.TitleEdit.Location = new System.Drawing.Point(111, 9);
        this.TitleEdit.Name = StringLookup.GetString(-1399739584);
        this.TitleEdit.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.TitleEdit.Properties.Appearance.Options.UseFont = true;
        this.TitleEdit.Size = new System.Drawing.Size(359, 25);
        this.TitleEdit.TabIndex = 1;
        // 
        // TitleLabel
        // 
        this.TitleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.TitleLabel.Location = new System.Drawing.Point(12, 13);
        this.TitleLabel.Name = StringLookup.GetString(-1399659770);
        this.TitleLabel.Size = new System.Drawing.Size(64, 16);
        this.TitleLabel.TabIndex = 0;
        this.TitleLabel.Text = StringLookup.GetString(-1399725605);
        // 
        // PageCacheView
        // 
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.Name = StringLookup.GetString(-1399769132);
        this.Size = new System.Drawing.Size(821, 584);
        this.SizeChanged += new System.EventHandler(this.OnViewSizeChanged);
        this.Controls.SetChildIndex(this.barDockControlTop, 0);
        this.Controls.SetChildIndex(this.barDockControlBottom, 0);
        this.Controls.SetChildIndex(this.barDockControlRight, 0);
        this.Controls.SetChildIndex(this.barDockControlLeft, 0);
        this.Controls.SetChildIndex(this.tabControl, 0);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPage.ResumeLayout(false);
        this.cachePage.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.resultPanel)).EndInit();
        this.resultPanel.ResumeLayout(false);
        this.editorsTable.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.buttonsPanel)).EndInit();
        this.buttonsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.menuPopup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinRepositoryItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textRepositoryItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.placeholderPanel)).EndInit();
        this.placeholderPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.generalPanel)).EndInit();
        this.generalPanel.ResumeLayout(false);
        this.generalPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.AliasEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionsTabControl)).EndInit();
        this.optionsTabControl.ResumeLayout(false);
        this.sourcePage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.TitleEdit.Properties)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
