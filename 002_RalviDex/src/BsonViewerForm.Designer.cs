internal sealed partial class BsonViewerForm
{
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

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BsonViewerForm));
		this.barManager_Menus = new DevExpress.XtraBars.BarManager(this.components);
		this.bar2 = new DevExpress.XtraBars.Bar();
		this.barButtonItemFirst = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemPrev = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemNext = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemLast = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemTreeView = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemTableView = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemTextView = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemExpandAll = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemCollapseAll = new DevExpress.XtraBars.BarButtonItem();
		this.barButtonItemCommand = new DevExpress.XtraBars.BarButtonItem();
		this.bar3 = new DevExpress.XtraBars.Bar();
		this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
		this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
		this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
		this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		this.imageCollectionSource = new DevExpress.Utils.ImageCollection(this.components);
		this.barButtonItemCopyValue = new DevExpress.XtraBars.BarButtonItem();
		this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
		this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
		this.panelControlPanel = new DevExpress.XtraEditors.PanelControl();
		this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
		this.labelControlCancel = new DevExpress.XtraEditors.LabelControl();
		this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
		this.xtraTabPageTree = new DevExpress.XtraTab.XtraTabPage();
		this.treeListDocuments = new DevExpress.XtraTreeList.TreeList();
		this.treeListColumnField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.treeListColumnValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.repositoryItemButtonEditEditColumn = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
		this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.xtraTabPageText = new DevExpress.XtraTab.XtraTabPage();
		this.codeEditorText = new CodeEditorControl();
		this.xtraTabPageTable = new DevExpress.XtraTab.XtraTabPage();
		this.gridControlDocuments = new DevExpress.XtraGrid.GridControl();
		this.gridViewDocuments = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.popupMenuTreeList = new DevExpress.XtraBars.PopupMenu(this.components);
		((System.ComponentModel.ISupportInitialize)(this.barManager_Menus)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollectionSource)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
		this.panelControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.panelControlPanel)).BeginInit();
		this.panelControlPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
		this.xtraTabControl1.SuspendLayout();
		this.xtraTabPageTree.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.treeListDocuments)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditEditColumn)).BeginInit();
		this.xtraTabPageText.SuspendLayout();
		this.xtraTabPageTable.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridControlDocuments)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridViewDocuments)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeList)).BeginInit();
		this.SuspendLayout();
		// 
		// barManager_Menus
		// 
		this.barManager_Menus.AllowCustomization = false;
		this.barManager_Menus.AllowMoveBarOnToolbar = false;
		this.barManager_Menus.AllowQuickCustomization = false;
		this.barManager_Menus.AllowShowToolbarsPopup = false;
		this.barManager_Menus.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
		this.barManager_Menus.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("ViewType", new System.Guid("f5f174e3-384a-4a60-b853-f285a771702e")),
            new DevExpress.XtraBars.BarManagerCategory("Common", new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3")),
            new DevExpress.XtraBars.BarManagerCategory("AccentColors", new System.Guid("4321f7d2-2ad5-42b2-80a4-7fd9d472fc40"))});
		this.barManager_Menus.DockControls.Add(this.barDockControlTop);
		this.barManager_Menus.DockControls.Add(this.barDockControlBottom);
		this.barManager_Menus.DockControls.Add(this.barDockControlLeft);
		this.barManager_Menus.DockControls.Add(this.barDockControlRight);
		this.barManager_Menus.Form = this;
		this.barManager_Menus.Images = this.imageCollectionSource;
		this.barManager_Menus.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNext,
            this.barButtonItemLast,
            this.barButtonItemPrev,
            this.barButtonItemFirst,
            this.barStaticItem1,
            this.barButtonItemCommand,
            this.barButtonItemTreeView,
            this.barButtonItemTableView,
            this.barButtonItemTextView,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barButtonItemExpandAll,
            this.barButtonItemCollapseAll,
            this.barButtonItemCopyValue});
		this.barManager_Menus.MaxItemId = 28;
		this.barManager_Menus.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemTextEdit1});
		this.barManager_Menus.StatusBar = this.bar3;
		// 
		// bar2
		// 
		this.bar2.BarName = "Tools";
		this.bar2.DockCol = 0;
		this.bar2.DockRow = 0;
		this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
		this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFirst),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrev),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLast),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTreeView, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTableView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTextView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCommand, true)});
		this.bar2.OptionsBar.AllowQuickCustomization = false;
		this.bar2.OptionsBar.DisableClose = true;
		this.bar2.OptionsBar.DisableCustomization = true;
		this.bar2.OptionsBar.DrawDragBorder = false;
		this.bar2.Text = "Tools";
		// 
		// barButtonItemFirst
		// 
		this.barButtonItemFirst.Caption = "First Document";
		this.barButtonItemFirst.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemFirst.Hint = "First Document";
		this.barButtonItemFirst.Id = 3;
		this.barButtonItemFirst.ImageIndex = 0;
		this.barButtonItemFirst.Name = "barButtonItemFirst";
		this.barButtonItemFirst.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickFirstDocument);
		// 
		// barButtonItemPrev
		// 
		this.barButtonItemPrev.Caption = "Previous Document";
		this.barButtonItemPrev.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemPrev.Hint = "Previous Document";
		this.barButtonItemPrev.Id = 2;
		this.barButtonItemPrev.ImageIndex = 1;
		this.barButtonItemPrev.Name = "barButtonItemPrev";
		this.barButtonItemPrev.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickPrevDocument);
		// 
		// barButtonItemNext
		// 
		this.barButtonItemNext.Caption = "Next Document";
		this.barButtonItemNext.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemNext.Id = 0;
		this.barButtonItemNext.ImageIndex = 2;
		this.barButtonItemNext.Name = "barButtonItemNext";
		this.barButtonItemNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickNextDocument);
		// 
		// barButtonItemLast
		// 
		this.barButtonItemLast.Caption = "Last Document";
		this.barButtonItemLast.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemLast.Id = 1;
		this.barButtonItemLast.ImageIndex = 3;
		this.barButtonItemLast.Name = "barButtonItemLast";
		this.barButtonItemLast.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickLastDocument);
		// 
		// barButtonItemTreeView
		// 
		this.barButtonItemTreeView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
		this.barButtonItemTreeView.Caption = "TreeView";
		this.barButtonItemTreeView.CategoryGuid = new System.Guid("f5f174e3-384a-4a60-b853-f285a771702e");
		this.barButtonItemTreeView.Down = true;
		this.barButtonItemTreeView.GroupIndex = 1;
		this.barButtonItemTreeView.Id = 20;
		this.barButtonItemTreeView.ImageIndex = 17;
		this.barButtonItemTreeView.Name = "barButtonItemTreeView";
		this.barButtonItemTreeView.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickTreeView);
		// 
		// barButtonItemTableView
		// 
		this.barButtonItemTableView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
		this.barButtonItemTableView.Caption = "TableView";
		this.barButtonItemTableView.CategoryGuid = new System.Guid("f5f174e3-384a-4a60-b853-f285a771702e");
		this.barButtonItemTableView.GroupIndex = 1;
		this.barButtonItemTableView.Id = 21;
		this.barButtonItemTableView.ImageIndex = 15;
		this.barButtonItemTableView.Name = "barButtonItemTableView";
		this.barButtonItemTableView.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickTableView);
		// 
		// barButtonItemTextView
		// 
		this.barButtonItemTextView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
		this.barButtonItemTextView.Caption = "TextView";
		this.barButtonItemTextView.CategoryGuid = new System.Guid("f5f174e3-384a-4a60-b853-f285a771702e");
		this.barButtonItemTextView.GroupIndex = 1;
		this.barButtonItemTextView.Id = 22;
		this.barButtonItemTextView.ImageIndex = 16;
		this.barButtonItemTextView.Name = "barButtonItemTextView";
		this.barButtonItemTextView.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickTextView);
		// 
		// barButtonItemExpandAll
		// 
		this.barButtonItemExpandAll.Caption = "Expand All";
		this.barButtonItemExpandAll.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemExpandAll.Id = 25;
		this.barButtonItemExpandAll.ImageIndex = 19;
		this.barButtonItemExpandAll.Name = "barButtonItemExpandAll";
		this.barButtonItemExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickExpandAll);
		// 
		// barButtonItemCollapseAll
		// 
		this.barButtonItemCollapseAll.Caption = "Collapse All";
		this.barButtonItemCollapseAll.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemCollapseAll.Id = 26;
		this.barButtonItemCollapseAll.ImageIndex = 18;
		this.barButtonItemCollapseAll.Name = "barButtonItemCollapseAll";
		this.barButtonItemCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickCollapseAll);
		// 
		// barButtonItemCommand
		// 
		this.barButtonItemCommand.Caption = "Last Document";
		this.barButtonItemCommand.CategoryGuid = new System.Guid("c43f930c-38c8-47d9-ba0c-1ddc924913b3");
		this.barButtonItemCommand.Id = 19;
		this.barButtonItemCommand.ImageIndex = 14;
		this.barButtonItemCommand.Name = "barButtonItemCommand";
		// 
		// bar3
		// 
		this.bar3.BarName = "Status bar";
		this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
		this.bar3.DockCol = 0;
		this.bar3.DockRow = 0;
		this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
		this.bar3.FloatLocation = new System.Drawing.Point(43, 459);
		this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3)});
		this.bar3.OptionsBar.AllowQuickCustomization = false;
		this.bar3.OptionsBar.DisableClose = true;
		this.bar3.OptionsBar.DisableCustomization = true;
		this.bar3.OptionsBar.DrawDragBorder = false;
		this.bar3.OptionsBar.UseWholeRow = true;
		this.bar3.Text = "Status bar";
		// 
		// barStaticItem1
		// 
		this.barStaticItem1.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
		this.barStaticItem1.Caption = "Action mode:";
		this.barStaticItem1.CategoryGuid = new System.Guid("4321f7d2-2ad5-42b2-80a4-7fd9d472fc40");
		this.barStaticItem1.Id = 14;
		this.barStaticItem1.Name = "barStaticItem1";
		this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
		this.barStaticItem1.Width = 160;
		// 
		// barStaticItem2
		// 
		this.barStaticItem2.Caption = "TreeView";
		this.barStaticItem2.CategoryGuid = new System.Guid("4321f7d2-2ad5-42b2-80a4-7fd9d472fc40");
		this.barStaticItem2.Id = 23;
		this.barStaticItem2.Name = "barStaticItem2";
		this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
		// 
		// barStaticItem3
		// 
		this.barStaticItem3.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
		this.barStaticItem3.Id = 24;
		this.barStaticItem3.Name = "barStaticItem3";
		this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
		this.barStaticItem3.Width = 32;
		// 
		// barDockControlTop
		// 
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Size = new System.Drawing.Size(668, 26);
		// 
		// barDockControlBottom
		// 
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 315);
		this.barDockControlBottom.Size = new System.Drawing.Size(668, 21);
		// 
		// barDockControlLeft
		// 
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 289);
		// 
		// barDockControlRight
		// 
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(668, 26);
		this.barDockControlRight.Size = new System.Drawing.Size(0, 289);
		// 
		// imageCollectionSource
		// 
		this.imageCollectionSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionSource.ImageStream")));
		this.imageCollectionSource.Images.SetKeyName(0, "arrow_left.png");
		this.imageCollectionSource.Images.SetKeyName(1, "arrow_right.png");
		this.imageCollectionSource.Images.SetKeyName(2, "first.png");
		this.imageCollectionSource.Images.SetKeyName(3, "last.png");
		this.imageCollectionSource.Images.SetKeyName(4, "add.png");
		this.imageCollectionSource.Images.SetKeyName(5, "edit.png");
		this.imageCollectionSource.Images.SetKeyName(6, "Remove.png");
		this.imageCollectionSource.Images.SetKeyName(7, "toRedSikn.png");
		this.imageCollectionSource.Images.SetKeyName(8, "toOrangeSkin.png");
		this.imageCollectionSource.Images.SetKeyName(9, "toVioletSkin.png");
		this.imageCollectionSource.Images.SetKeyName(10, "Refresh.png");
		this.imageCollectionSource.Images.SetKeyName(11, "ToCollection.png");
		this.imageCollectionSource.Images.SetKeyName(12, "ToSubCollection.png");
		this.imageCollectionSource.Images.SetKeyName(13, "Copy_B_16x16.png");
		this.imageCollectionSource.Images.SetKeyName(14, "Cancel.png");
		this.imageCollectionSource.Images.SetKeyName(15, "TableView.bmp");
		this.imageCollectionSource.Images.SetKeyName(16, "TextView.bmp");
		this.imageCollectionSource.Images.SetKeyName(17, "TreeView.bmp");
		this.imageCollectionSource.Images.SetKeyName(18, "CollapseAll.bmp");
		this.imageCollectionSource.Images.SetKeyName(19, "ExpandAll.bmp");
		this.imageCollectionSource.Images.SetKeyName(20, "Copy.bmp");
		// 
		// barButtonItemCopyValue
		// 
		this.barButtonItemCopyValue.Caption = "Copy Value to Clipboard";
		this.barButtonItemCopyValue.CategoryGuid = new System.Guid("f5f174e3-384a-4a60-b853-f285a771702e");
		this.barButtonItemCopyValue.Id = 27;
		this.barButtonItemCopyValue.ImageIndex = 20;
		this.barButtonItemCopyValue.Name = "barButtonItemCopyValue";
		this.barButtonItemCopyValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnClickCopyValue);
		// 
		// repositoryItemComboBox1
		// 
		this.repositoryItemComboBox1.AutoHeight = false;
		this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
		// 
		// repositoryItemSpinEdit1
		// 
		this.repositoryItemSpinEdit1.AutoHeight = false;
		this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
		this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
		this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
		// 
		// repositoryItemTextEdit1
		// 
		this.repositoryItemTextEdit1.AutoHeight = false;
		this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
		// 
		// panelControl1
		// 
		this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelControl1.Controls.Add(this.panelControlPanel);
		this.panelControl1.Controls.Add(this.xtraTabControl1);
		this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelControl1.Location = new System.Drawing.Point(0, 26);
		this.panelControl1.Name = "panelControl1";
		this.panelControl1.Size = new System.Drawing.Size(668, 289);
		this.panelControl1.TabIndex = 4;
		// 
		// panelControlPanel
		// 
		this.panelControlPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.panelControlPanel.Controls.Add(this.simpleButtonCancel);
		this.panelControlPanel.Controls.Add(this.labelControlCancel);
		this.panelControlPanel.Location = new System.Drawing.Point(199, 91);
		this.panelControlPanel.Name = "panelControlPanel";
		this.panelControlPanel.Size = new System.Drawing.Size(264, 100);
		this.panelControlPanel.TabIndex = 1;
		// 
		// simpleButtonCancel
		// 
		this.simpleButtonCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.simpleButtonCancel.Appearance.Options.UseFont = true;
		this.simpleButtonCancel.Location = new System.Drawing.Point(95, 60);
		this.simpleButtonCancel.Name = "simpleButtonCancel";
		this.simpleButtonCancel.Size = new System.Drawing.Size(75, 25);
		this.simpleButtonCancel.TabIndex = 1;
		this.simpleButtonCancel.Text = "Cancel";
		// 
		// labelControlCancel
		// 
		this.labelControlCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		this.labelControlCancel.Location = new System.Drawing.Point(84, 22);
		this.labelControlCancel.Name = "labelControlCancel";
		this.labelControlCancel.Size = new System.Drawing.Size(96, 16);
		this.labelControlCancel.TabIndex = 0;
		this.labelControlCancel.Text = "Please wait...";
		// 
		// xtraTabControl1
		// 
		this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.xtraTabControl1.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
		this.xtraTabControl1.Name = "xtraTabControl1";
		this.xtraTabControl1.SelectedTabPage = this.xtraTabPageTree;
		this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
		this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
		this.xtraTabControl1.Size = new System.Drawing.Size(668, 289);
		this.xtraTabControl1.TabIndex = 0;
		this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageTree,
            this.xtraTabPageText,
            this.xtraTabPageTable});
		// 
		// xtraTabPageTree
		// 
		this.xtraTabPageTree.Controls.Add(this.treeListDocuments);
		this.xtraTabPageTree.Name = "xtraTabPageTree";
		this.xtraTabPageTree.Size = new System.Drawing.Size(668, 289);
		this.xtraTabPageTree.Text = "xtraTabPageTree";
		// 
		// treeListDocuments
		// 
		this.treeListDocuments.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
		this.treeListDocuments.Appearance.HeaderPanel.Options.UseFont = true;
		this.treeListDocuments.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
		this.treeListDocuments.Appearance.Row.Options.UseFont = true;
		this.treeListDocuments.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnField,
            this.treeListColumnValue,
            this.treeListColumnType});
		this.treeListDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
		this.treeListDocuments.Location = new System.Drawing.Point(0, 0);
		this.treeListDocuments.Name = "treeListDocuments";
		this.treeListDocuments.OptionsBehavior.AllowExpandOnDblClick = false;
		this.treeListDocuments.OptionsBehavior.Editable = false;
		this.treeListDocuments.OptionsBehavior.ImmediateEditor = false;
		this.treeListDocuments.OptionsBehavior.ShowEditorOnMouseUp = true;
		this.treeListDocuments.OptionsMenu.EnableColumnMenu = false;
		this.treeListDocuments.OptionsMenu.EnableFooterMenu = false;
		this.treeListDocuments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditEditColumn});
		this.treeListDocuments.Size = new System.Drawing.Size(668, 289);
		this.treeListDocuments.TabIndex = 0;
		this.treeListDocuments.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnTreeListFocusedNodeChanged);
		// 
		// treeListColumnField
		// 
		this.treeListColumnField.Caption = "Field";
		this.treeListColumnField.FieldName = "Field";
		this.treeListColumnField.Name = "treeListColumnField";
		this.treeListColumnField.OptionsColumn.AllowEdit = false;
		this.treeListColumnField.OptionsColumn.ReadOnly = true;
		this.treeListColumnField.Visible = true;
		this.treeListColumnField.VisibleIndex = 0;
		this.treeListColumnField.Width = 170;
		// 
		// treeListColumnValue
		// 
		this.treeListColumnValue.Caption = "Value";
		this.treeListColumnValue.ColumnEdit = this.repositoryItemButtonEditEditColumn;
		this.treeListColumnValue.FieldName = "Value";
		this.treeListColumnValue.Name = "treeListColumnValue";
		this.treeListColumnValue.OptionsColumn.ReadOnly = true;
		this.treeListColumnValue.Visible = true;
		this.treeListColumnValue.VisibleIndex = 1;
		this.treeListColumnValue.Width = 378;
		// 
		// repositoryItemButtonEditEditColumn
		// 
		this.repositoryItemButtonEditEditColumn.AutoHeight = false;
		this.repositoryItemButtonEditEditColumn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
		this.repositoryItemButtonEditEditColumn.Name = "repositoryItemButtonEditEditColumn";
		// 
		// treeListColumnType
		// 
		this.treeListColumnType.Caption = "Type";
		this.treeListColumnType.FieldName = "Type";
		this.treeListColumnType.Name = "treeListColumnType";
		this.treeListColumnType.OptionsColumn.AllowEdit = false;
		this.treeListColumnType.OptionsColumn.ReadOnly = true;
		this.treeListColumnType.Visible = true;
		this.treeListColumnType.VisibleIndex = 2;
		this.treeListColumnType.Width = 94;
		// 
		// xtraTabPageText
		// 
		this.xtraTabPageText.Controls.Add(this.codeEditorText);
		this.xtraTabPageText.Name = "xtraTabPageText";
		this.xtraTabPageText.Size = new System.Drawing.Size(668, 289);
		this.xtraTabPageText.Text = "xtraTabPageText";
		// 
		// codeEditorText
		// 
		this.codeEditorText.Dock = System.Windows.Forms.DockStyle.Fill;
		this.codeEditorText.HighlightSyntax = true;
		this.codeEditorText.Font = new System.Drawing.Font("Tahoma", 10F);
		this.codeEditorText.HighlightingEnabled = true;
		this.codeEditorText.Location = new System.Drawing.Point(0, 0);
		this.codeEditorText.Margin = new System.Windows.Forms.Padding(4);
		this.codeEditorText.Name = "codeEditorText";
		this.codeEditorText.SetReadOnly(true);
		this.codeEditorText.SetText(string.Empty);
		this.codeEditorText.Size = new System.Drawing.Size(668, 289);
		this.codeEditorText.TabIndex = 0;
		// 
		// xtraTabPageTable
		// 
		this.xtraTabPageTable.Controls.Add(this.gridControlDocuments);
		this.xtraTabPageTable.Name = "xtraTabPageTable";
		this.xtraTabPageTable.Size = new System.Drawing.Size(668, 289);
		this.xtraTabPageTable.Text = "xtraTabPageTable";
		// 
		// gridControlDocuments
		// 
		this.gridControlDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControlDocuments.Location = new System.Drawing.Point(0, 0);
		this.gridControlDocuments.MainView = this.gridViewDocuments;
		this.gridControlDocuments.MenuManager = this.barManager_Menus;
		this.gridControlDocuments.Name = "gridControlDocuments";
		this.gridControlDocuments.Size = new System.Drawing.Size(668, 289);
		this.gridControlDocuments.TabIndex = 0;
		this.gridControlDocuments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDocuments});
		// 
		// gridViewDocuments
		// 
		this.gridViewDocuments.Appearance.EvenRow.BackColor = System.Drawing.Color.LightCyan;
		this.gridViewDocuments.Appearance.EvenRow.BackColor2 = System.Drawing.Color.LightCyan;
		this.gridViewDocuments.Appearance.EvenRow.Options.UseBackColor = true;
		this.gridViewDocuments.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
		this.gridViewDocuments.Appearance.HeaderPanel.Options.UseFont = true;
		this.gridViewDocuments.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
		this.gridViewDocuments.Appearance.Row.Options.UseFont = true;
		this.gridViewDocuments.GridControl = this.gridControlDocuments;
		this.gridViewDocuments.Name = "gridViewDocuments";
		this.gridViewDocuments.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
		this.gridViewDocuments.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
		this.gridViewDocuments.OptionsBehavior.Editable = false;
		this.gridViewDocuments.OptionsBehavior.ReadOnly = true;
		this.gridViewDocuments.OptionsCustomization.AllowColumnMoving = false;
		this.gridViewDocuments.OptionsCustomization.AllowFilter = false;
		this.gridViewDocuments.OptionsCustomization.AllowGroup = false;
		this.gridViewDocuments.OptionsCustomization.AllowQuickHideColumns = false;
		this.gridViewDocuments.OptionsCustomization.AllowSort = false;
		this.gridViewDocuments.OptionsDetail.ShowDetailTabs = false;
		this.gridViewDocuments.OptionsFilter.AllowColumnMRUFilterList = false;
		this.gridViewDocuments.OptionsFilter.AllowFilterEditor = false;
		this.gridViewDocuments.OptionsFind.AllowFindPanel = false;
		this.gridViewDocuments.OptionsLayout.StoreDataSettings = false;
		this.gridViewDocuments.OptionsLayout.StoreVisualOptions = false;
		this.gridViewDocuments.OptionsMenu.EnableColumnMenu = false;
		this.gridViewDocuments.OptionsMenu.EnableFooterMenu = false;
		this.gridViewDocuments.OptionsMenu.EnableGroupPanelMenu = false;
		this.gridViewDocuments.OptionsView.ColumnAutoWidth = false;
		this.gridViewDocuments.OptionsView.EnableAppearanceEvenRow = true;
		this.gridViewDocuments.OptionsView.ShowGroupPanel = false;
		this.gridViewDocuments.PaintStyleName = "WXI";
		this.gridViewDocuments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridViewFocusedRowChanged);
		// 
		// popupMenuTreeList
		// 
		this.popupMenuTreeList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyValue, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCommand, true)});
		this.popupMenuTreeList.Manager = this.barManager_Menus;
		this.popupMenuTreeList.Name = "popupMenuTreeList";
		this.popupMenuTreeList.BeforePopup += new System.ComponentModel.CancelEventHandler(this.OnBeforePopupTreeListPopup);
		// 
		// BsonViewerForm
		// 
		this.Controls.Add(this.panelControl1);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Font = new System.Drawing.Font("Tahoma", 10F);
		this.Name = "BsonViewerForm";
		this.Size = new System.Drawing.Size(668, 336);
		((System.ComponentModel.ISupportInitialize)(this.barManager_Menus)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollectionSource)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
		this.panelControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.panelControlPanel)).EndInit();
		this.panelControlPanel.ResumeLayout(false);
		this.panelControlPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
		this.xtraTabControl1.ResumeLayout(false);
		this.xtraTabPageTree.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.treeListDocuments)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditEditColumn)).EndInit();
		this.xtraTabPageText.ResumeLayout(false);
		this.xtraTabPageTable.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridControlDocuments)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridViewDocuments)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeList)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
