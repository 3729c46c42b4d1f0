/*
 * A view editor with two tabs. The Properties tab holds the name, source table, pipeline and
 * collation editors. The Data tab stacks a resizable query panel over a data area. The constructor
 * wraps each designer control in a binding from the supplied factory, and the IWorkspaceOptions
 * getters hand those bindings out to the caller. Reset, ShowMessage and the private panel helpers
 * switch the Data tab between its wait, error and data states. A shared counter stops tab switches
 * made from code from raising QueryRequested, and size events keep the query panel between its
 * minimum height and the space the data area needs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

internal class ViewEditorForm: BaseObjectEditorForm, IWorkspaceOptions, IWidget
{
	/// <summary>
	/// These bindings are created once in the two-argument constructor and only read afterwards,
	/// through the getters.
	/// </summary>
	private readonly ITextBinding _edQuery;
	private readonly ITextBinding _edProjection;
	private readonly ITextBinding _edOrder;
	private readonly IControlBinding _laQueryHint;
	private readonly IColumnView _bRequeryData;
	private readonly IColumnView _bDiscardQuery;
	private readonly ITextBinding _edName;
	private readonly ITextBinding _edSourceTable;
	private readonly ITextBinding _edPipeline;
	private readonly ICollationEditor _CollationEditor;
	private readonly IColumnView _bbRefresh;
	private readonly IColumnView _bbOptions;
	private readonly IColumnView _bbExportData;
	private readonly IColumnView _bbShowCommand;
	private readonly INumericBinding _bbRecLimit;
	private readonly IColumnView _bbNextPage;
	private readonly IColumnView _bCancelLoadingData;
	private readonly IControlBinding _laLoadingData;
	private readonly DataEditorControl _DataEditorControl;

	/// <summary>
	/// QueryRequested fires on a tab change only while this is exactly zero; Activate and
	/// SetViewMode raise it, while Deactivate and SetViewMode's finally block lower it.
	/// </summary>
	private int _tabControlEventsDisabled;

	/// <summary>
	/// Zero, the default, means no stored height; OnShown then keeps the designer height.
	/// </summary>
	private int _queryPanelPreferredHeight;

    private System.ComponentModel.IContainer components;
    private XtraTabPage tpData;
    private BarManager barManager1;
    private BarDockControl barDockControl1;
    private BarDockControl barDockControl2;
    private BarDockControl barDockControl3;
    private BarDockControl barDockControl4;
    private DevExpress.Utils.ImageCollection ilMain;
    private Bar barMain;
    private BarButtonItem bbRefresh;
    private BarButtonItem bbNextPage;
    private BarEditItem bbRecLimit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
    private BarButtonItem bbExportData;
    private BarButtonItem bbOptions;
    private System.Windows.Forms.Panel paQueryData;
    private DevExpress.XtraEditors.SplitterControl spQueryData;
    private System.Windows.Forms.TableLayoutPanel lpQuery;
    private ScriptEditorControl edOrder;
    private ScriptEditorControl edProjection;
    private DevExpress.XtraEditors.LabelControl laQuery;
    private ScriptEditorControl edQuery;
    private DevExpress.XtraEditors.LabelControl laProjection;
    private DevExpress.XtraEditors.LabelControl laOrder;
    private BarButtonItem bbQuery;
    private DevExpress.XtraEditors.PanelControl paProperties;
    public DevExpress.XtraEditors.TextEdit edName;
    public DevExpress.XtraEditors.LabelControl laName;
    private DevExpress.XtraEditors.PanelControl paWait;
    private DevExpress.XtraEditors.SimpleButton bCancelLoadingData;
    private DevExpress.XtraEditors.LabelControl laLoadingData;
    private DevExpress.XtraEditors.PanelControl paData;
    private DevExpress.XtraEditors.PanelControl paDataError;
    private System.Windows.Forms.PictureBox pbDataError;
    private DevExpress.XtraEditors.LabelControl laDataError;
    private DevExpress.XtraEditors.PanelControl paQueryButtons;
    private DevExpress.XtraEditors.SimpleButton bDiscardQuery;
    private DevExpress.XtraEditors.SimpleButton bRequeryData;
    private PopupMenu pmRecentQueries;
    private DevExpress.XtraEditors.DropDownButton bRecentQueries;
    private DevExpress.XtraEditors.LabelControl laQueryHint;
    private DevExpress.XtraEditors.LabelControl laShowDataHint;
    private XtraTabControl tcProperties;
    private XtraTabPage tpCollation;
    public DevExpress.XtraEditors.TextEdit edSourceTable;
    public DevExpress.XtraEditors.LabelControl laSourceTable;
    private XtraTabPage tpPipeline;
    private ScriptEditorControl edPipeline;
    private BarButtonItem bbShowCommand;

	/// <summary>
	/// Both delegates are invoked with ?., so raising them with no subscriber does nothing.
	/// </summary>
	private RecentQueryHandler2 PageRequested;

	private QueryRequestedHandler QueryRequested;

	/// <summary>
	/// Runs only the designer setup, so every binding field and _DataEditorControl stay null.
	/// </summary>
	public ViewEditorForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Both arguments are checked before InitializeComponent runs, and InitializeComponent must run
	/// before any binding is made, because the factory wraps the designer controls it creates.
	/// </summary>
	public ViewEditorForm(IControlBinder viewControlFactory, DataEditorControl dataEditorControl)
	{
		if (viewControlFactory == null)
			throw new ArgumentNullException(nameof(viewControlFactory));

		if (dataEditorControl == null)
			throw new ArgumentNullException(nameof(dataEditorControl));

		_DataEditorControl = dataEditorControl;

		InitializeComponent();

        // The designer selects tpCollation; this makes the Pipeline page the one first shown.
        tcProperties.SelectedTabPage = tpPipeline;

		var CollationEditor = new CollationEditorControl(viewControlFactory)
		{
			Parent = tpCollation,
			Location = new System.Drawing.Point(12, 15)
		};

		// The data editor fills paData beside laShowDataHint and paDataError, and the three take
		// turns through ShowMessage and ShowDataErrorMessage.
		_DataEditorControl.Parent = paData;
		_DataEditorControl.Dock = System.Windows.Forms.DockStyle.Fill;
		// Hidden until ShowMessage reports a load without error.
		_DataEditorControl.Visible = false;

		_edName = viewControlFactory.CreateTextEditBinding(edName, laName);
		_edSourceTable = viewControlFactory.CreateTextEditBinding(edSourceTable, laSourceTable);
		_edPipeline = viewControlFactory.CreateScriptEditorBinding(edPipeline, null);
		_CollationEditor = CollationEditor;

		_bbRefresh = viewControlFactory.CreateBarItemBinding(bbRefresh);
		_bbOptions = viewControlFactory.CreateBarItemBinding(bbOptions);
		_bbExportData = viewControlFactory.CreateBarItemBinding(bbExportData);
		_bbShowCommand = viewControlFactory.CreateBarItemBinding(bbShowCommand);
		_bbRecLimit = viewControlFactory.CreateBarSpinEditBinding(bbRecLimit);
		_bbNextPage = viewControlFactory.CreateBarItemBinding(bbNextPage);
		_bCancelLoadingData = viewControlFactory.CreateSimpleButtonBinding(bCancelLoadingData);
		_laLoadingData = viewControlFactory.CreateControlHostBinding(laLoadingData);
		_bRequeryData = viewControlFactory.CreateSimpleButtonBinding(bRequeryData);
		_bDiscardQuery = viewControlFactory.CreateSimpleButtonBinding(bDiscardQuery);
		_laQueryHint = viewControlFactory.CreateControlHostBinding(laQueryHint);
		_edQuery = viewControlFactory.CreateScriptEditorBinding(edQuery, null);
		_edProjection = viewControlFactory.CreateScriptEditorBinding(edProjection, null);
		_edOrder = viewControlFactory.CreateScriptEditorBinding(edOrder, null);

		// Starting state: query panel shown, error panel hidden, wait panel hidden.
		SetQueryPanelVisible(true);
		ShowDataErrorMessage(string.Empty);
		SetLoadingDataPanelVisible(false);
	}

	#region IWorkspaceOptions Members

	public void Reset()
	{
		ShowDataErrorMessage(string.Empty);
		// Clears any earlier error and swaps the query/data panel for the wait panel until ShowMessage
		// reports the result.
		SetLoadingDataPanelVisible(true);
	}

	public void ShowMessage(string errorMessage)
	{
		laShowDataHint.Visible = false;
		SetLoadingDataPanelVisible(false);

		ShowDataErrorMessage(errorMessage);

		_DataEditorControl.Visible = errorMessage == string.Empty;
	}

	/// <summary>
	/// Rebuilds the popup from scratch, with each entry starting its own group. An empty sequence
	/// leaves the menu empty and disables the Recent Queries button.
	/// </summary>
	public void SetKeywords(IEnumerable<string> queries)
	{
		pmRecentQueries.ClearLinks();
        int Index = 0;
		bool Added = false;
		foreach (var query in queries)
		{
			// Tag holds the position in enumeration order; BarButtonItem_Click casts it back to
			// int and passes it on with PageRequested.
			var TempBarButtonItem = new BarButtonItem(barManager1, query) { Tag = Index++ };
			TempBarButtonItem.ItemClick += BarButtonItem_Click;
			pmRecentQueries.ItemLinks.Add(TempBarButtonItem).BeginGroup = true;
			Added = true;
		}

		bRecentQueries.Enabled = Added;
	}

	/// <summary>
	/// The same collection feeds the autocomplete keywords of all three query editors.
	/// </summary>
	public void SetRecentQueries(ICollection<string> queries)
	{
		edQuery.SetKeywordCollection(queries);
		edProjection.SetKeywordCollection(queries);
		edOrder.SetKeywordCollection(queries);
	}

	#endregion

	protected override void OnShown()
	{
		base.OnShown();
		// A preferred height stored through SetCurrentPage is applied only once loading has completed;
		// zero or less keeps the designer height.
		if (_queryPanelPreferredHeight > 0)
			lpQuery.Height = _queryPanelPreferredHeight;
	}

	public void Activate()
	{
		// Save and Cancel raise and lower the counter that silences tab-change notifications, so
		// each Activate must be matched by one Deactivate; until then tab switches raise no QueryRequested.
		_tabControlEventsDisabled++;
	}

	public void Deactivate()
	{
		// There is no floor at zero: a Deactivate without a matching Activate leaves -1, and
		// tab-change events then stay silenced until another Activate brings the count back to 0.
		_tabControlEventsDisabled--;
	}

	protected override Image GetIconImage()
	{
		return ResourceImages.GetViewIcon();
	}

	protected override int GetHelpTopicId()
	{
		return -1;
	}

	/// <summary>
	/// Exactly one of paQueryData and paWait is visible after either branch.
	/// </summary>
	private void SetLoadingDataPanelVisible(bool visible)
	{
		if (visible)
		{
			paQueryData.Visible = false;
			paWait.Visible = true;
			return;
		}
		paWait.Visible = false;
		paQueryData.Visible = true;
	}

	/// <summary>
	/// The empty case only hides the error panel; showing the data editor again is left to
	/// ShowMessage.
	/// </summary>
	private void ShowDataErrorMessage(string errorMessage)
	{
		if (errorMessage != string.Empty)
		{
			laDataError.Text = errorMessage;
			_DataEditorControl.Visible = false;
			paDataError.Visible = true;
			laShowDataHint.Visible = false;
			return;
		}
		paDataError.Visible = false;
	}

	/// <summary>
	/// The splitter is hidden together with the panel. The toggle state is brought in step with the
	/// visibility, and IsQueryPanelVisible reads it back.
	/// </summary>
	public void SetQueryPanelVisible(bool visible)
	{
		lpQuery.Visible = visible;
		spQueryData.Visible = visible;
		bbQuery.Caption = visible ? "Hide Query Panel" : "Show Query Panel";
		if (bbQuery.Down != visible)
			bbQuery.Down = visible;
	}

	/// <summary>
	/// Setting lpQuery.Height raises lpQuery_SizeChanged, which calls this again; the second pass
	/// finds the height in range and stops. For example, with a client height of 312, the paData
	/// minimum of 100 and a splitter of 4, MaxHeight is 208, so a height of 250 is cut to 208. A
	/// height under 130 is first raised to 130, and that call returns without the upper check.
	/// </summary>
	private void AdjustQueryPanelHeight()
	{
		// A zero or negative client height means no layout to fit yet, so nothing is changed.
		if (paQueryData.ClientSize.Height <= 0)
			return;

		if (lpQuery.Height < lpQuery.MinimumSize.Height)
		{
			lpQuery.Height = lpQuery.MinimumSize.Height;
			return;
		}

		int MaxHeight = paQueryData.ClientSize.Height - paData.MinimumSize.Height - spQueryData.Height;
		if (lpQuery.Height > MaxHeight)
			lpQuery.Height = MaxHeight;
	}

	/// <summary>
	/// Reached for user clicks and for page changes made in code, which is why the counter check is
	/// needed.
	/// </summary>
	private void tcMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
	{
		if (_tabControlEventsDisabled == 0)
			QueryRequested?.Invoke();
	}

	private void bbQuery_ItemClick(object sender, ItemClickEventArgs e)
	{
		SetQueryPanelVisible(bbQuery.Down);
	}

	private void BarButtonItem_Click(object sender, ItemClickEventArgs e)
	{
		// The Tag is always the int index set in SetKeywords, so the unboxing cast matches.
		int Index = (int)e.Item.Tag;
		PageRequested?.Invoke(Index);
	}

	private void ViewEditorForm_SizeChanged(object sender, EventArgs e)
	{
		AdjustQueryPanelHeight();
	}

	private void lpQuery_SizeChanged(object sender, EventArgs e)
	{
		AdjustQueryPanelHeight();
	}

	#region IWorkspaceOptions Members

	/// <summary>
	/// tcMain and tpProperties come from the base class. Any other selected page throws.
	/// </summary>
	public EditMode GetViewMode()
	{
		if (tcMain.SelectedTabPage == tpProperties)
			return EditMode.Properties;
		if (tcMain.SelectedTabPage == tpData)
			return EditMode.Data2;

		throw new ArgumentOutOfRangeException();
	}

	/// <summary>
	/// The Query toggle is shown only in data mode.
	/// </summary>
	public void SetViewMode(EditMode value)
	{
		// The counter stops tcMain_SelectedPageChanged from raising QueryRequested while the page
		// is switched from code; the finally block lowers it again even when an unknown mode
		// throws.
		_tabControlEventsDisabled++;
		try
		{
			switch (value)
			{
				case EditMode.Data2:
					tcMain.SelectedTabPage = tpData;
					break;
				case EditMode.Properties:
					tcMain.SelectedTabPage = tpProperties;
					break;
				default: throw new ArgumentOutOfRangeException(nameof(value));
			}
			// Runs only for a known mode, because the default case throws first.
			bbQuery.Visibility = value == EditMode.Data2 ? BarItemVisibility.Always : BarItemVisibility.Never;
		}
		finally
		{
			_tabControlEventsDisabled--;
		}
	}

	/// <summary>
	/// The getters below return the constructor's bindings, and the pairing is fixed only by these
	/// returns: GetRunButton yields bbRefresh's binding, GetQueryEditor that of edName, and
	/// GetSkipEditor that of edQuery.
	/// </summary>
	public IColumnView GetRunButton()
	{
		return _bbRefresh;
	}

	public IColumnView GetClearButton()
	{
		return _bbOptions;
	}

	public IColumnView GetPreviousPageButton()
	{
		return _bbExportData;
	}

	public IColumnView GetImportButton()
	{
		return _bbShowCommand;
	}

	public ITextBinding GetQueryEditor()
	{
		return _edName;
	}

	public ITextBinding GetProjectionEditor()
	{
		return _edSourceTable;
	}

	public ITextBinding GetSkipEditor()
	{
		return _edQuery;
	}

	public ITextBinding GetHintEditor()
	{
		return _edProjection;
	}

	public ITextBinding GetStatusEditor()
	{
		return _edOrder;
	}

	public IColumnView GetLastPageButton()
	{
		return _bRequeryData;
	}

	public IColumnView GetExportButton()
	{
		return _bDiscardQuery;
	}

	public IColumnView GetNextPageButton()
	{
		return _bCancelLoadingData;
	}

	public IControlBinding GetCountBinding()
	{
		return _laQueryHint;
	}

	public ITextBinding GetSortEditor()
	{
		return _edPipeline;
	}

	public ICollationEditor GetCollationEditor()
	{
		return _CollationEditor;
	}

	/// <summary>
	/// Reads the current query panel height; the setter only stores a preferred height applied in
	/// OnShown.
	/// </summary>
	public int GetCurrentPage()
	{
		return lpQuery.Height;
	}

	/// <summary>
	/// The value is not checked here; once it is applied in OnShown, AdjustQueryPanelHeight limits
	/// it on the next size change.
	/// </summary>
	public void SetCurrentPage(int value)
	{
		_queryPanelPreferredHeight = value;
	}

	public bool IsQueryPanelVisible()
	{
		return bbQuery.Down;
	}

	/// <summary>
	/// These four methods wrap delegate combine and remove, so adding the same handler twice makes
	/// it run twice.
	/// </summary>
	public void AddPageRequested(RecentQueryHandler2 handler)
	{
		PageRequested += handler;
	}

	public void RemovePageRequested(RecentQueryHandler2 handler)
	{
		PageRequested -= handler;
	}

	public void AddQueryRequested(QueryRequestedHandler handler)
	{
		QueryRequested += handler;
	}

	public void RemoveQueryRequested(QueryRequestedHandler handler)
	{
		QueryRequested -= handler;
	}

	public IControlBinding GetPageNumberBinding()
	{
		return _laLoadingData;
	}

	public INumericBinding GetPageSizeBinding()
	{
		return _bbRecLimit;
	}

	public IColumnView GetFirstPageButton()
	{
		return _bbNextPage;
	}

	/// <summary>
	/// Hands out the same DataEditorControl passed to the constructor, typed as IBatchWriter.
	/// </summary>
	public IBatchWriter GetDataEditor()
	{
		return _DataEditorControl;
	}
	#endregion

	/// <summary>
	/// Exposes this form's single bar manager to the base class.
	/// </summary>
	protected override BarManager[] GetBarManagers()
	{
		// A new array is built on every call.
		return new[] { barManager1 };
	}

    /// <summary>
    /// Owned components are released only on an explicit dispose; the base class handles the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It wires four events: tcMain page change, bbQuery click, lpQuery resize and
    /// form resize. It sets the query panel minimum to 130 and the paData minimum to 100, which
    /// AdjustQueryPanelHeight relies on. The record limit spin box runs from 1 to 10,000,000 in
    /// steps of 100.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewEditorForm));
        this.tpData = new DevExpress.XtraTab.XtraTabPage();
        this.paQueryData = new System.Windows.Forms.Panel();
        this.paData = new DevExpress.XtraEditors.PanelControl();
        this.laShowDataHint = new DevExpress.XtraEditors.LabelControl();
        this.paDataError = new DevExpress.XtraEditors.PanelControl();
        this.pbDataError = new System.Windows.Forms.PictureBox();
        this.laDataError = new DevExpress.XtraEditors.LabelControl();
        this.spQueryData = new DevExpress.XtraEditors.SplitterControl();
        this.lpQuery = new System.Windows.Forms.TableLayoutPanel();
        this.edOrder = new ScriptEditorControl();
        this.edProjection = new ScriptEditorControl();
        this.laQuery = new DevExpress.XtraEditors.LabelControl();
        this.edQuery = new ScriptEditorControl();
        this.laProjection = new DevExpress.XtraEditors.LabelControl();
        this.laOrder = new DevExpress.XtraEditors.LabelControl();
        this.paQueryButtons = new DevExpress.XtraEditors.PanelControl();
        this.laQueryHint = new DevExpress.XtraEditors.LabelControl();
        this.bRecentQueries = new DevExpress.XtraEditors.DropDownButton();
        this.pmRecentQueries = new DevExpress.XtraBars.PopupMenu();
        this.barManager1 = new DevExpress.XtraBars.BarManager();
        this.barMain = new DevExpress.XtraBars.Bar();
        this.bbRecLimit = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        this.bbNextPage = new DevExpress.XtraBars.BarButtonItem();
        this.bbQuery = new DevExpress.XtraBars.BarButtonItem();
        this.bbRefresh = new DevExpress.XtraBars.BarButtonItem();
        this.bbExportData = new DevExpress.XtraBars.BarButtonItem();
        this.bbOptions = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
        this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
        this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
        this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
        this.ilMain = new DevExpress.Utils.ImageCollection();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.bDiscardQuery = new DevExpress.XtraEditors.SimpleButton();
        this.bRequeryData = new DevExpress.XtraEditors.SimpleButton();
        this.paWait = new DevExpress.XtraEditors.PanelControl();
        this.bCancelLoadingData = new DevExpress.XtraEditors.SimpleButton();
        this.laLoadingData = new DevExpress.XtraEditors.LabelControl();
        this.paProperties = new DevExpress.XtraEditors.PanelControl();
        this.edSourceTable = new DevExpress.XtraEditors.TextEdit();
        this.laSourceTable = new DevExpress.XtraEditors.LabelControl();
        this.tcProperties = new DevExpress.XtraTab.XtraTabControl();
        this.tpCollation = new DevExpress.XtraTab.XtraTabPage();
        this.tpPipeline = new DevExpress.XtraTab.XtraTabPage();
        this.edPipeline = new ScriptEditorControl();
        this.edName = new DevExpress.XtraEditors.TextEdit();
        this.laName = new DevExpress.XtraEditors.LabelControl();
        this.bbShowCommand = new DevExpress.XtraBars.BarButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
        this.tcMain.SuspendLayout();
        this.tpProperties.SuspendLayout();
        this.tpData.SuspendLayout();
        this.paQueryData.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paData)).BeginInit();
        this.paData.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paDataError)).BeginInit();
        this.paDataError.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbDataError)).BeginInit();
        this.lpQuery.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paQueryButtons)).BeginInit();
        this.paQueryButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pmRecentQueries)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paWait)).BeginInit();
        this.paWait.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paProperties)).BeginInit();
        this.paProperties.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edSourceTable.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tcProperties)).BeginInit();
        this.tcProperties.SuspendLayout();
        this.tpPipeline.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // tcMain
        // 
        this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
        this.tcMain.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tcMain.Appearance.Options.UseFont = true;
        this.tcMain.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tcMain.AppearancePage.Header.Options.UseFont = true;
        this.tcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tcMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcMain.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
        this.tcMain.Location = new System.Drawing.Point(0, 26);
        this.tcMain.LookAndFeel.SkinName = "Black";
        this.tcMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.tcMain.PaintStyleName = "WindowsXP";
        this.tcMain.SelectedTabPage = this.tpProperties;
        this.tcMain.Size = new System.Drawing.Size(821, 558);
        this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tpData});
        this.tcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcMain_SelectedPageChanged);
        this.tcMain.Controls.SetChildIndex(this.tpProperties, 0);
        this.tcMain.Controls.SetChildIndex(this.tpData, 0);
        // 
        // tpProperties
        // 
        this.tpProperties.Controls.Add(this.paProperties);
        this.tpProperties.Size = new System.Drawing.Size(813, 527);
        // 
        // tpData
        // 
        this.tpData.Controls.Add(this.paQueryData);
        this.tpData.Controls.Add(this.paWait);
        this.tpData.Name = "tpData";
        this.tpData.Size = new System.Drawing.Size(453, 312);
        this.tpData.Text = "Data";
        // 
        // paQueryData
        // 
        this.paQueryData.BackColor = System.Drawing.SystemColors.Control;
        this.paQueryData.Controls.Add(this.paData);
        this.paQueryData.Controls.Add(this.spQueryData);
        this.paQueryData.Controls.Add(this.lpQuery);
        this.paQueryData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paQueryData.Location = new System.Drawing.Point(0, 0);
        this.paQueryData.Name = "paQueryData";
        this.paQueryData.Size = new System.Drawing.Size(453, 312);
        this.paQueryData.TabIndex = 14;
        // 
        // paData
        // 
        this.paData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paData.Controls.Add(this.laShowDataHint);
        this.paData.Controls.Add(this.paDataError);
        this.paData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paData.Location = new System.Drawing.Point(0, 134);
        this.paData.MinimumSize = new System.Drawing.Size(0, 100);
        this.paData.Name = "paData";
        this.paData.Size = new System.Drawing.Size(453, 178);
        this.paData.TabIndex = 5;
        // 
        // laShowDataHint
        // 
        this.laShowDataHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laShowDataHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laShowDataHint.Location = new System.Drawing.Point(21, 21);
        this.laShowDataHint.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.laShowDataHint.Name = "laShowDataHint";
        this.laShowDataHint.Size = new System.Drawing.Size(451, 17);
        this.laShowDataHint.TabIndex = 15;
        this.laShowDataHint.Text = "Click Refresh or Requery Data button to retrieve documents";
        // 
        // paDataError
        // 
        this.paDataError.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paDataError.Controls.Add(this.pbDataError);
        this.paDataError.Controls.Add(this.laDataError);
        this.paDataError.Location = new System.Drawing.Point(20, 6);
        this.paDataError.Name = "paDataError";
        this.paDataError.Size = new System.Drawing.Size(398, 128);
        this.paDataError.TabIndex = 10;
        // 
        // pbDataError
        // 
        this.pbDataError.Image = ImageResources2.GetErrorIcon();
        this.pbDataError.Location = new System.Drawing.Point(15, 15);
        this.pbDataError.Name = "pbDataError";
        this.pbDataError.Size = new System.Drawing.Size(32, 32);
        this.pbDataError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbDataError.TabIndex = 8;
        this.pbDataError.TabStop = false;
        // 
        // laDataError
        // 
        this.laDataError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.laDataError.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDataError.Appearance.ForeColor = System.Drawing.Color.Red;
        this.laDataError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laDataError.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
        this.laDataError.Location = new System.Drawing.Point(53, 15);
        this.laDataError.Name = "laDataError";
        this.laDataError.Size = new System.Drawing.Size(340, 32);
        this.laDataError.TabIndex = 7;
        this.laDataError.Text = "Error\r\nerro2\r\n";
        // 
        // spQueryData
        // 
        this.spQueryData.Cursor = System.Windows.Forms.Cursors.HSplit;
        this.spQueryData.Dock = System.Windows.Forms.DockStyle.Top;
        this.spQueryData.Location = new System.Drawing.Point(0, 130);
        this.spQueryData.Name = "spQueryData";
        this.spQueryData.Size = new System.Drawing.Size(453, 4);
        this.spQueryData.TabIndex = 2;
        this.spQueryData.TabStop = false;
        // 
        // lpQuery
        // 
        this.lpQuery.AutoScroll = true;
        this.lpQuery.AutoScrollMinSize = new System.Drawing.Size(100, 0);
        this.lpQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.lpQuery.BackColor = System.Drawing.SystemColors.Control;
        this.lpQuery.ColumnCount = 2;
        this.lpQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.lpQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.lpQuery.Controls.Add(this.edOrder, 1, 2);
        this.lpQuery.Controls.Add(this.edProjection, 1, 1);
        this.lpQuery.Controls.Add(this.laQuery, 0, 0);
        this.lpQuery.Controls.Add(this.edQuery, 1, 0);
        this.lpQuery.Controls.Add(this.laProjection, 0, 1);
        this.lpQuery.Controls.Add(this.laOrder, 0, 2);
        this.lpQuery.Controls.Add(this.paQueryButtons, 1, 3);
        this.lpQuery.Dock = System.Windows.Forms.DockStyle.Top;
        this.lpQuery.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
        this.lpQuery.Location = new System.Drawing.Point(0, 0);
        this.lpQuery.MinimumSize = new System.Drawing.Size(0, 130);
        this.lpQuery.Name = "lpQuery";
        this.lpQuery.RowCount = 4;
        this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
        this.lpQuery.Size = new System.Drawing.Size(453, 130);
        this.lpQuery.TabIndex = 1;
        this.lpQuery.SizeChanged += new System.EventHandler(this.lpQuery_SizeChanged);
        // 
        // edOrder
        // 
        this.edOrder.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edOrder.SetAutocompleteEnabled(true);
        this.edOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edOrder.SetAutoRefresh(false);
        this.edOrder.Location = new System.Drawing.Point(105, 67);
        this.edOrder.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        this.edOrder.Name = "edOrder";
        this.edOrder.SetReadOnly(false);
        this.edOrder.SetEditorText("");
        this.edOrder.Size = new System.Drawing.Size(343, 24);
        this.edOrder.TabIndex = 14;
        // 
        // edProjection
        // 
        this.edProjection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edProjection.SetAutocompleteEnabled(true);
        this.edProjection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edProjection.SetAutoRefresh(false);
        this.edProjection.Location = new System.Drawing.Point(105, 36);
        this.edProjection.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        this.edProjection.Name = "edProjection";
        this.edProjection.SetReadOnly(false);
        this.edProjection.SetEditorText("");
        this.edProjection.Size = new System.Drawing.Size(343, 24);
        this.edProjection.TabIndex = 13;
        // 
        // laQuery
        // 
        this.laQuery.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laQuery.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laQuery.Location = new System.Drawing.Point(12, 5);
        this.laQuery.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.laQuery.Name = "laQuery";
        this.laQuery.Size = new System.Drawing.Size(68, 17);
        this.laQuery.TabIndex = 9;
        this.laQuery.Text = "Query";
        // 
        // edQuery
        // 
        this.edQuery.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edQuery.SetAutocompleteEnabled(true);
        this.edQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edQuery.SetAutoRefresh(false);
        this.edQuery.Location = new System.Drawing.Point(105, 5);
        this.edQuery.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
        this.edQuery.Name = "edQuery";
        this.edQuery.SetReadOnly(false);
        this.edQuery.SetEditorText("");
        this.edQuery.Size = new System.Drawing.Size(343, 24);
        this.edQuery.TabIndex = 10;
        // 
        // laProjection
        // 
        this.laProjection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laProjection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laProjection.Location = new System.Drawing.Point(12, 36);
        this.laProjection.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.laProjection.Name = "laProjection";
        this.laProjection.Size = new System.Drawing.Size(68, 17);
        this.laProjection.TabIndex = 11;
        this.laProjection.Text = "Projection";
        // 
        // laOrder
        // 
        this.laOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laOrder.Location = new System.Drawing.Point(12, 67);
        this.laOrder.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.laOrder.Name = "laOrder";
        this.laOrder.Size = new System.Drawing.Size(68, 17);
        this.laOrder.TabIndex = 12;
        this.laOrder.Text = "Order";
        // 
        // paQueryButtons
        // 
        this.paQueryButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paQueryButtons.Controls.Add(this.laQueryHint);
        this.paQueryButtons.Controls.Add(this.bRecentQueries);
        this.paQueryButtons.Controls.Add(this.bDiscardQuery);
        this.paQueryButtons.Controls.Add(this.bRequeryData);
        this.paQueryButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paQueryButtons.Location = new System.Drawing.Point(105, 98);
        this.paQueryButtons.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
        this.paQueryButtons.Name = "paQueryButtons";
        this.paQueryButtons.Size = new System.Drawing.Size(345, 29);
        this.paQueryButtons.TabIndex = 16;
        // 
        // laQueryHint
        // 
        this.laQueryHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laQueryHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laQueryHint.Location = new System.Drawing.Point(396, 0);
        this.laQueryHint.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.laQueryHint.Name = "laQueryHint";
        this.laQueryHint.Size = new System.Drawing.Size(208, 25);
        this.laQueryHint.TabIndex = 20;
        this.laQueryHint.Text = "To apply query click Requery Data";
        // 
        // bRecentQueries
        // 
        this.bRecentQueries.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bRecentQueries.Appearance.Options.UseFont = true;
        this.bRecentQueries.DropDownControl = this.pmRecentQueries;
        this.bRecentQueries.Location = new System.Drawing.Point(246, 0);
        this.bRecentQueries.MenuManager = this.barManager1;
        this.bRecentQueries.Name = "bRecentQueries";
        this.bRecentQueries.Size = new System.Drawing.Size(135, 25);
        this.bRecentQueries.TabIndex = 19;
        this.bRecentQueries.Text = "Recent Queries";
        // 
        // pmRecentQueries
        // 
        this.pmRecentQueries.Manager = this.barManager1;
        this.pmRecentQueries.Name = "pmRecentQueries";
        // 
        // barManager1
        // 
        this.barManager1.AllowCustomization = false;
        this.barManager1.AllowQuickCustomization = false;
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.barMain});
        this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
        new DevExpress.XtraBars.BarManagerCategory("Main", new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9")),
        new DevExpress.XtraBars.BarManagerCategory("Data", new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3"))});
        this.barManager1.DockControls.Add(this.barDockControl1);
        this.barManager1.DockControls.Add(this.barDockControl2);
        this.barManager1.DockControls.Add(this.barDockControl3);
        this.barManager1.DockControls.Add(this.barDockControl4);
        this.barManager1.Form = this;
        this.barManager1.Images = this.ilMain;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.bbRefresh,
        this.bbNextPage,
        this.bbRecLimit,
        this.bbExportData,
        this.bbOptions,
        this.bbQuery,
        this.bbShowCommand});
        this.barManager1.MaxItemId = 21;
        this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemTextEdit1,
        this.repositoryItemSpinEdit1});
        // 
        // barMain
        // 
        this.barMain.BarName = "Main";
        this.barMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.barMain.DockCol = 0;
        this.barMain.DockRow = 0;
        this.barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.bbRecLimit, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbNextPage),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbQuery),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbRefresh),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbExportData, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbShowCommand, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.bbOptions, true)});
        this.barMain.OptionsBar.AllowQuickCustomization = false;
        this.barMain.OptionsBar.DisableClose = true;
        this.barMain.OptionsBar.DisableCustomization = true;
        this.barMain.OptionsBar.DrawDragBorder = false;
        this.barMain.OptionsBar.UseWholeRow = true;
        this.barMain.Text = "Main";
        // 
        // bbRecLimit
        // 
        this.bbRecLimit.Caption = "Limit";
        this.bbRecLimit.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
        this.bbRecLimit.Edit = this.repositoryItemSpinEdit1;
        this.bbRecLimit.Id = 11;
        this.bbRecLimit.Name = "bbRecLimit";
        this.bbRecLimit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        this.bbRecLimit.Width = 77;
        // 
        // repositoryItemSpinEdit1
        // 
        this.repositoryItemSpinEdit1.AutoHeight = false;
        this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repositoryItemSpinEdit1.Increment = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.repositoryItemSpinEdit1.IsFloatValue = false;
        this.repositoryItemSpinEdit1.Mask.EditMask = "D";
        this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
        10000000,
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
        // bbNextPage
        // 
        this.bbNextPage.Caption = "Next Page";
        this.bbNextPage.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
        this.bbNextPage.Id = 10;
        this.bbNextPage.ImageIndex = 10;
        this.bbNextPage.Name = "bbNextPage";
        // 
        // bbQuery
        // 
        this.bbQuery.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        this.bbQuery.Caption = "Query";
        this.bbQuery.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
        this.bbQuery.Id = 16;
        this.bbQuery.ImageIndex = 14;
        this.bbQuery.Name = "bbQuery";
        this.bbQuery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbQuery_ItemClick);
        // 
        // bbRefresh
        // 
        this.bbRefresh.Caption = "Reload data";
        this.bbRefresh.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
        this.bbRefresh.Hint = "Refresh data";
        this.bbRefresh.Id = 3;
        this.bbRefresh.ImageIndex = 4;
        this.bbRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
        this.bbRefresh.Name = "bbRefresh";
        // 
        // bbExportData
        // 
        this.bbExportData.Caption = "Export Data";
        this.bbExportData.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
        this.bbExportData.Id = 12;
        this.bbExportData.ImageIndex = 7;
        this.bbExportData.Name = "bbExportData";
        // 
        // bbOptions
        // 
        this.bbOptions.Caption = "Show Options";
        this.bbOptions.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
        this.bbOptions.Id = 13;
        this.bbOptions.ImageIndex = 11;
        this.bbOptions.Name = "bbOptions";
        // 
        // barDockControl1
        // 
        this.barDockControl1.CausesValidation = false;
        this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControl1.Location = new System.Drawing.Point(0, 0);
        this.barDockControl1.Size = new System.Drawing.Size(821, 26);
        // 
        // barDockControl2
        // 
        this.barDockControl2.CausesValidation = false;
        this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControl2.Location = new System.Drawing.Point(0, 584);
        this.barDockControl2.Size = new System.Drawing.Size(821, 0);
        // 
        // barDockControl3
        // 
        this.barDockControl3.CausesValidation = false;
        this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControl3.Location = new System.Drawing.Point(0, 26);
        this.barDockControl3.Size = new System.Drawing.Size(0, 558);
        // 
        // barDockControl4
        // 
        this.barDockControl4.CausesValidation = false;
        this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControl4.Location = new System.Drawing.Point(821, 26);
        this.barDockControl4.Size = new System.Drawing.Size(0, 558);
        // 
        // ilMain
        // 
        this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ilMain.Images.SetKeyName(0, "table_index.png");
        this.ilMain.Images.SetKeyName(1, "table_index_delete.png");
        this.ilMain.Images.SetKeyName(2, "table_index_edit.png");
        this.ilMain.Images.SetKeyName(3, "table_index_add.png");
        this.ilMain.Images.SetKeyName(4, "arrow_refresh.png");
        this.ilMain.Images.SetKeyName(5, "table_save.png");
        this.ilMain.Images.SetKeyName(6, "table_index_duplicate.png");
        this.ilMain.Images.SetKeyName(7, "export_table_data.png");
        this.ilMain.Images.SetKeyName(8, "ApplyChanges.png");
        this.ilMain.Images.SetKeyName(9, "CancelChanges.png");
        this.ilMain.Images.SetKeyName(10, "NextDataPage.png");
        this.ilMain.Images.SetKeyName(11, "options2.png");
        this.ilMain.Images.SetKeyName(12, "CopyTable.png");
        this.ilMain.Images.SetKeyName(13, "duplicatetable.png");
        this.ilMain.Images.SetKeyName(14, "filter.png");
        this.ilMain.Images.SetKeyName(15, "CancelChanges.png");
        this.ilMain.Images.SetKeyName(16, "Execute.png");
        this.ilMain.Images.SetKeyName(17, "import_file.png");
        this.ilMain.Images.SetKeyName(18, "ShowCommand.png");
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryItemTextEdit1.AutoHeight = false;
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // bDiscardQuery
        // 
        this.bDiscardQuery.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bDiscardQuery.Appearance.Options.UseFont = true;
        this.bDiscardQuery.ImageIndex = 15;
        this.bDiscardQuery.ImageList = this.ilMain;
        this.bDiscardQuery.Location = new System.Drawing.Point(123, 0);
        this.bDiscardQuery.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.bDiscardQuery.Name = "bDiscardQuery";
        this.bDiscardQuery.Size = new System.Drawing.Size(115, 25);
        this.bDiscardQuery.TabIndex = 17;
        this.bDiscardQuery.Text = "Discard Query";
        this.bDiscardQuery.ToolTip = "Discard query and load documents of the collection";
        // 
        // bRequeryData
        // 
        this.bRequeryData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bRequeryData.Appearance.Options.UseFont = true;
        this.bRequeryData.ImageIndex = 16;
        this.bRequeryData.ImageList = this.ilMain;
        this.bRequeryData.Location = new System.Drawing.Point(0, 0);
        this.bRequeryData.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.bRequeryData.Name = "bRequeryData";
        this.bRequeryData.Size = new System.Drawing.Size(115, 25);
        this.bRequeryData.TabIndex = 16;
        this.bRequeryData.Text = "Requery Data";
        this.bRequeryData.ToolTip = "Requery documents using query parameters";
        // 
        // paWait
        // 
        this.paWait.Controls.Add(this.bCancelLoadingData);
        this.paWait.Controls.Add(this.laLoadingData);
        this.paWait.Location = new System.Drawing.Point(20, 20);
        this.paWait.Name = "paWait";
        this.paWait.Size = new System.Drawing.Size(398, 85);
        this.paWait.TabIndex = 15;
        // 
        // bCancelLoadingData
        // 
        this.bCancelLoadingData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancelLoadingData.Appearance.Options.UseFont = true;
        this.bCancelLoadingData.Location = new System.Drawing.Point(162, 43);
        this.bCancelLoadingData.Name = "bCancelLoadingData";
        this.bCancelLoadingData.Size = new System.Drawing.Size(75, 25);
        this.bCancelLoadingData.TabIndex = 19;
        this.bCancelLoadingData.Text = "Cancel";
        // 
        // laLoadingData
        // 
        this.laLoadingData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.laLoadingData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        this.laLoadingData.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.laLoadingData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.laLoadingData.Location = new System.Drawing.Point(5, 17);
        this.laLoadingData.Name = "laLoadingData";
        this.laLoadingData.Size = new System.Drawing.Size(388, 16);
        this.laLoadingData.TabIndex = 18;
        this.laLoadingData.Text = "Loading data...";
        // 
        // paProperties
        // 
        this.paProperties.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.paProperties.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
        this.paProperties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paProperties.Appearance.Options.UseBackColor = true;
        this.paProperties.Appearance.Options.UseFont = true;
        this.paProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paProperties.Controls.Add(this.edSourceTable);
        this.paProperties.Controls.Add(this.laSourceTable);
        this.paProperties.Controls.Add(this.tcProperties);
        this.paProperties.Controls.Add(this.edName);
        this.paProperties.Controls.Add(this.laName);
        this.paProperties.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paProperties.Location = new System.Drawing.Point(0, 0);
        this.paProperties.Name = "paProperties";
        this.paProperties.Size = new System.Drawing.Size(813, 527);
        this.paProperties.TabIndex = 4;
        // 
        // edSourceTable
        // 
        this.edSourceTable.Location = new System.Drawing.Point(111, 40);
        this.edSourceTable.Name = "edSourceTable";
        this.edSourceTable.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edSourceTable.Properties.Appearance.Options.UseFont = true;
        this.edSourceTable.Size = new System.Drawing.Size(359, 25);
        this.edSourceTable.TabIndex = 3;
        // 
        // laSourceTable
        // 
        this.laSourceTable.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laSourceTable.Location = new System.Drawing.Point(12, 44);
        this.laSourceTable.Name = "laSourceTable";
        this.laSourceTable.Size = new System.Drawing.Size(72, 16);
        this.laSourceTable.TabIndex = 2;
        this.laSourceTable.Text = "Source table";
        // 
        // tcProperties
        // 
        this.tcProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tcProperties.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.tcProperties.Appearance.Options.UseBackColor = true;
        this.tcProperties.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tcProperties.AppearancePage.Header.Options.UseFont = true;
        this.tcProperties.Location = new System.Drawing.Point(12, 79);
        this.tcProperties.Name = "tcProperties";
        this.tcProperties.PaintStyleName = "WindowsXP";
        this.tcProperties.SelectedTabPage = this.tpCollation;
        this.tcProperties.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        this.tcProperties.Size = new System.Drawing.Size(787, 435);
        this.tcProperties.TabIndex = 4;
        this.tcProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tpPipeline,
        this.tpCollation});
        // 
        // tpCollation
        // 
        this.tpCollation.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
        this.tpCollation.Appearance.PageClient.Options.UseBackColor = true;
        this.tpCollation.Name = "tpCollation";
        this.tpCollation.Size = new System.Drawing.Size(779, 404);
        this.tpCollation.Text = "Collation";
        // 
        // tpPipeline
        // 
        this.tpPipeline.Controls.Add(this.edPipeline);
        this.tpPipeline.Name = "tpPipeline";
        this.tpPipeline.Size = new System.Drawing.Size(779, 404);
        this.tpPipeline.Text = "Pipeline";
        // 
        // edPipeline
        // 
        this.edPipeline.Dock = System.Windows.Forms.DockStyle.Fill;
        this.edPipeline.SetAutocompleteEnabled(true);
        this.edPipeline.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.edPipeline.SetAutoRefresh(true);
        this.edPipeline.Location = new System.Drawing.Point(0, 0);
        this.edPipeline.Margin = new System.Windows.Forms.Padding(4);
        this.edPipeline.Name = "edPipeline";
        this.edPipeline.SetReadOnly(false);
        this.edPipeline.SetEditorText("");
        this.edPipeline.Size = new System.Drawing.Size(779, 404);
        this.edPipeline.TabIndex = 23;
        // 
        // edName
        // 
        this.edName.Location = new System.Drawing.Point(111, 9);
        this.edName.Name = "edName";
        this.edName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edName.Properties.Appearance.Options.UseFont = true;
        this.edName.Size = new System.Drawing.Size(359, 25);
        this.edName.TabIndex = 1;
        // 
        // laName
        // 
        this.laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laName.Location = new System.Drawing.Point(12, 13);
        this.laName.Name = "laName";
        this.laName.Size = new System.Drawing.Size(64, 16);
        this.laName.TabIndex = 0;
        this.laName.Text = "View name";
        // 
        // bbShowCommand
        // 
        this.bbShowCommand.Caption = "Show Command";
        this.bbShowCommand.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
        this.bbShowCommand.Id = 20;
        this.bbShowCommand.ImageIndex = 18;
        this.bbShowCommand.Name = "bbShowCommand";
        // 
        // ViewEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.barDockControl3);
        this.Controls.Add(this.barDockControl4);
        this.Controls.Add(this.barDockControl2);
        this.Controls.Add(this.barDockControl1);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "ViewEditorForm";
        this.Size = new System.Drawing.Size(821, 584);
        this.SizeChanged += new System.EventHandler(this.ViewEditorForm_SizeChanged);
        this.Controls.SetChildIndex(this.barDockControl1, 0);
        this.Controls.SetChildIndex(this.barDockControl2, 0);
        this.Controls.SetChildIndex(this.barDockControl4, 0);
        this.Controls.SetChildIndex(this.barDockControl3, 0);
        this.Controls.SetChildIndex(this.tcMain, 0);
        ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
        this.tcMain.ResumeLayout(false);
        this.tpProperties.ResumeLayout(false);
        this.tpData.ResumeLayout(false);
        this.paQueryData.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paData)).EndInit();
        this.paData.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paDataError)).EndInit();
        this.paDataError.ResumeLayout(false);
        this.paDataError.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbDataError)).EndInit();
        this.lpQuery.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paQueryButtons)).EndInit();
        this.paQueryButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pmRecentQueries)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paWait)).EndInit();
        this.paWait.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paProperties)).EndInit();
        this.paProperties.ResumeLayout(false);
        this.paProperties.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edSourceTable.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tcProperties)).EndInit();
        this.tcProperties.ResumeLayout(false);
        this.tpPipeline.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
