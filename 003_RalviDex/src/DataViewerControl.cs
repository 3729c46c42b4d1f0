/*
 * Builds the viewer's layout. A bar manager holds a top navigator toolbar and a bottom status bar,
 * and a tab control with hidden headers holds the tree, text and grid pages. A centred wait panel
 * and one popup menu shared by tree and grid complete it. With the tab headers hidden, pages
 * change only in code. Event hookups route toolbar clicks, focus changes and popup opening to the
 * handlers in the other part of the class.
 */
#pragma warning disable 1591

public partial class DataViewerControl
	: global::System.Windows.Forms.UserControl
	, IDocumentWriter
{
	#region - Designer generated code ----------------------

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private global::System.ComponentModel.IContainer components;

	/// <summary>
	/// Owns both bars and all their items, and also serves as the grid's menu manager.
	/// </summary>
	private global::DevExpress.XtraBars.BarManager barManager;
	private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
	private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
	private global::DevExpress.XtraBars.Bar barNavigator;
	private global::DevExpress.XtraBars.BarButtonItem bbNext;
	private global::DevExpress.XtraBars.BarButtonItem bbLast;
	private global::DevExpress.XtraBars.BarButtonItem bbPrev;
	private global::DevExpress.XtraBars.BarButtonItem bbFirst;
	private global::DevExpress.Utils.ImageCollection ilMenu;
	private global::DevExpress.XtraEditors.PanelControl paDataMain;
	private global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
	private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
	private global::DevExpress.XtraTab.XtraTabControl tcData;
	private global::DevExpress.XtraTab.XtraTabPage tpTreeView;
	private global::DevExpress.XtraTab.XtraTabPage tpTextView;
	private global::DevExpress.XtraTab.XtraTabPage tpTableView;
	/// <summary>
	/// Three read-only columns: Document holds names or [n] labels, Data the formatted value, and
	/// Type the BSON type name.
	/// </summary>
	private global::DevExpress.XtraTreeList.TreeList tlData;
	private global::DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocument;
	private global::DevExpress.XtraTreeList.Columns.TreeListColumn tlcData;
	private global::DevExpress.XtraTreeList.Columns.TreeListColumn tlcType;
	private global::DevExpress.XtraEditors.PanelControl paWait;
	private global::DevExpress.XtraEditors.SimpleButton bCancel;
	private global::DevExpress.XtraEditors.LabelControl laLoadingData;
	private global::DevExpress.XtraBars.PopupMenu pmTree;
	private global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit TreeButtonEdit;
	private global::DevExpress.XtraBars.Bar barStatus;
	private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
	private global::DevExpress.XtraBars.BarStaticItem bsDocFetched;
	private global::DevExpress.XtraBars.BarButtonItem bbExportData;
	/// <summary>
	/// bbTreeView starts pressed, matching the tree mode the constructor sets, and the three view
	/// buttons share group 1.
	/// </summary>
	private global::DevExpress.XtraBars.BarButtonItem bbTreeView;
	private global::DevExpress.XtraBars.BarButtonItem bbTableView;
	private global::DevExpress.XtraBars.BarButtonItem bbTextView;
	/// <summary>
	/// Read-only editor that shows the numbered JSON text.
	/// </summary>
	private ScriptEditorControl edTextView;
	private global::DevExpress.XtraBars.BarStaticItem bsiViewMode;
	private global::DevExpress.XtraGrid.GridControl edGrid;
	private global::DevExpress.XtraGrid.Views.Grid.GridView edView;
	private global::DevExpress.XtraBars.BarStaticItem bsiEmpty;
	/// <summary>
	/// The Expand, Collapse and Export items appear both on the toolbar and in the popup menu.
	/// </summary>
	private global::DevExpress.XtraBars.BarButtonItem bbExpandAll;
	private global::DevExpress.XtraBars.BarButtonItem bbCollapseAll;
	private global::DevExpress.XtraBars.BarButtonItem bbCopyCellToClipboard;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Disposes the container that tracks the bar manager, image list and popup menu, then runs
		// the base control's cleanup.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Initializes the component.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new global::System.ComponentModel.Container();
		global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DataViewerControl));
		this.barManager = new global::DevExpress.XtraBars.BarManager(this.components);
		this.barNavigator = new global::DevExpress.XtraBars.Bar();
		this.bbFirst = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbPrev = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbNext = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbLast = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbTreeView = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbTableView = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbTextView = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbExpandAll = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbCollapseAll = new global::DevExpress.XtraBars.BarButtonItem();
		this.bbExportData = new global::DevExpress.XtraBars.BarButtonItem();
		this.barStatus = new global::DevExpress.XtraBars.Bar();
		this.bsDocFetched = new global::DevExpress.XtraBars.BarStaticItem();
		this.bsiViewMode = new global::DevExpress.XtraBars.BarStaticItem();
		this.bsiEmpty = new global::DevExpress.XtraBars.BarStaticItem();
		this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
		this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
		this.ilMenu = new global::DevExpress.Utils.ImageCollection(this.components);
		this.bbCopyCellToClipboard = new global::DevExpress.XtraBars.BarButtonItem();
		this.repositoryItemComboBox1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.repositoryItemSpinEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
		this.repositoryItemTextEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.paDataMain = new global::DevExpress.XtraEditors.PanelControl();
		this.paWait = new global::DevExpress.XtraEditors.PanelControl();
		this.bCancel = new global::DevExpress.XtraEditors.SimpleButton();
		this.laLoadingData = new global::DevExpress.XtraEditors.LabelControl();
		this.tcData = new global::DevExpress.XtraTab.XtraTabControl();
		this.tpTreeView = new global::DevExpress.XtraTab.XtraTabPage();
		this.tlData = new global::DevExpress.XtraTreeList.TreeList();
		this.tlcDocument = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.tlcData = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.TreeButtonEdit = new global::DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
		this.tlcType = new global::DevExpress.XtraTreeList.Columns.TreeListColumn();
		this.tpTextView = new global::DevExpress.XtraTab.XtraTabPage();
		this.edTextView = new ScriptEditorControl();
		this.tpTableView = new global::DevExpress.XtraTab.XtraTabPage();
		this.edGrid = new global::DevExpress.XtraGrid.GridControl();
		this.edView = new global::DevExpress.XtraGrid.Views.Grid.GridView();
		this.pmTree = new global::DevExpress.XtraBars.PopupMenu(this.components);
		((global::System.ComponentModel.ISupportInitialize) (this.barManager)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.ilMenu)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.repositoryItemComboBox1)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.repositoryItemSpinEdit1)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.repositoryItemTextEdit1)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.paDataMain)).BeginInit();
		this.paDataMain.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize) (this.paWait)).BeginInit();
		this.paWait.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize) (this.tcData)).BeginInit();
		this.tcData.SuspendLayout();
		this.tpTreeView.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize) (this.tlData)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.TreeButtonEdit)).BeginInit();
		this.tpTextView.SuspendLayout();
		this.tpTableView.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize) (this.edGrid)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.edView)).BeginInit();
		((global::System.ComponentModel.ISupportInitialize) (this.pmTree)).BeginInit();
		this.SuspendLayout();
		// 
		// barManager
		// 
		this.barManager.AllowCustomization = false;
		this.barManager.AllowMoveBarOnToolbar = false;
		this.barManager.AllowQuickCustomization = false;
		this.barManager.AllowShowToolbarsPopup = false;
		this.barManager.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
        this.barNavigator,
        this.barStatus});
		this.barManager.Categories.AddRange(new global::DevExpress.XtraBars.BarManagerCategory[] {
        new global::DevExpress.XtraBars.BarManagerCategory("View", new global::System.Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5")),
        new global::DevExpress.XtraBars.BarManagerCategory("Navigator", new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4")),
        new global::DevExpress.XtraBars.BarManagerCategory("Statusbar", new global::System.Guid("76fe128a-6300-4687-b65f-0c736b0cf883"))});
		this.barManager.DockControls.Add(this.barDockControlTop);
		this.barManager.DockControls.Add(this.barDockControlBottom);
		this.barManager.DockControls.Add(this.barDockControlLeft);
		this.barManager.DockControls.Add(this.barDockControlRight);
		this.barManager.Form = this;
		this.barManager.Images = this.ilMenu;
		this.barManager.Items.AddRange(new global::DevExpress.XtraBars.BarItem[] {
        this.bbNext,
        this.bbLast,
        this.bbPrev,
        this.bbFirst,
        this.bsDocFetched,
        this.bbExportData,
        this.bbTreeView,
        this.bbTableView,
        this.bbTextView,
        this.bsiViewMode,
        this.bsiEmpty,
        this.bbExpandAll,
        this.bbCollapseAll,
        this.bbCopyCellToClipboard});
		this.barManager.MaxItemId = 28;
		this.barManager.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemComboBox1,
        this.repositoryItemSpinEdit1,
        this.repositoryItemTextEdit1});
		this.barManager.StatusBar = this.barStatus;
		// 
		// barNavigator
		// 
		this.barNavigator.BarName = "DBNavigator";
		this.barNavigator.DockCol = 0;
		this.barNavigator.DockRow = 0;
		this.barNavigator.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
		this.barNavigator.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbFirst),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbPrev),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbNext),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbLast),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbTreeView, true),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbTableView),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbTextView),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbExpandAll, true),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbCollapseAll),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbExportData, true)});
		this.barNavigator.OptionsBar.AllowQuickCustomization = false;
		this.barNavigator.OptionsBar.DisableClose = true;
		this.barNavigator.OptionsBar.DisableCustomization = true;
		this.barNavigator.OptionsBar.DrawDragBorder = false;
		this.barNavigator.Text = "DBNavigator";
		// 
		// bbFirst
		// 
		this.bbFirst.Caption = "First Document";
		this.bbFirst.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbFirst.Hint = "First Document";
		this.bbFirst.Id = 3;
		this.bbFirst.ImageIndex = 0;
		this.bbFirst.Name = "bbFirst";
		this.bbFirst.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbFirst_ItemClick);
		// 
		// bbPrev
		// 
		this.bbPrev.Caption = "Previous Document";
		this.bbPrev.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbPrev.Hint = "Previous Document";
		this.bbPrev.Id = 2;
		this.bbPrev.ImageIndex = 1;
		this.bbPrev.Name = "bbPrev";
		this.bbPrev.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbPrev_ItemClick);
		// 
		// bbNext
		// 
		this.bbNext.Caption = "Next";
		this.bbNext.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbNext.Id = 0;
		this.bbNext.ImageIndex = 2;
		this.bbNext.Name = "bbNext";
		this.bbNext.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbNext_ItemClick);
		// 
		// bbLast
		// 
		this.bbLast.Caption = "Last Document";
		this.bbLast.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbLast.Id = 1;
		this.bbLast.ImageIndex = 3;
		this.bbLast.Name = "bbLast";
		this.bbLast.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbLast_ItemClick);
		// 
		// bbTreeView
		// 
		this.bbTreeView.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.Check;
		this.bbTreeView.Caption = "Tree view";
		this.bbTreeView.CategoryGuid = new global::System.Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
		this.bbTreeView.Down = true;
		this.bbTreeView.GroupIndex = 1;
		this.bbTreeView.Id = 20;
		this.bbTreeView.ImageIndex = 17;
		this.bbTreeView.Name = "bbTreeView";
		this.bbTreeView.DownChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbTreeView_DownChanged);
		// 
		// bbTableView
		// 
		this.bbTableView.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.Check;
		this.bbTableView.Caption = "Table view";
		this.bbTableView.CategoryGuid = new global::System.Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
		this.bbTableView.GroupIndex = 1;
		this.bbTableView.Id = 21;
		this.bbTableView.ImageIndex = 15;
		this.bbTableView.Name = "bbTableView";
		this.bbTableView.DownChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbTableView_DownChanged);
		// 
		// bbTextView
		// 
		this.bbTextView.ButtonStyle = global::DevExpress.XtraBars.BarButtonStyle.Check;
		this.bbTextView.Caption = "Text view";
		this.bbTextView.CategoryGuid = new global::System.Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
		this.bbTextView.GroupIndex = 1;
		this.bbTextView.Id = 22;
		this.bbTextView.ImageIndex = 16;
		this.bbTextView.Name = "bbTextView";
		this.bbTextView.DownChanged += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbTextView_DownChanged);
		// 
		// bbExpandAll
		// 
		this.bbExpandAll.Caption = "Expand Documents";
		this.bbExpandAll.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbExpandAll.Id = 25;
		this.bbExpandAll.ImageIndex = 19;
		this.bbExpandAll.Name = "bbExpandAll";
		this.bbExpandAll.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbExpandAll_ItemClick);
		// 
		// bbCollapseAll
		// 
		this.bbCollapseAll.Caption = "Collapse Documents";
		this.bbCollapseAll.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbCollapseAll.Id = 26;
		this.bbCollapseAll.ImageIndex = 18;
		this.bbCollapseAll.Name = "bbCollapseAll";
		this.bbCollapseAll.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbCollapseAll_ItemClick);
		// 
		// bbExportData
		// 
		this.bbExportData.Caption = "Export Data...";
		this.bbExportData.CategoryGuid = new global::System.Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
		this.bbExportData.Id = 19;
		this.bbExportData.ImageIndex = 14;
		this.bbExportData.Name = "bbExportData";
		// 
		// barStatus
		// 
		this.barStatus.BarName = "Status Bar";
		this.barStatus.CanDockStyle = global::DevExpress.XtraBars.BarCanDockStyle.Bottom;
		this.barStatus.DockCol = 0;
		this.barStatus.DockRow = 0;
		this.barStatus.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Bottom;
		this.barStatus.FloatLocation = new global::System.Drawing.Point(43, 459);
		this.barStatus.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bsDocFetched),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bsiViewMode),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bsiEmpty)});
		this.barStatus.OptionsBar.AllowQuickCustomization = false;
		this.barStatus.OptionsBar.DisableClose = true;
		this.barStatus.OptionsBar.DisableCustomization = true;
		this.barStatus.OptionsBar.DrawDragBorder = false;
		this.barStatus.OptionsBar.UseWholeRow = true;
		this.barStatus.Text = "Status Bar";
		// 
		// bsDocFetched
		// 
		this.bsDocFetched.AutoSize = global::DevExpress.XtraBars.BarStaticItemSize.None;
		this.bsDocFetched.Caption = "Documents fetched: 0";
		this.bsDocFetched.CategoryGuid = new global::System.Guid("76fe128a-6300-4687-b65f-0c736b0cf883");
		this.bsDocFetched.Id = 14;
		this.bsDocFetched.Name = "bsDocFetched";
		this.bsDocFetched.TextAlignment = global::System.Drawing.StringAlignment.Near;
		this.bsDocFetched.Width = 160;
		// 
		// bsiViewMode
		// 
		this.bsiViewMode.Caption = "Tree view";
		this.bsiViewMode.CategoryGuid = new global::System.Guid("76fe128a-6300-4687-b65f-0c736b0cf883");
		this.bsiViewMode.Id = 23;
		this.bsiViewMode.Name = "bsiViewMode";
		this.bsiViewMode.TextAlignment = global::System.Drawing.StringAlignment.Near;
		// 
		// bsiEmpty
		// 
		this.bsiEmpty.AutoSize = global::DevExpress.XtraBars.BarStaticItemSize.Spring;
		this.bsiEmpty.Id = 24;
		this.bsiEmpty.Name = "bsiEmpty";
		this.bsiEmpty.TextAlignment = global::System.Drawing.StringAlignment.Near;
		this.bsiEmpty.Width = 32;
		// 
		// barDockControlTop
		// 
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
		this.barDockControlTop.Size = new global::System.Drawing.Size(668, 26);
		// 
		// barDockControlBottom
		// 
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 315);
		this.barDockControlBottom.Size = new global::System.Drawing.Size(668, 21);
		// 
		// barDockControlLeft
		// 
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 26);
		this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 289);
		// 
		// barDockControlRight
		// 
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new global::System.Drawing.Point(668, 26);
		this.barDockControlRight.Size = new global::System.Drawing.Size(0, 289);
		// 
		// ilMenu
		// 
		this.ilMenu.ImageStream = ((global::DevExpress.Utils.ImageCollectionStreamer) (resources.GetObject("ilMenu.ImageStream")));
		this.ilMenu.Images.SetKeyName(0, "Button Previous.png");
		this.ilMenu.Images.SetKeyName(1, "Button Play Back.png");
		this.ilMenu.Images.SetKeyName(2, "Button Play.png");
		this.ilMenu.Images.SetKeyName(3, "Button Next.png");
		this.ilMenu.Images.SetKeyName(4, "Symbol Add.png");
		this.ilMenu.Images.SetKeyName(5, "Symbol Remove.png");
		this.ilMenu.Images.SetKeyName(6, "edit_sub.png");
		this.ilMenu.Images.SetKeyName(7, "refresh.png");
		this.ilMenu.Images.SetKeyName(8, "Symbol OK.png");
		this.ilMenu.Images.SetKeyName(9, "Symbol Cancel.png");
		this.ilMenu.Images.SetKeyName(10, "Button Forward.png");
		this.ilMenu.Images.SetKeyName(11, "remove_sub.png");
		this.ilMenu.Images.SetKeyName(12, "add_sub.png");
		this.ilMenu.Images.SetKeyName(13, "Button Up.png");
		this.ilMenu.Images.SetKeyName(14, "table_save.png");
		this.ilMenu.Images.SetKeyName(15, "table_view.png");
		this.ilMenu.Images.SetKeyName(16, "text_view.png");
		this.ilMenu.Images.SetKeyName(17, "tree_view.png");
		this.ilMenu.Images.SetKeyName(18, "collapse2.png");
		this.ilMenu.Images.SetKeyName(19, "expand2.png");
		this.ilMenu.Images.SetKeyName(20, "copy.png");
		// 
		// bbCopyCellToClipboard
		// 
		this.bbCopyCellToClipboard.Caption = "Copy Cell Value to Clipboard";
		this.bbCopyCellToClipboard.CategoryGuid = new global::System.Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
		this.bbCopyCellToClipboard.Id = 27;
		this.bbCopyCellToClipboard.ImageIndex = 20;
		this.bbCopyCellToClipboard.Name = "bbCopyCellToClipboard";
		this.bbCopyCellToClipboard.ItemClick += new global::DevExpress.XtraBars.ItemClickEventHandler(this.bbCopyCellToClipboard_ItemClick);
		// 
		// repositoryItemComboBox1
		// 
		this.repositoryItemComboBox1.AutoHeight = false;
		this.repositoryItemComboBox1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
        new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
		// 
		// repositoryItemSpinEdit1
		// 
		this.repositoryItemSpinEdit1.AutoHeight = false;
		this.repositoryItemSpinEdit1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
        new global::DevExpress.XtraEditors.Controls.EditorButton()});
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
		this.repositoryItemTextEdit1.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
		this.repositoryItemTextEdit1.EditFormat.FormatType = global::DevExpress.Utils.FormatType.Numeric;
		this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
		// 
		// paDataMain
		// 
		this.paDataMain.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.paDataMain.Controls.Add(this.paWait);
		this.paDataMain.Controls.Add(this.tcData);
		this.paDataMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.paDataMain.Location = new global::System.Drawing.Point(0, 26);
		this.paDataMain.Name = "paDataMain";
		this.paDataMain.Size = new global::System.Drawing.Size(668, 289);
		this.paDataMain.TabIndex = 4;
		// 
		// paWait
		// 
		this.paWait.Anchor = global::System.Windows.Forms.AnchorStyles.None;
		this.paWait.Controls.Add(this.bCancel);
		this.paWait.Controls.Add(this.laLoadingData);
		this.paWait.Location = new global::System.Drawing.Point(199, 91);
		this.paWait.Name = "paWait";
		this.paWait.Size = new global::System.Drawing.Size(264, 100);
		this.paWait.TabIndex = 1;
		// 
		// bCancel
		// 
		this.bCancel.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.Location = new global::System.Drawing.Point(95, 60);
		this.bCancel.Name = "bCancel";
		this.bCancel.Size = new global::System.Drawing.Size(75, 25);
		this.bCancel.TabIndex = 1;
		this.bCancel.Text = "Cancel";
		// 
		// laLoadingData
		// 
		this.laLoadingData.Appearance.Font = new global::System.Drawing.Font("Tahoma", 10F, global::System.Drawing.FontStyle.Bold);
		this.laLoadingData.Location = new global::System.Drawing.Point(84, 22);
		this.laLoadingData.Name = "laLoadingData";
		this.laLoadingData.Size = new global::System.Drawing.Size(96, 16);
		this.laLoadingData.TabIndex = 0;
		this.laLoadingData.Text = "Loading data...";
		// 
		// tcData
		// 
		this.tcData.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.tcData.BorderStylePage = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.tcData.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.tcData.Location = new global::System.Drawing.Point(0, 0);
		this.tcData.LookAndFeel.Style = global::DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
		this.tcData.LookAndFeel.UseDefaultLookAndFeel = false;
		this.tcData.Name = "tcData";
		this.tcData.SelectedTabPage = this.tpTreeView;
		this.tcData.ShowHeaderFocus = global::DevExpress.Utils.DefaultBoolean.False;
		this.tcData.ShowTabHeader = global::DevExpress.Utils.DefaultBoolean.False;
		this.tcData.Size = new global::System.Drawing.Size(668, 289);
		this.tcData.TabIndex = 0;
		this.tcData.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
        this.tpTreeView,
        this.tpTextView,
        this.tpTableView});
		// 
		// tpTreeView
		// 
		this.tpTreeView.Controls.Add(this.tlData);
		this.tpTreeView.Name = "tpTreeView";
		this.tpTreeView.Size = new global::System.Drawing.Size(668, 289);
		this.tpTreeView.Text = "树形查看";
		// 
		// tlData
		// 
		this.tlData.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Tahoma", 10F);
		this.tlData.Appearance.HeaderPanel.Options.UseFont = true;
		this.tlData.Appearance.Row.Font = new global::System.Drawing.Font("Tahoma", 10F);
		this.tlData.Appearance.Row.Options.UseFont = true;
		this.tlData.Columns.AddRange(new global::DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.tlcDocument,
        this.tlcData,
        this.tlcType});
		this.tlData.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.tlData.Location = new global::System.Drawing.Point(0, 0);
		this.tlData.Name = "tlData";
		this.tlData.OptionsBehavior.AllowExpandOnDblClick = false;
		this.tlData.OptionsBehavior.Editable = false;
		this.tlData.OptionsBehavior.ImmediateEditor = false;
		this.tlData.OptionsBehavior.ShowEditorOnMouseUp = true;
		this.tlData.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.TreeButtonEdit});
		this.tlData.Size = new global::System.Drawing.Size(668, 289);
		this.tlData.TabIndex = 0;
		this.tlData.FocusedNodeChanged += new global::DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlData_FocusedNodeChanged);
		// 
		// tlcDocument
		// 
		this.tlcDocument.Caption = "Document";
		this.tlcDocument.FieldName = "Document";
		this.tlcDocument.Name = "tlcDocument";
		this.tlcDocument.OptionsColumn.AllowEdit = false;
		this.tlcDocument.OptionsColumn.ReadOnly = true;
		this.tlcDocument.Visible = true;
		this.tlcDocument.VisibleIndex = 0;
		this.tlcDocument.Width = 170;
		// 
		// tlcData
		// 
		this.tlcData.Caption = "Data";
		this.tlcData.ColumnEdit = this.TreeButtonEdit;
		this.tlcData.FieldName = "Data";
		this.tlcData.Name = "tlcData";
		this.tlcData.OptionsColumn.ReadOnly = true;
		this.tlcData.Visible = true;
		this.tlcData.VisibleIndex = 1;
		this.tlcData.Width = 378;
		// 
		// TreeButtonEdit
		// 
		this.TreeButtonEdit.AutoHeight = false;
		this.TreeButtonEdit.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
        new global::DevExpress.XtraEditors.Controls.EditorButton()});
		this.TreeButtonEdit.Name = "TreeButtonEdit";
		// 
		// tlcType
		// 
		this.tlcType.Caption = "Type";
		this.tlcType.FieldName = "Type";
		this.tlcType.Name = "tlcType";
		this.tlcType.OptionsColumn.AllowEdit = false;
		this.tlcType.OptionsColumn.ReadOnly = true;
		this.tlcType.Visible = true;
		this.tlcType.VisibleIndex = 2;
		this.tlcType.Width = 94;
		// 
		// tpTextView
		// 
		this.tpTextView.Controls.Add(this.edTextView);
		this.tpTextView.Name = "tpTextView";
		this.tpTextView.Size = new global::System.Drawing.Size(668, 289);
		this.tpTextView.Text = "文本查看";
		// 
		// edTextView
		// 
		this.edTextView.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.edTextView.SetAutocompleteEnabled(true);
		this.edTextView.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.edTextView.SetAutoRefresh(true);
		this.edTextView.Location = new global::System.Drawing.Point(0, 0);
		this.edTextView.Margin = new global::System.Windows.Forms.Padding(4);
		this.edTextView.Name = "edTextView";
		this.edTextView.SetReadOnly(true);
		this.edTextView.SetEditorText("");
		this.edTextView.Size = new global::System.Drawing.Size(668, 289);
		this.edTextView.TabIndex = 0;
		// 
		// tpTableView
		// 
		this.tpTableView.Controls.Add(this.edGrid);
		this.tpTableView.Name = "tpTableView";
		this.tpTableView.Size = new global::System.Drawing.Size(668, 289);
		this.tpTableView.Text = "表格查看";
		// 
		// edGrid
		// 
		this.edGrid.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.edGrid.Location = new global::System.Drawing.Point(0, 0);
		this.edGrid.MainView = this.edView;
		this.edGrid.MenuManager = this.barManager;
		this.edGrid.Name = "edGrid";
		this.edGrid.Size = new global::System.Drawing.Size(668, 289);
		this.edGrid.TabIndex = 0;
		this.edGrid.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.edView});
		// 
		// edView
		// 
		this.edView.Appearance.EvenRow.BackColor = global::System.Drawing.Color.LightCyan;
		this.edView.Appearance.EvenRow.BackColor2 = global::System.Drawing.Color.LightCyan;
		this.edView.Appearance.EvenRow.Options.UseBackColor = true;
		this.edView.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Tahoma", 10F);
		this.edView.Appearance.HeaderPanel.Options.UseFont = true;
		this.edView.Appearance.Row.Font = new global::System.Drawing.Font("Tahoma", 10F);
		this.edView.Appearance.Row.Options.UseFont = true;
		this.edView.GridControl = this.edGrid;
		this.edView.Name = "edView";
		this.edView.OptionsBehavior.AllowAddRows = global::DevExpress.Utils.DefaultBoolean.False;
		this.edView.OptionsBehavior.AllowDeleteRows = global::DevExpress.Utils.DefaultBoolean.False;
		this.edView.OptionsBehavior.Editable = false;
		this.edView.OptionsBehavior.ReadOnly = true;
		this.edView.OptionsCustomization.AllowColumnMoving = false;
		this.edView.OptionsCustomization.AllowFilter = false;
		this.edView.OptionsCustomization.AllowGroup = false;
		this.edView.OptionsCustomization.AllowQuickHideColumns = false;
		this.edView.OptionsCustomization.AllowSort = false;
		this.edView.OptionsDetail.ShowDetailTabs = false;
		this.edView.OptionsFilter.AllowColumnMRUFilterList = false;
		this.edView.OptionsFilter.AllowFilterEditor = false;
		this.edView.OptionsFind.AllowFindPanel = false;
		this.edView.OptionsLayout.StoreDataSettings = false;
		this.edView.OptionsLayout.StoreVisualOptions = false;
		this.edView.OptionsMenu.EnableColumnMenu = false;
		this.edView.OptionsMenu.EnableFooterMenu = false;
		this.edView.OptionsMenu.EnableGroupPanelMenu = false;
		this.edView.OptionsView.ColumnAutoWidth = false;
		this.edView.OptionsView.EnableAppearanceEvenRow = true;
		this.edView.OptionsView.ShowGroupPanel = false;
		this.edView.PaintStyleName = "Skin";
		this.edView.FocusedRowChanged += new global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.edView_FocusedRowChanged);
		// 
		// pmTree
		// 
		this.pmTree.LinksPersistInfo.AddRange(new global::DevExpress.XtraBars.LinkPersistInfo[] {
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbCopyCellToClipboard, true),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbExpandAll, true),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbCollapseAll),
        new global::DevExpress.XtraBars.LinkPersistInfo(this.bbExportData, true)});
		this.pmTree.Manager = this.barManager;
		this.pmTree.Name = "pmTree";
		this.pmTree.BeforePopup += new global::System.ComponentModel.CancelEventHandler(this.pmTree_BeforePopup);
		// 
		// DataViewerControl
		// 
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.paDataMain);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Name = "DataViewerControl";
		this.Size = new global::System.Drawing.Size(668, 336);
		((global::System.ComponentModel.ISupportInitialize) (this.barManager)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.ilMenu)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.repositoryItemComboBox1)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.repositoryItemSpinEdit1)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.repositoryItemTextEdit1)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.paDataMain)).EndInit();
		this.paDataMain.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize) (this.paWait)).EndInit();
		this.paWait.ResumeLayout(false);
		this.paWait.PerformLayout();
		((global::System.ComponentModel.ISupportInitialize) (this.tcData)).EndInit();
		this.tcData.ResumeLayout(false);
		this.tpTreeView.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize) (this.tlData)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.TreeButtonEdit)).EndInit();
		this.tpTextView.ResumeLayout(false);
		this.tpTableView.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize) (this.edGrid)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.edView)).EndInit();
		((global::System.ComponentModel.ISupportInitialize) (this.pmTree)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
#pragma warning restore 1591
