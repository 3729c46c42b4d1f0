/*
 * A WinForms child form that lists operations in a DevExpress tree list, with a filter panel above
 * the list and four labelled detail editors below it. The second constructor wraps designer
 * controls in bindings from an IControlBinder, and outside code reaches them through the
 * IDocumentSet getters. RefreshOperations merges each new snapshot into the existing nodes by
 * operation id, stamps every node it touches with a version number, and deletes nodes left on an
 * older version. The counter mIgnoreChanges holds back the focus-changed callback while the form
 * reloads nodes or moves focus itself. Recent-filter menu items report their position through
 * OnCopyRecentFilter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

internal class OperationMonitorForm : BaseChildForm, IDocumentSet, IWidget
{
    private readonly IColumnView _bRefresh;
    private readonly IColumnView _bKillOperation;
    private readonly ITextBinding _edMessage;
    private readonly ITextBinding _edDocument;
    private readonly ITextBinding _edLocks;
    private readonly ITextBinding _edLockStats;
    private readonly ICheckBinding _edShowOwnOnly;
    private readonly ICheckBinding _edShowActiveOnly;
    private readonly ITextBinding _edFilter;
    private readonly IColumnView _bApplyFilter;
    private readonly IColumnView _bDiscardFilter;
    private readonly IColumnView _bOptions;

    /// <summary>
    /// Raised only when the focused node changes while mIgnoreChanges is zero, so reloads and
    /// SetFocusedOperationId never trigger it; subscribers are added through AddFocusedNodeChanged.
    /// </summary>
    private FocusedNodeChangedHandler OnSelectedChanged;
    private RecentFilterSelectedHandler OnCopyRecentFilter;

    /// <summary>
    /// Counter rather than flag, so nested suppressions stack; the callback resumes only after
    /// every increment has been undone.
    /// </summary>
    private int mIgnoreChanges;
    /// <summary>
    /// Bumped once per refresh; a node whose tag index is below this value was not in the latest
    /// snapshot.
    /// </summary>
    private int mCurrentVersion;

    private IContainer components;
    private PanelControl paMain;
    private BarManager barManager;
    private Bar barTools;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private PopupMenu pmOperations;
    private DevExpress.Utils.ImageCollection ilMain;
    private BarButtonItem bbRefresh;
    private BarButtonItem bbKillOperation;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    protected SplitContainerControl sccMain;
    private LabelControl labelControl1;
    private ScriptEditorControl edLockStats;
    private ScriptEditorControl edLocks;
    private ScriptEditorControl edDocument;
    private ScriptEditorControl edMessage;
    private BarButtonItem bbShowFilter;
    private PanelControl paFilter;
    private SplitterControl spFilter;
    private CheckEdit edShowOwnOnly;
    private PanelControl paTree;
    private PanelControl paTreePanel;
    private TreeList tlOperations;
    private TreeListColumn tlOperationId;
    private TreeListColumn tlDesc;
    private TreeListColumn tlThreadId;
    private TreeListColumn tlConnectionId;
    private TreeListColumn tlActive;
    private TreeListColumn tlDuration;
    private TreeListColumn tlOperationType;
    private TreeListColumn tlNamespace;
    private TreeListColumn tlClient;
    private TreeListColumn tlAppName;
    private TreeListColumn tlProgress;
    private CheckEdit edShowActiveOnly;
    private LabelControl laFilter;
    private ScriptEditorControl edFilter;
    private LabelControl laFilterHint;
    private DropDownButton bRecentFilters;
    private SimpleButton bDiscardFilter;
    private SimpleButton bApplyFilter;
    private PopupMenu pmRecentFilters;
    private BarButtonItem bbOptions;
    private TableLayoutPanel paDetails;
    private LabelControl laLocks;
    private LabelControl laDocument;
    private LabelControl laMessage;

    public OperationMonitorForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs the parameterless constructor first, so the designer controls exist before they are
    /// wrapped in bindings; the filter panel then starts visible.
    /// </summary>
    public OperationMonitorForm(IControlBinder viewForm) : this()
    {
        _bRefresh = viewForm.CreateBarButtonItemBinding(bbRefresh);
        _bKillOperation = viewForm.CreateBarButtonItemBinding(bbKillOperation);
        _edMessage = viewForm.CreateScriptEditorBinding(edMessage, null);
        _edDocument = viewForm.CreateScriptEditorBinding(edDocument, null);
        _edLocks = viewForm.CreateScriptEditorBinding(edLocks, null);
        _edLockStats = viewForm.CreateScriptEditorBinding(edLockStats, null);
        _edShowOwnOnly = viewForm.CreateCheckEditBinding(edShowOwnOnly, null);
        _edShowActiveOnly = viewForm.CreateCheckEditBinding(edShowActiveOnly, null);
        _edFilter = viewForm.CreateScriptEditorBinding(edFilter, null);
        _bApplyFilter = viewForm.CreateButtonBinding(bApplyFilter);
        _bDiscardFilter = viewForm.CreateButtonBinding(bDiscardFilter);
        _bOptions = viewForm.CreateBarButtonItemBinding(bbOptions);

        // Right-clicking the tree opens pmOperations, which holds the kill and refresh items.
        barManager.SetPopupContextMenu(tlOperations, pmOperations);

        // With these anchors the filter editor stretches with the panel while the hint,
        // recent-filter and apply/discard buttons stay pinned to its bottom-left.
        edFilter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

        var bottomAnchor = AnchorStyles.Bottom | AnchorStyles.Left;
        laFilterHint.Anchor = bottomAnchor;
        bRecentFilters.Anchor = bottomAnchor;
        bDiscardFilter.Anchor = bottomAnchor;
        bApplyFilter.Anchor = bottomAnchor;

        ShowFilterPanel(true);
    }

    /// <summary>
    /// Example: nodes for ids 5 and 7 carry version 3, and the snapshot holds 7 and 9. The version
    /// becomes 4, node 7 is updated and restamped 4, and a node for 9 is created with version 4.
    /// Node 5 keeps version 3 and is deleted. An empty snapshot deletes every node. If the snapshot
    /// repeats an id, the lookup finds the existing node, so the last entry wins.
    /// </summary>
    public void RefreshOperations(IEnumerable<OperationInfo> operations)
    {
        // Raised before the tree update begins, so focus moves caused by deleting or adding nodes
        // are not forwarded to subscribers.
        mIgnoreChanges++;
        tlOperations.BeginUpdate();
        tlOperations.BeginUnboundLoad();

        try
        {
            mCurrentVersion++;

            foreach (var opInfo in operations)
            {
                var node = GetNodeByOperationId(opInfo.OperationId) ?? CreateNode();
                AssignNode(node, opInfo);
            }

            // The index advances only when nothing was deleted, because DeleteNode shifts the
            // following nodes down into the current slot.
            for (var i = 0; i < tlOperations.Nodes.Count;)
            {
                var node = tlOperations.Nodes[i];
                if (((SlotReference)node.Tag).Index < mCurrentVersion)
                {
                    tlOperations.DeleteNode(node);
                }
                else
                {
                    i++;
                }
            }
        }
        finally
        {
            tlOperations.EndUnboundLoad();
            tlOperations.EndUpdate();
            // The guard keeps the counter from going negative.
            if (mIgnoreChanges > 0)
            {
                mIgnoreChanges--;
            }
        }

        // Column widths are fitted after EndUpdate, so they reflect the values just loaded.
        tlOperations.BestFitColumns(true);
    }

    public void SetRecentFilters(IEnumerable<string> filters)
    {
        // The menu is rebuilt from scratch on each call. Each item's Tag holds its zero-based
        // position, and a click reports that position back through OnCopyRecentFilter.
        pmRecentFilters.ClearLinks();

        var index = 0;
        var hasValues = false;

        foreach (var filter in filters)
        {
            var menuItem = new BarButtonItem(barManager, filter);
            menuItem.Tag = index++;
            menuItem.ItemClick += OnFilterItemClick;

            // BeginGroup draws a separator before every entry.
            pmRecentFilters.ItemLinks.Add(menuItem).BeginGroup = true;

            hasValues = true;
        }

        // An empty sequence leaves the menu empty and disables the drop-down button.
        bRecentFilters.Enabled = hasValues;
    }

    private void AssignNode(TreeListNode node, OperationInfo opInfo)
    {
        node.SetValue(tlOperationId, opInfo.OperationIdText);
        node.SetValue(tlDesc, opInfo.Description);
        node.SetValue(tlThreadId, opInfo.ThreadId);
        node.SetValue(tlConnectionId, opInfo.ConnectionId);
        node.SetValue(tlActive, opInfo.IsActive);
        node.SetValue(tlDuration, opInfo.DurationMs);
        node.SetValue(tlOperationType, opInfo.OperationType);
        node.SetValue(tlNamespace, opInfo.Namespace);
        node.SetValue(tlClient, opInfo.Client);
        node.SetValue(tlAppName, opInfo.AppName);
        node.SetValue(tlProgress, opInfo.Progress);
        // The tag is replaced on each refresh. Lookups by operation id and the stale-node sweep
        // both read it, so every node in the tree must carry one.
        node.Tag = new SlotReference(opInfo, mCurrentVersion);
    }

    private TreeListNode CreateNode()
    {
        return tlOperations.AppendNode(null, null);
    }

    private void tlOperations_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        if (mIgnoreChanges == 0)
        {
            OnSelectedChanged?.Invoke();
        }
    }

    /// <summary>
    /// Linear scan of the top-level nodes. It returns the first match, or null when no node has the
    /// id.
    /// </summary>
    private TreeListNode GetNodeByOperationId(int operationId)
    {
        return tlOperations.Nodes.Cast<TreeListNode>().FirstOrDefault(node => ((SlotReference)node.Tag).Container.OperationId == operationId);
    }

    /// <summary>
    /// Down is written only when it differs. This keeps the toolbar check state in step when the
    /// method is called from code, while a click has already toggled it.
    /// </summary>
    private void ShowFilterPanel(bool show)
    {
        paFilter.Visible = show;
        spFilter.Visible = show;
        bbShowFilter.Caption = show ? "Hide Filter Panel" : "Show Filter Panel";
        if (bbShowFilter.Down != show)
        {
            bbShowFilter.Down = show;
        }
    }

    private void bbShowFilter_ItemClick(object sender, ItemClickEventArgs e)
    {
        ShowFilterPanel(bbShowFilter.Down);
    }

    private void OnFilterItemClick(object sender, ItemClickEventArgs e)
    {
        // The tag is the position stored by SetRecentFilters.
        var index = (int)e.Item.Tag;
        OnCopyRecentFilter?.Invoke(index);
    }

    protected override int GetHelpTopicId()
    {
        return -1;
    }

    protected override System.Drawing.Image GetIconImage()
    {
        return ImageResources2.GetOperationMonitorIcon();
    }

    #region Implementation of IDocumentSet
        
    #region IDocumentSet Members

    public IColumnView GetRefreshButton()
    {
        return _bRefresh;
    }

    public IColumnView GetKillButton()
    {
        return _bKillOperation;
    }

    public int GetFocusedOperationId()
    {
        // Returns -1 when no node has focus.
        return ((SlotReference)tlOperations.FocusedNode?.Tag)?.Container.OperationId ?? -1;
    }

    /// <summary>
    /// A negative value clears focus. An id with no node leaves focus unchanged. In both cases the
    /// focus-changed callback is suppressed.
    /// </summary>
    public void SetFocusedOperationId(int value)
    {
        TreeListNode node;
        if (value < 0)
        {
            node = null;
        }
        else
        {
            node = GetNodeByOperationId(value);
            if (node == null)
            {
                return;
            }
        }
        mIgnoreChanges++;
        try
        {
            tlOperations.SetFocusedNode(node);
        }
        finally
        {
            mIgnoreChanges--;
        }
    }

    public ITextBinding GetMessageEditor()
    {
        return _edMessage;
    }

    public ITextBinding GetDocumentEditor()
    {
        return _edDocument;
    }

    public ITextBinding GetLocksEditor()
    {
        return _edLocks;
    }

    public ITextBinding GetLockStatsEditor()
    {
        return _edLockStats;
    }


    public ICheckBinding GetShowOwnOnlyCheck()
    {
        return _edShowOwnOnly;
    }

    public ICheckBinding GetShowActiveOnlyCheck()
    {
        return _edShowActiveOnly;
    }

    public ITextBinding GetFilterEditor()
    {
        return _edFilter;
    }

    public IColumnView GetApplyFilterButton()
    {
        return _bApplyFilter;
    }

    public IColumnView GetDiscardFilterButton()
    {
        return _bDiscardFilter;
    }

    public IColumnView GetOptionsButton()
    {
        return _bOptions;
    }

    public bool IsFilterPanelVisible()
    {
        // Reads the check state of the toolbar button, which ShowFilterPanel keeps matched to the
        // panel's visibility.
        return bbShowFilter.Down;
    }

    public void SetFilterPanelVisible(bool value)
    {
        ShowFilterPanel(value);
    }

    #endregion

    #region Overrides
    protected override BarManager[] GetBarManagers()
    {
        return new[] { barManager };
    }

    #endregion

    public void AddFocusedNodeChanged(FocusedNodeChangedHandler value)
    {
        OnSelectedChanged += value;
    }

    public void RemoveFocusedNodeChanged(FocusedNodeChangedHandler value)
    {
        OnSelectedChanged -= value;
    }

    public void AddRecentFilterSelected(RecentFilterSelectedHandler value)
    {
        OnCopyRecentFilter += value;
    }

    public void RemoveRecentFilterSelected(RecentFilterSelectedHandler value)
    {
        OnCopyRecentFilter -= value;
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // The components container owns the popup menus, the bar manager and the image collection
        // created with it, so disposing it releases them.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. The toolbar docks at the top. The split container's upper pane stacks the
    /// filter panel, a splitter and the tree; its lower pane holds a four-row table of labelled
    /// editors. Panel2 is fixed, so resizing the form changes only the upper pane's size.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var resources = new ComponentResourceManager(typeof(OperationMonitorForm));
        paMain = new PanelControl();
        sccMain = new SplitContainerControl();
        paTree = new PanelControl();
        paTreePanel = new PanelControl();
        tlOperations = new TreeList();
        tlOperationId = new TreeListColumn();
        tlDesc = new TreeListColumn();
        tlThreadId = new TreeListColumn();
        tlConnectionId = new TreeListColumn();
        tlActive = new TreeListColumn();
        tlDuration = new TreeListColumn();
        tlOperationType = new TreeListColumn();
        tlNamespace = new TreeListColumn();
        tlClient = new TreeListColumn();
        tlAppName = new TreeListColumn();
        tlProgress = new TreeListColumn();
        spFilter = new SplitterControl();
        paFilter = new PanelControl();
        laFilterHint = new LabelControl();
        bRecentFilters = new DropDownButton();
        pmRecentFilters = new PopupMenu(components);
        barManager = new BarManager(components);
        barTools = new Bar();
        bbRefresh = new BarButtonItem();
        bbKillOperation = new BarButtonItem();
        bbShowFilter = new BarButtonItem();
        bbOptions = new BarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        ilMain = new DevExpress.Utils.ImageCollection(components);
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        bDiscardFilter = new SimpleButton();
        bApplyFilter = new SimpleButton();
        edFilter = new ScriptEditorControl();
        laFilter = new LabelControl();
        edShowActiveOnly = new CheckEdit();
        edShowOwnOnly = new CheckEdit();
        paDetails = new TableLayoutPanel();
        edLockStats = new ScriptEditorControl();
        edLocks = new ScriptEditorControl();
        labelControl1 = new LabelControl();
        edDocument = new ScriptEditorControl();
        laLocks = new LabelControl();
        edMessage = new ScriptEditorControl();
        laDocument = new LabelControl();
        laMessage = new LabelControl();
        pmOperations = new PopupMenu(components);
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)sccMain).BeginInit();
        sccMain.SuspendLayout();
        ((ISupportInitialize)paTree).BeginInit();
        paTree.SuspendLayout();
        ((ISupportInitialize)paTreePanel).BeginInit();
        paTreePanel.SuspendLayout();
        ((ISupportInitialize)tlOperations).BeginInit();
        ((ISupportInitialize)paFilter).BeginInit();
        paFilter.SuspendLayout();
        ((ISupportInitialize)pmRecentFilters).BeginInit();
        ((ISupportInitialize)barManager).BeginInit();
        ((ISupportInitialize)ilMain).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemComboBox1).BeginInit();
        ((ISupportInitialize)edShowActiveOnly.Properties).BeginInit();
        ((ISupportInitialize)edShowOwnOnly.Properties).BeginInit();
        paDetails.SuspendLayout();
        ((ISupportInitialize)pmOperations).BeginInit();
        SuspendLayout();
        // 
        // paMain
        // 
        paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paMain.Controls.Add(sccMain);
        paMain.Dock = DockStyle.Fill;
        paMain.Location = new Point(0, 31);
        paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        paMain.Margin = new Padding(4);
        paMain.Name = "paMain";
        paMain.Size = new Size(821, 655);
        paMain.TabIndex = 0;
        // 
        // sccMain
        // 
        sccMain.Dock = DockStyle.Fill;
        sccMain.FixedPanel = SplitFixedPanel.Panel2;
        sccMain.Horizontal = false;
        sccMain.Location = new Point(0, 0);
        sccMain.Name = "sccMain";
        sccMain.Panel1.Controls.Add(paTree);
        sccMain.Panel1.Controls.Add(spFilter);
        sccMain.Panel1.Controls.Add(paFilter);
        sccMain.Panel1.MinSize = 250;
        sccMain.Panel2.Controls.Add(paDetails);
        sccMain.Panel2.MinSize = 200;
        sccMain.Panel2.Text = "Panel2";
        sccMain.Size = new Size(821, 655);
        sccMain.SplitterPosition = 291;
        sccMain.TabIndex = 0;
        sccMain.Text = "splitContainerControl1";
        // 
        // paTree
        // 
        paTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paTree.Controls.Add(paTreePanel);
        paTree.Dock = DockStyle.Fill;
        paTree.Location = new Point(0, 178);
        paTree.MinimumSize = new Size(0, 100);
        paTree.Name = "paTree";
        paTree.Size = new Size(821, 181);
        paTree.TabIndex = 9;
        // 
        // paTreePanel
        // 
        paTreePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paTreePanel.Controls.Add(tlOperations);
        paTreePanel.Dock = DockStyle.Fill;
        paTreePanel.Location = new Point(0, 0);
        paTreePanel.MinimumSize = new Size(0, 100);
        paTreePanel.Name = "paTreePanel";
        paTreePanel.Size = new Size(821, 181);
        paTreePanel.TabIndex = 3;
        // 
        // tlOperations
        // 
        tlOperations.Appearance.HeaderPanel.Font = new Font("Tahoma", 10F);
        tlOperations.Appearance.HeaderPanel.Options.UseFont = true;
        tlOperations.Appearance.Row.Font = new Font("Tahoma", 10F);
        tlOperations.Appearance.Row.Options.UseFont = true;
        tlOperations.Columns.AddRange(new[] { tlOperationId, tlDesc, tlThreadId, tlConnectionId, tlActive, tlDuration, tlOperationType, tlNamespace, tlClient, tlAppName, tlProgress });
        tlOperations.Dock = DockStyle.Fill;
        tlOperations.Location = new Point(0, 0);
        tlOperations.Margin = new Padding(4);
        tlOperations.MinimumSize = new Size(0, 100);
        tlOperations.Name = "tlOperations";
        tlOperations.OptionsBehavior.Editable = false;
        tlOperations.OptionsView.ShowRoot = false;
        tlOperations.Size = new Size(821, 181);
        tlOperations.TabIndex = 2;
        tlOperations.FocusedNodeChanged += tlOperations_FocusedNodeChanged;
        // 
        // tlOperationId
        // 
        tlOperationId.AppearanceCell.Options.UseTextOptions = true;
        tlOperationId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        tlOperationId.Caption = "Operation Id";
        tlOperationId.FieldName = "Operation Id";
        tlOperationId.Name = "tlOperationId";
        tlOperationId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlOperationId.Visible = true;
        tlOperationId.VisibleIndex = 0;
        tlOperationId.Width = 84;
        // 
        // tlDesc
        // 
        tlDesc.Caption = "Desc";
        tlDesc.FieldName = "Desc";
        tlDesc.Name = "tlDesc";
        tlDesc.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlDesc.Visible = true;
        tlDesc.VisibleIndex = 1;
        // 
        // tlThreadId
        // 
        tlThreadId.AppearanceCell.Options.UseTextOptions = true;
        tlThreadId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        tlThreadId.Caption = "Thread Id";
        tlThreadId.FieldName = "Thread Id";
        tlThreadId.Name = "tlThreadId";
        tlThreadId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlThreadId.Visible = true;
        tlThreadId.VisibleIndex = 2;
        tlThreadId.Width = 68;
        // 
        // tlConnectionId
        // 
        tlConnectionId.AppearanceCell.Options.UseTextOptions = true;
        tlConnectionId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        tlConnectionId.Caption = "Connection Id";
        tlConnectionId.FieldName = "Connection Id";
        tlConnectionId.Name = "tlConnectionId";
        tlConnectionId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlConnectionId.Visible = true;
        tlConnectionId.VisibleIndex = 3;
        tlConnectionId.Width = 93;
        // 
        // tlActive
        // 
        tlActive.Caption = "Active";
        tlActive.FieldName = "tlActive";
        tlActive.Name = "tlActive";
        tlActive.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
        tlActive.Visible = true;
        tlActive.VisibleIndex = 4;
        tlActive.Width = 45;
        // 
        // tlDuration
        // 
        tlDuration.Caption = "Duration(msec)";
        tlDuration.FieldName = "Duration(sec)";
        tlDuration.Name = "tlDuration";
        tlDuration.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
        tlDuration.Visible = true;
        tlDuration.VisibleIndex = 5;
        tlDuration.Width = 96;
        // 
        // tlOperationType
        // 
        tlOperationType.Caption = "Operation Type";
        tlOperationType.FieldName = "Operation Type";
        tlOperationType.Name = "tlOperationType";
        tlOperationType.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlOperationType.Visible = true;
        tlOperationType.VisibleIndex = 6;
        tlOperationType.Width = 98;
        // 
        // tlNamespace
        // 
        tlNamespace.Caption = "Namespace";
        tlNamespace.FieldName = "tlNamespace";
        tlNamespace.Name = "tlNamespace";
        tlNamespace.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlNamespace.Visible = true;
        tlNamespace.VisibleIndex = 7;
        // 
        // tlClient
        // 
        tlClient.Caption = "Client";
        tlClient.FieldName = "Client";
        tlClient.Name = "tlClient";
        tlClient.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlClient.Visible = true;
        tlClient.VisibleIndex = 8;
        // 
        // tlAppName
        // 
        tlAppName.Caption = "App Name";
        tlAppName.FieldName = "App Name";
        tlAppName.Name = "tlAppName";
        tlAppName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        tlAppName.Visible = true;
        tlAppName.VisibleIndex = 9;
        // 
        // tlProgress
        // 
        tlProgress.Caption = "Progress";
        tlProgress.FieldName = "Progress";
        tlProgress.Name = "tlProgress";
        tlProgress.Visible = true;
        tlProgress.VisibleIndex = 10;
        // 
        // spFilter
        // 
        spFilter.Cursor = Cursors.HSplit;
        spFilter.Dock = DockStyle.Top;
        spFilter.Location = new Point(0, 173);
        spFilter.Name = "spFilter";
        spFilter.Size = new Size(821, 5);
        spFilter.TabIndex = 8;
        spFilter.TabStop = false;
        // 
        // paFilter
        // 
        paFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paFilter.Controls.Add(laFilterHint);
        paFilter.Controls.Add(bRecentFilters);
        paFilter.Controls.Add(bDiscardFilter);
        paFilter.Controls.Add(bApplyFilter);
        paFilter.Controls.Add(edFilter);
        paFilter.Controls.Add(laFilter);
        paFilter.Controls.Add(edShowActiveOnly);
        paFilter.Controls.Add(edShowOwnOnly);
        paFilter.Dock = DockStyle.Top;
        paFilter.Location = new Point(0, 0);
        paFilter.MinimumSize = new Size(0, 40);
        paFilter.Name = "paFilter";
        paFilter.Size = new Size(821, 173);
        paFilter.TabIndex = 0;
        // 
        // laFilterHint
        // 
        laFilterHint.Appearance.Font = new Font("Tahoma", 10F);
        laFilterHint.AutoSizeMode = LabelAutoSizeMode.None;
        laFilterHint.Location = new Point(470, 143);
        laFilterHint.Margin = new Padding(12, 5, 5, 5);
        laFilterHint.Name = "laFilterHint";
        laFilterHint.Size = new Size(254, 25);
        laFilterHint.TabIndex = 24;
        laFilterHint.Text = "To apply filter option click 'Apply Filter'";
        // 
        // bRecentFilters
        // 
        bRecentFilters.Appearance.Font = new Font("Tahoma", 10F);
        bRecentFilters.Appearance.Options.UseFont = true;
        bRecentFilters.DropDownControl = pmRecentFilters;
        bRecentFilters.Location = new Point(320, 142);
        bRecentFilters.MenuManager = barManager;
        bRecentFilters.Name = "bRecentFilters";
        bRecentFilters.Size = new Size(135, 25);
        bRecentFilters.TabIndex = 23;
        bRecentFilters.Text = "Recent Filters";
        // 
        // pmRecentFilters
        // 
        pmRecentFilters.Manager = barManager;
        pmRecentFilters.Name = "pmRecentFilters";
        // 
        // barManager
        // 
        barManager.AllowCustomization = false;
        barManager.AllowQuickCustomization = false;
        barManager.Bars.AddRange(new[] { barTools });
        barManager.DockControls.Add(barDockControlTop);
        barManager.DockControls.Add(barDockControlBottom);
        barManager.DockControls.Add(barDockControlLeft);
        barManager.DockControls.Add(barDockControlRight);
        barManager.Form = this;
        barManager.Images = ilMain;
        barManager.Items.AddRange(new BarItem[] { bbRefresh, bbKillOperation, bbShowFilter, bbOptions });
        barManager.MaxItemId = 9;
        barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemComboBox1 });
        // 
        // barTools
        // 
        barTools.Appearance.Font = new Font("Tahoma", 10F);
        barTools.Appearance.Options.UseFont = true;
        barTools.BarName = "Toolbar";
        barTools.CanDockStyle = BarCanDockStyle.Top;
        barTools.DockCol = 0;
        barTools.DockRow = 0;
        barTools.DockStyle = BarDockStyle.Top;
        barTools.FloatLocation = new Point(49, 167);
        barTools.FloatSize = new Size(46, 24);
        barTools.LinksPersistInfo.AddRange(new[]
        {
            new LinkPersistInfo(bbRefresh, true),
            new LinkPersistInfo(bbKillOperation, true),
            new LinkPersistInfo(bbShowFilter, true),
            new LinkPersistInfo(bbOptions, true)
        });
        barTools.OptionsBar.AllowQuickCustomization = false;
        barTools.OptionsBar.DisableClose = true;
        barTools.OptionsBar.DisableCustomization = true;
        barTools.OptionsBar.DrawDragBorder = false;
        barTools.OptionsBar.UseWholeRow = true;
        barTools.Text = "Toolbar";
        // 
        // bbRefresh
        // 
        bbRefresh.Caption = "Refresh";
        bbRefresh.Hint = "Refresh";
        bbRefresh.Id = 3;
        bbRefresh.ImageIndex = 0;
        bbRefresh.ItemShortcut = new BarShortcut(Keys.F5);
        bbRefresh.Name = "bbRefresh";
        // 
        // bbKillOperation
        // 
        bbKillOperation.Caption = "Kill Operation";
        bbKillOperation.Hint = "Kill Operation";
        bbKillOperation.Id = 4;
        bbKillOperation.ImageIndex = 2;
        bbKillOperation.Name = "bbKillOperation";
        // 
        // bbShowFilter
        // 
        bbShowFilter.ButtonStyle = BarButtonStyle.Check;
        bbShowFilter.Caption = "Filter Panel";
        bbShowFilter.Id = 7;
        bbShowFilter.ImageIndex = 3;
        bbShowFilter.Name = "bbShowFilter";
        bbShowFilter.ItemClick += bbShowFilter_ItemClick;
        // 
        // bbOptions
        // 
        bbOptions.Caption = "Show Operation Monitor Options";
        bbOptions.Id = 8;
        bbOptions.ImageIndex = 6;
        bbOptions.Name = "bbOptions";
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Margin = new Padding(4);
        barDockControlTop.Size = new Size(821, 31);
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 686);
        barDockControlBottom.Margin = new Padding(4);
        barDockControlBottom.Size = new Size(821, 0);
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 31);
        barDockControlLeft.Margin = new Padding(4);
        barDockControlLeft.Size = new Size(0, 655);
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(821, 31);
        barDockControlRight.Margin = new Padding(4);
        barDockControlRight.Size = new Size(0, 655);
        // 
        // ilMain
        // 
        ilMain.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("ilMain.ImageStream");
        ilMain.Images.SetKeyName(0, "refresh.png");
        ilMain.Images.SetKeyName(1, "process.png");
        ilMain.Images.SetKeyName(2, "CancelChanges.png");
        ilMain.Images.SetKeyName(3, "filter.png");
        ilMain.Images.SetKeyName(4, "CancelChanges.png");
        ilMain.Images.SetKeyName(5, "Execute.png");
        ilMain.Images.SetKeyName(6, "options2.png");
        // 
        // repositoryItemCheckEdit1
        // 
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        repositoryItemComboBox1.Appearance.Font = new Font("Tahoma", 10F);
        repositoryItemComboBox1.Appearance.Options.UseFont = true;
        repositoryItemComboBox1.AppearanceDropDown.Font = new Font("Tahoma", 10F);
        repositoryItemComboBox1.AppearanceDropDown.Options.UseFont = true;
        repositoryItemComboBox1.AutoHeight = false;
        repositoryItemComboBox1.Buttons.AddRange(new[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repositoryItemComboBox1.ImmediatePopup = true;
        repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // bDiscardFilter
        // 
        bDiscardFilter.Appearance.Font = new Font("Tahoma", 10F);
        bDiscardFilter.Appearance.Options.UseFont = true;
        bDiscardFilter.ImageIndex = 4;
        bDiscardFilter.ImageList = ilMain;
        bDiscardFilter.Location = new Point(199, 142);
        bDiscardFilter.Margin = new Padding(5, 3, 3, 3);
        bDiscardFilter.Name = "bDiscardFilter";
        bDiscardFilter.Size = new Size(115, 25);
        bDiscardFilter.TabIndex = 22;
        bDiscardFilter.Text = "Discard Filter";
        bDiscardFilter.ToolTip = "Discard filter and fetch all operations ";
        // 
        // bApplyFilter
        // 
        bApplyFilter.Appearance.Font = new Font("Tahoma", 10F);
        bApplyFilter.Appearance.Options.UseFont = true;
        bApplyFilter.ImageIndex = 5;
        bApplyFilter.ImageList = ilMain;
        bApplyFilter.Location = new Point(76, 142);
        bApplyFilter.Margin = new Padding(5, 3, 3, 3);
        bApplyFilter.Name = "bApplyFilter";
        bApplyFilter.Size = new Size(115, 25);
        bApplyFilter.TabIndex = 21;
        bApplyFilter.Text = "Apply Filter";
        bApplyFilter.ToolTip = "Fetch operations using filter";
        // 
        // edFilter
        // 
        edFilter.SetAutocompleteEnabled(true);
        edFilter.Font = new Font("Microsoft Sans Serif", 10F);
        edFilter.SetAutoRefresh(false);
        edFilter.Location = new Point(76, 66);
        edFilter.Margin = new Padding(5, 5, 5, 2);
        edFilter.Name = "edFilter";
        edFilter.SetReadOnly(false);
        edFilter.SetEditorText("");
        edFilter.Size = new Size(732, 70);
        edFilter.TabIndex = 15;
        // 
        // laFilter
        // 
        laFilter.Appearance.Font = new Font("Tahoma", 10F);
        laFilter.AutoSizeMode = LabelAutoSizeMode.None;
        laFilter.Location = new Point(12, 66);
        laFilter.Margin = new Padding(12, 5, 5, 5);
        laFilter.Name = "laFilter";
        laFilter.Size = new Size(54, 17);
        laFilter.TabIndex = 13;
        laFilter.Text = "Filter";
        // 
        // edShowActiveOnly
        // 
        edShowActiveOnly.Location = new Point(10, 37);
        edShowActiveOnly.Name = "edShowActiveOnly";
        edShowActiveOnly.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edShowActiveOnly.Properties.Appearance.Options.UseFont = true;
        edShowActiveOnly.Properties.Caption = "Show active operations only";
        edShowActiveOnly.Size = new Size(331, 21);
        edShowActiveOnly.TabIndex = 2;
        // 
        // edShowOwnOnly
        // 
        edShowOwnOnly.Location = new Point(10, 10);
        edShowOwnOnly.Name = "edShowOwnOnly";
        edShowOwnOnly.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edShowOwnOnly.Properties.Appearance.Options.UseFont = true;
        edShowOwnOnly.Properties.Caption = "Show current user's operations only ($ownOps)";
        edShowOwnOnly.Size = new Size(331, 21);
        edShowOwnOnly.TabIndex = 1;
        // 
        // paDetails
        // 
        paDetails.ColumnCount = 2;
        paDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        paDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        paDetails.Controls.Add(edLockStats, 1, 3);
        paDetails.Controls.Add(edLocks, 1, 2);
        paDetails.Controls.Add(labelControl1, 0, 3);
        paDetails.Controls.Add(edDocument, 1, 1);
        paDetails.Controls.Add(laLocks, 0, 2);
        paDetails.Controls.Add(edMessage, 1, 0);
        paDetails.Controls.Add(laDocument, 0, 1);
        paDetails.Controls.Add(laMessage, 0, 0);
        paDetails.Dock = DockStyle.Fill;
        paDetails.Location = new Point(0, 0);
        paDetails.MinimumSize = new Size(0, 200);
        paDetails.Name = "paDetails";
        paDetails.RowCount = 4;
        paDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        paDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        paDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        paDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        paDetails.Size = new Size(821, 291);
        paDetails.TabIndex = 21;
        // 
        // edLockStats
        // 
        edLockStats.Dock = DockStyle.Fill;
        edLockStats.SetAutocompleteEnabled(true);
        edLockStats.Font = new Font("Microsoft Sans Serif", 10F);
        edLockStats.SetAutoRefresh(false);
        edLockStats.Location = new Point(104, 220);
        edLockStats.Margin = new Padding(4);
        edLockStats.Name = "edLockStats";
        edLockStats.SetReadOnly(false);
        edLockStats.SetEditorText("");
        edLockStats.Size = new Size(713, 67);
        edLockStats.TabIndex = 20;
        // 
        // edLocks
        // 
        edLocks.Dock = DockStyle.Fill;
        edLocks.SetAutocompleteEnabled(true);
        edLocks.Font = new Font("Microsoft Sans Serif", 10F);
        edLocks.SetAutoRefresh(false);
        edLocks.Location = new Point(104, 148);
        edLocks.Margin = new Padding(4);
        edLocks.Name = "edLocks";
        edLocks.SetReadOnly(false);
        edLocks.SetEditorText("");
        edLocks.Size = new Size(713, 64);
        edLocks.TabIndex = 19;
        // 
        // labelControl1
        // 
        labelControl1.Appearance.Font = new Font("Tahoma", 10F);
        labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
        labelControl1.Location = new Point(12, 219);
        labelControl1.Margin = new Padding(12, 3, 3, 3);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new Size(85, 20);
        labelControl1.TabIndex = 15;
        labelControl1.Text = "Lock stats";
        // 
        // edDocument
        // 
        edDocument.Dock = DockStyle.Fill;
        edDocument.SetAutocompleteEnabled(true);
        edDocument.Font = new Font("Microsoft Sans Serif", 10F);
        edDocument.SetAutoRefresh(false);
        edDocument.Location = new Point(104, 76);
        edDocument.Margin = new Padding(4);
        edDocument.Name = "edDocument";
        edDocument.SetReadOnly(false);
        edDocument.SetEditorText("");
        edDocument.Size = new Size(713, 64);
        edDocument.TabIndex = 18;
        // 
        // laLocks
        // 
        laLocks.Appearance.Font = new Font("Tahoma", 10F);
        laLocks.AutoSizeMode = LabelAutoSizeMode.None;
        laLocks.Location = new Point(12, 147);
        laLocks.Margin = new Padding(12, 3, 3, 3);
        laLocks.Name = "laLocks";
        laLocks.Size = new Size(85, 20);
        laLocks.TabIndex = 16;
        laLocks.Text = "Locks";
        // 
        // edMessage
        // 
        edMessage.Dock = DockStyle.Fill;
        edMessage.SetAutocompleteEnabled(true);
        edMessage.Font = new Font("Microsoft Sans Serif", 10F);
        edMessage.SetAutoRefresh(false);
        edMessage.Location = new Point(104, 4);
        edMessage.Margin = new Padding(4);
        edMessage.Name = "edMessage";
        edMessage.SetReadOnly(false);
        edMessage.SetEditorText("");
        edMessage.Size = new Size(713, 64);
        edMessage.TabIndex = 17;
        // 
        // laDocument
        // 
        laDocument.Appearance.Font = new Font("Tahoma", 10F);
        laDocument.AutoSizeMode = LabelAutoSizeMode.None;
        laDocument.Location = new Point(12, 75);
        laDocument.Margin = new Padding(12, 3, 3, 3);
        laDocument.Name = "laDocument";
        laDocument.Size = new Size(85, 20);
        laDocument.TabIndex = 14;
        laDocument.Text = "Document";
        // 
        // laMessage
        // 
        laMessage.Appearance.Font = new Font("Tahoma", 10F);
        laMessage.AutoSizeMode = LabelAutoSizeMode.None;
        laMessage.Location = new Point(12, 3);
        laMessage.Margin = new Padding(12, 3, 3, 3);
        laMessage.Name = "laMessage";
        laMessage.Size = new Size(85, 20);
        laMessage.TabIndex = 13;
        laMessage.Text = "Message";
        // 
        // pmOperations
        // 
        pmOperations.LinksPersistInfo.AddRange(new[]
        {
            new LinkPersistInfo(bbKillOperation),
            new LinkPersistInfo(bbRefresh, true)
        });
        pmOperations.Manager = barManager;
        pmOperations.Name = "pmOperations";
        // 
        // OperationMonitorForm
        // 
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(paMain);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new Font("Microsoft Sans Serif", 10F);
        Margin = new Padding(4);
        Name = "OperationMonitorForm";
        Size = new Size(821, 686);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize)sccMain).EndInit();
        sccMain.ResumeLayout(false);
        ((ISupportInitialize)paTree).EndInit();
        paTree.ResumeLayout(false);
        ((ISupportInitialize)paTreePanel).EndInit();
        paTreePanel.ResumeLayout(false);
        ((ISupportInitialize)tlOperations).EndInit();
        ((ISupportInitialize)paFilter).EndInit();
        paFilter.ResumeLayout(false);
        ((ISupportInitialize)pmRecentFilters).EndInit();
        ((ISupportInitialize)barManager).EndInit();
        ((ISupportInitialize)ilMain).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)repositoryItemComboBox1).EndInit();
        ((ISupportInitialize)edShowActiveOnly.Properties).EndInit();
        ((ISupportInitialize)edShowOwnOnly.Properties).EndInit();
        paDetails.ResumeLayout(false);
        ((ISupportInitialize)pmOperations).EndInit();
        ResumeLayout(false);
    }
}
