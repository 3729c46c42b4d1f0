partial class CopyCollectionsForm {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyCollectionsForm));
        this.paMain = new DevExpress.XtraEditors.PanelControl();
        this.gbOptions = new DevExpress.XtraEditors.GroupControl();
        this.edCopyDocuments = new DevExpress.XtraEditors.CheckEdit();
        this.barManager = new DevExpress.XtraBars.BarManager();
        this.mainBar = new DevExpress.XtraBars.Bar();
        this.bbExecute = new DevExpress.XtraBars.BarButtonItem();
        this.bbAbort = new DevExpress.XtraBars.BarButtonItem();
        this.bbBackToProperties = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.ilMain = new DevExpress.Utils.ImageCollection();
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.edDocumentsCopyMode = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDocumentsCopyMode = new DevExpress.XtraEditors.LabelControl();
        this.edThreadCount = new DevExpress.XtraEditors.SpinEdit();
        this.laThreadCount1 = new DevExpress.XtraEditors.LabelControl();
        this.edBatchSize = new DevExpress.XtraEditors.SpinEdit();
        this.laBatchSize = new DevExpress.XtraEditors.LabelControl();
        this.edCollectionsCopyMode = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laCollectionsCopyMode = new DevExpress.XtraEditors.LabelControl();
        this.laCollections = new DevExpress.XtraEditors.LabelControl();
        this.edCollections = new DualList();
        this.gbDestination = new DevExpress.XtraEditors.GroupControl();
        this.edDestDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laToDatabase = new DevExpress.XtraEditors.LabelControl();
        this.edDestHost = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laToServer = new DevExpress.XtraEditors.LabelControl();
        this.pmData = new DevExpress.XtraBars.PopupMenu();
        this.paLog = new DevExpress.XtraEditors.SplitContainerControl();
        this.tlLog = new DevExpress.XtraTreeList.TreeList();
        this.tlLogName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlLogStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlLogDocumentsCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlLogProgress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.laLogCollections = new DevExpress.XtraEditors.LabelControl();
        this.edMessages = new LogControl();
        this.laLogMessages = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gbOptions)).BeginInit();
        this.gbOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edCopyDocuments.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDocumentsCopyMode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edThreadCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edBatchSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edCollectionsCopyMode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gbDestination)).BeginInit();
        this.gbDestination.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edDestDatabase.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDestHost.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paLog)).BeginInit();
        this.paLog.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tlLog)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
        this.SuspendLayout();
        // 
        // paMain
        // 
        this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paMain.Controls.Add(this.gbOptions);
        this.paMain.Controls.Add(this.laCollections);
        this.paMain.Controls.Add(this.edCollections);
        this.paMain.Controls.Add(this.gbDestination);
        this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMain.Location = new System.Drawing.Point(0, 31);
        this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMain.Name = "paMain";
        this.paMain.Size = new System.Drawing.Size(765, 434);
        this.paMain.TabIndex = 0;
        // 
        // gbOptions
        // 
        this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbOptions.Appearance.Options.UseFont = true;
        this.gbOptions.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbOptions.AppearanceCaption.Options.UseFont = true;
        this.gbOptions.Controls.Add(this.edCopyDocuments);
        this.gbOptions.Controls.Add(this.edDocumentsCopyMode);
        this.gbOptions.Controls.Add(this.laDocumentsCopyMode);
        this.gbOptions.Controls.Add(this.edThreadCount);
        this.gbOptions.Controls.Add(this.laThreadCount1);
        this.gbOptions.Controls.Add(this.edBatchSize);
        this.gbOptions.Controls.Add(this.laBatchSize);
        this.gbOptions.Controls.Add(this.edCollectionsCopyMode);
        this.gbOptions.Controls.Add(this.laCollectionsCopyMode);
        this.gbOptions.Location = new System.Drawing.Point(12, 111);
        this.gbOptions.Name = "gbOptions";
        this.gbOptions.Size = new System.Drawing.Size(740, 185);
        this.gbOptions.TabIndex = 1;
        this.gbOptions.Text = "Options";
        // 
        // edCopyDocuments
        // 
        this.edCopyDocuments.Location = new System.Drawing.Point(9, 56);
        this.edCopyDocuments.MenuManager = this.barManager;
        this.edCopyDocuments.Name = "edCopyDocuments";
        this.edCopyDocuments.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCopyDocuments.Properties.Appearance.Options.UseFont = true;
        this.edCopyDocuments.Properties.Caption = "Copy documents";
        this.edCopyDocuments.Size = new System.Drawing.Size(402, 21);
        this.edCopyDocuments.TabIndex = 1;
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.mainBar});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.ilMain;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.bbExecute,
        this.bbAbort,
        this.bbBackToProperties});
        this.barManager.MaxItemId = 12;
        this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1,
        this.repositoryItemComboBox1});
        // 
        // mainBar
        // 
        this.mainBar.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.mainBar.Appearance.Options.UseFont = true;
        this.mainBar.BarName = "Toolbar";
        this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.mainBar.DockCol = 0;
        this.mainBar.DockRow = 0;
        this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.mainBar.FloatLocation = new System.Drawing.Point(49, 167);
        this.mainBar.FloatSize = new System.Drawing.Size(46, 24);
        this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bbExecute),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbAbort),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbBackToProperties, true)});
        this.mainBar.OptionsBar.AllowQuickCustomization = false;
        this.mainBar.OptionsBar.DisableClose = true;
        this.mainBar.OptionsBar.DisableCustomization = true;
        this.mainBar.OptionsBar.DrawDragBorder = false;
        this.mainBar.OptionsBar.UseWholeRow = true;
        this.mainBar.Text = "Toolbar";
        // 
        // bbExecute
        // 
        this.bbExecute.Caption = "Execute";
        this.bbExecute.Hint = "Execute";
        this.bbExecute.Id = 7;
        this.bbExecute.ImageIndex = 0;
        this.bbExecute.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
        this.bbExecute.Name = "bbExecute";
        this.bbExecute.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // bbAbort
        // 
        this.bbAbort.Caption = "Stop";
        this.bbAbort.Hint = "Stop Execution";
        this.bbAbort.Id = 10;
        this.bbAbort.ImageIndex = 1;
        this.bbAbort.Name = "bbAbort";
        this.bbAbort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // bbBackToProperties
        // 
        this.bbBackToProperties.Caption = "Back";
        this.bbBackToProperties.Hint = "Go Back to Settings";
        this.bbBackToProperties.Id = 11;
        this.bbBackToProperties.ImageIndex = 2;
        this.bbBackToProperties.Name = "bbBackToProperties";
        this.bbBackToProperties.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        this.bbBackToProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbBackToProperties_ItemClick);
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(765, 31);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 465);
        this.barDockControlBottom.Size = new System.Drawing.Size(765, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 434);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(765, 31);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 434);
        // 
        // ilMain
        // 
        this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ilMain.Images.SetKeyName(0, "Execute.png");
        this.ilMain.Images.SetKeyName(1, "cancel.png");
        this.ilMain.Images.SetKeyName(2, "prev.png");
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // edDocumentsCopyMode
        // 
        this.edDocumentsCopyMode.Location = new System.Drawing.Point(166, 83);
        this.edDocumentsCopyMode.Name = "edDocumentsCopyMode";
        this.edDocumentsCopyMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDocumentsCopyMode.Properties.Appearance.Options.UseFont = true;
        this.edDocumentsCopyMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDocumentsCopyMode.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDocumentsCopyMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDocumentsCopyMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDocumentsCopyMode.Size = new System.Drawing.Size(245, 23);
        this.edDocumentsCopyMode.TabIndex = 2;
        // 
        // laDocumentsCopyMode
        // 
        this.laDocumentsCopyMode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDocumentsCopyMode.Location = new System.Drawing.Point(12, 87);
        this.laDocumentsCopyMode.Name = "laDocumentsCopyMode";
        this.laDocumentsCopyMode.Size = new System.Drawing.Size(129, 16);
        this.laDocumentsCopyMode.TabIndex = 32;
        this.laDocumentsCopyMode.Text = "Documents copy mode";
        // 
        // edThreadCount
        // 
        this.edThreadCount.EditValue = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.edThreadCount.Location = new System.Drawing.Point(259, 148);
        this.edThreadCount.Margin = new System.Windows.Forms.Padding(4);
        this.edThreadCount.Name = "edThreadCount";
        this.edThreadCount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edThreadCount.Properties.Appearance.Options.UseFont = true;
        this.edThreadCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edThreadCount.Properties.IsFloatValue = false;
        this.edThreadCount.Properties.Mask.EditMask = "D";
        this.edThreadCount.Properties.MaxValue = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.edThreadCount.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edThreadCount.Size = new System.Drawing.Size(67, 23);
        this.edThreadCount.TabIndex = 4;
        // 
        // laThreadCount1
        // 
        this.laThreadCount1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laThreadCount1.Location = new System.Drawing.Point(12, 152);
        this.laThreadCount1.Name = "laThreadCount1";
        this.laThreadCount1.Size = new System.Drawing.Size(224, 16);
        this.laThreadCount1.TabIndex = 28;
        this.laThreadCount1.Text = "Number of collections copied in parallel";
        // 
        // edBatchSize
        // 
        this.edBatchSize.EditValue = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.edBatchSize.Location = new System.Drawing.Point(166, 115);
        this.edBatchSize.Margin = new System.Windows.Forms.Padding(4);
        this.edBatchSize.Name = "edBatchSize";
        this.edBatchSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edBatchSize.Properties.Appearance.Options.UseFont = true;
        this.edBatchSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edBatchSize.Properties.IsFloatValue = false;
        this.edBatchSize.Properties.Mask.EditMask = "D";
        this.edBatchSize.Properties.MaxValue = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this.edBatchSize.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edBatchSize.Size = new System.Drawing.Size(97, 23);
        this.edBatchSize.TabIndex = 3;
        // 
        // laBatchSize
        // 
        this.laBatchSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laBatchSize.Location = new System.Drawing.Point(12, 119);
        this.laBatchSize.Name = "laBatchSize";
        this.laBatchSize.Size = new System.Drawing.Size(57, 16);
        this.laBatchSize.TabIndex = 25;
        this.laBatchSize.Text = "Batch size";
        // 
        // edCollectionsCopyMode
        // 
        this.edCollectionsCopyMode.Location = new System.Drawing.Point(166, 25);
        this.edCollectionsCopyMode.Name = "edCollectionsCopyMode";
        this.edCollectionsCopyMode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCollectionsCopyMode.Properties.Appearance.Options.UseFont = true;
        this.edCollectionsCopyMode.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCollectionsCopyMode.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edCollectionsCopyMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edCollectionsCopyMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edCollectionsCopyMode.Size = new System.Drawing.Size(245, 23);
        this.edCollectionsCopyMode.TabIndex = 0;
        // 
        // laCollectionsCopyMode
        // 
        this.laCollectionsCopyMode.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCollectionsCopyMode.Location = new System.Drawing.Point(12, 29);
        this.laCollectionsCopyMode.Name = "laCollectionsCopyMode";
        this.laCollectionsCopyMode.Size = new System.Drawing.Size(127, 16);
        this.laCollectionsCopyMode.TabIndex = 24;
        this.laCollectionsCopyMode.Text = "Collections copy mode";
        // 
        // laCollections
        // 
        this.laCollections.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCollections.Location = new System.Drawing.Point(13, 305);
        this.laCollections.Name = "laCollections";
        this.laCollections.Size = new System.Drawing.Size(61, 16);
        this.laCollections.TabIndex = 18;
        this.laCollections.Text = "Collections";
        // 
        // edCollections
        // 
        this.edCollections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edCollections.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCollections.SetSelectImages(null);
        this.edCollections.SetLeftCaption("Available");
        this.edCollections.Location = new System.Drawing.Point(12, 324);
        this.edCollections.Margin = new System.Windows.Forms.Padding(0);
        this.edCollections.Name = "edCollections";
        this.edCollections.SetCustomDrawEnabled(false);
        this.edCollections.SetRightCaption("Selected");
        this.edCollections.Size = new System.Drawing.Size(740, 99);
        this.edCollections.TabIndex = 2;
        this.edCollections.AddRightMovedHandler(new ItemMovedRightHandler(this.edCollections_ItemsChanged));
        this.edCollections.AddLeftMovedHandler(new ItemMovedLeftHandler(this.edCollections_ItemsChanged));
        // 
        // gbDestination
        // 
        this.gbDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.gbDestination.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbDestination.Appearance.Options.UseFont = true;
        this.gbDestination.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbDestination.AppearanceCaption.Options.UseFont = true;
        this.gbDestination.Controls.Add(this.edDestDatabase);
        this.gbDestination.Controls.Add(this.laToDatabase);
        this.gbDestination.Controls.Add(this.edDestHost);
        this.gbDestination.Controls.Add(this.laToServer);
        this.gbDestination.Location = new System.Drawing.Point(12, 10);
        this.gbDestination.Name = "gbDestination";
        this.gbDestination.Size = new System.Drawing.Size(740, 95);
        this.gbDestination.TabIndex = 0;
        this.gbDestination.Text = "Destination";
        // 
        // edDestDatabase
        // 
        this.edDestDatabase.Location = new System.Drawing.Point(92, 56);
        this.edDestDatabase.Name = "edDestDatabase";
        this.edDestDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDestDatabase.Properties.Appearance.Options.UseFont = true;
        this.edDestDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDestDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDestDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDestDatabase.Properties.DropDownRows = 15;
        this.edDestDatabase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDestDatabase.Size = new System.Drawing.Size(245, 23);
        this.edDestDatabase.TabIndex = 1;
        this.edDestDatabase.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edDestDatabase_QueryPopUp);
        // 
        // laToDatabase
        // 
        this.laToDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laToDatabase.Location = new System.Drawing.Point(12, 60);
        this.laToDatabase.Name = "laToDatabase";
        this.laToDatabase.Size = new System.Drawing.Size(53, 16);
        this.laToDatabase.TabIndex = 26;
        this.laToDatabase.Text = "Database";
        // 
        // edDestHost
        // 
        this.edDestHost.Location = new System.Drawing.Point(92, 25);
        this.edDestHost.Name = "edDestHost";
        this.edDestHost.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDestHost.Properties.Appearance.Options.UseFont = true;
        this.edDestHost.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDestHost.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDestHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDestHost.Properties.DropDownRows = 15;
        this.edDestHost.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDestHost.Size = new System.Drawing.Size(245, 23);
        this.edDestHost.TabIndex = 0;
        // 
        // laToServer
        // 
        this.laToServer.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laToServer.Location = new System.Drawing.Point(12, 29);
        this.laToServer.Name = "laToServer";
        this.laToServer.Size = new System.Drawing.Size(25, 16);
        this.laToServer.TabIndex = 24;
        this.laToServer.Text = "Host";
        // 
        // pmData
        // 
        this.pmData.Manager = this.barManager;
        this.pmData.Name = "pmData";
        // 
        // paLog
        // 
        this.paLog.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paLog.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.paLog.Horizontal = false;
        this.paLog.Location = new System.Drawing.Point(0, 31);
        this.paLog.Name = "paLog";
        this.paLog.Panel1.Controls.Add(this.tlLog);
        this.paLog.Panel1.Controls.Add(this.laLogCollections);
        this.paLog.Panel1.MinSize = 50;
        this.paLog.Panel1.Text = "Panel1";
        this.paLog.Panel2.Controls.Add(this.edMessages);
        this.paLog.Panel2.Controls.Add(this.laLogMessages);
        this.paLog.Panel2.MinSize = 50;
        this.paLog.Panel2.Text = "Panel2";
        this.paLog.Size = new System.Drawing.Size(765, 434);
        this.paLog.SplitterPosition = 196;
        this.paLog.TabIndex = 19;
        this.paLog.Text = "splitContainerControl1";
        // 
        // tlLog
        // 
        this.tlLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tlLog.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlLog.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlLog.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlLog.Appearance.Row.Options.UseFont = true;
        this.tlLog.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.tlLogName,
        this.tlLogStatus,
        this.tlLogDocumentsCount,
        this.tlLogProgress});
        this.tlLog.Location = new System.Drawing.Point(12, 32);
        this.tlLog.Name = "tlLog";
        this.tlLog.OptionsBehavior.Editable = false;
        this.tlLog.OptionsMenu.EnableColumnMenu = false;
        this.tlLog.OptionsMenu.EnableFooterMenu = false;
        this.tlLog.OptionsView.ShowRoot = false;
        this.tlLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemProgressBar1});
        this.tlLog.Size = new System.Drawing.Size(740, 189);
        this.tlLog.TabIndex = 22;
        this.tlLog.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlLog_CustomDrawNodeCell);
        // 
        // tlLogName
        // 
        this.tlLogName.Caption = "Collection Name";
        this.tlLogName.FieldName = "Collection Name";
        this.tlLogName.Name = "tlLogName";
        this.tlLogName.Visible = true;
        this.tlLogName.VisibleIndex = 0;
        this.tlLogName.Width = 316;
        // 
        // tlLogStatus
        // 
        this.tlLogStatus.Caption = "Status";
        this.tlLogStatus.FieldName = "Status";
        this.tlLogStatus.Name = "tlLogStatus";
        this.tlLogStatus.OptionsColumn.FixedWidth = true;
        this.tlLogStatus.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlLogStatus.Visible = true;
        this.tlLogStatus.VisibleIndex = 1;
        this.tlLogStatus.Width = 170;
        // 
        // tlLogDocumentsCount
        // 
        this.tlLogDocumentsCount.AppearanceCell.Options.UseTextOptions = true;
        this.tlLogDocumentsCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlLogDocumentsCount.Caption = "Documents Count";
        this.tlLogDocumentsCount.FieldName = "documentsCount";
        this.tlLogDocumentsCount.Name = "tlLogDocumentsCount";
        this.tlLogDocumentsCount.OptionsColumn.FixedWidth = true;
        this.tlLogDocumentsCount.Visible = true;
        this.tlLogDocumentsCount.VisibleIndex = 2;
        this.tlLogDocumentsCount.Width = 170;
        // 
        // tlLogProgress
        // 
        this.tlLogProgress.AppearanceCell.Options.UseTextOptions = true;
        this.tlLogProgress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlLogProgress.Caption = "Documents Processed";
        this.tlLogProgress.FieldName = "Progress";
        this.tlLogProgress.Name = "tlLogProgress";
        this.tlLogProgress.OptionsColumn.FixedWidth = true;
        this.tlLogProgress.Visible = true;
        this.tlLogProgress.VisibleIndex = 3;
        this.tlLogProgress.Width = 170;
        // 
        // repositoryItemProgressBar1
        // 
        this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
        this.repositoryItemProgressBar1.PercentView = false;
        this.repositoryItemProgressBar1.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
        this.repositoryItemProgressBar1.ShowTitle = true;
        // 
        // laLogCollections
        // 
        this.laLogCollections.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laLogCollections.Location = new System.Drawing.Point(12, 10);
        this.laLogCollections.Name = "laLogCollections";
        this.laLogCollections.Size = new System.Drawing.Size(61, 16);
        this.laLogCollections.TabIndex = 21;
        this.laLogCollections.Text = "Collections";
        // 
        // edMessages
        // 
        this.edMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edMessages.Location = new System.Drawing.Point(13, 29);
        this.edMessages.Margin = new System.Windows.Forms.Padding(4);
        this.edMessages.Name = "edMessages";
        this.edMessages.SetReadOnly(true);
        this.edMessages.Size = new System.Drawing.Size(739, 154);
        this.edMessages.TabIndex = 24;
        // 
        // laLogMessages
        // 
        this.laLogMessages.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laLogMessages.Location = new System.Drawing.Point(12, 6);
        this.laLogMessages.Name = "laLogMessages";
        this.laLogMessages.Size = new System.Drawing.Size(20, 16);
        this.laLogMessages.TabIndex = 23;
        this.laLogMessages.Text = "Log";
        // 
        // CopyCollectionsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.paLog);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "CopyCollectionsForm";
        this.Size = new System.Drawing.Size(765, 465);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gbOptions)).EndInit();
        this.gbOptions.ResumeLayout(false);
        this.gbOptions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edCopyDocuments.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDocumentsCopyMode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edThreadCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edBatchSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edCollectionsCopyMode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gbDestination)).EndInit();
        this.gbDestination.ResumeLayout(false);
        this.gbDestination.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edDestDatabase.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDestHost.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pmData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paLog)).EndInit();
        this.paLog.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tlLog)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.PanelControl paMain;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar mainBar;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu pmData;
    private DevExpress.Utils.ImageCollection ilMain;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraBars.BarButtonItem bbExecute;
    private DualList edCollections;
    private DevExpress.XtraEditors.LabelControl laCollections;
    private DevExpress.XtraEditors.GroupControl gbOptions;
    private DevExpress.XtraEditors.ComboBoxEdit edCollectionsCopyMode;
    private DevExpress.XtraEditors.LabelControl laCollectionsCopyMode;
    private DevExpress.XtraEditors.GroupControl gbDestination;
    private DevExpress.XtraEditors.ComboBoxEdit edDestDatabase;
    private DevExpress.XtraEditors.LabelControl laToDatabase;
    private DevExpress.XtraEditors.ComboBoxEdit edDestHost;
    private DevExpress.XtraEditors.LabelControl laToServer;
    private DevExpress.XtraEditors.SplitContainerControl paLog;
    private DevExpress.XtraTreeList.TreeList tlLog;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogStatus;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogProgress;
    private DevExpress.XtraEditors.LabelControl laLogCollections;
    private LogControl edMessages;
    private DevExpress.XtraEditors.LabelControl laLogMessages;
    private DevExpress.XtraEditors.LabelControl laBatchSize;
    public DevExpress.XtraEditors.SpinEdit edBatchSize;
    public DevExpress.XtraEditors.SpinEdit edThreadCount;
    private DevExpress.XtraEditors.LabelControl laThreadCount1;
    private DevExpress.XtraBars.BarButtonItem bbAbort;
    private DevExpress.XtraBars.BarButtonItem bbBackToProperties;
    private DevExpress.XtraEditors.ComboBoxEdit edDocumentsCopyMode;
    private DevExpress.XtraEditors.LabelControl laDocumentsCopyMode;
    private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlLogDocumentsCount;
    private DevExpress.XtraEditors.CheckEdit edCopyDocuments;
}
