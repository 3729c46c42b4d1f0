using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

internal sealed class TreeBrowserPanel : ManagedUserControl, IDocumentPanel, IWidget
{
	private readonly IColumnView _refreshCommand;

	private readonly IColumnView _editRowCommand;

	private readonly TextBinding _queryTagsText;

	private readonly CheckBinding _useDatabaseTimeCheck;

	private readonly CheckBinding _showQueryPanelCheck;

	private readonly TextBinding _queryText;

	private readonly IColumnView _previousPageCommand;

	private readonly IColumnView _nextPageCommand;

	private readonly IColumnView _exportResultCommand;

	private ResetHandler3 _focusChanged;

	private PageCountHandler _exportRequested;

	private int _updateDepth;

	private int _loadGeneration;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.PanelControl _mainPanel;

	private DevExpress.XtraBars.BarManager barManager1;

	private DevExpress.XtraBars.Bar bar1;

	private DevExpress.XtraBars.BarDockControl barDockControlTop;

	private DevExpress.XtraBars.BarDockControl barDockControlBottom;

	private DevExpress.XtraBars.BarDockControl barDockControlLeft;

	private DevExpress.XtraBars.BarDockControl barDockControlRight;

	private DevExpress.XtraBars.PopupMenu _resultPopupMenu;

	private DevExpress.Utils.ImageCollection imageCollection1;

	private DevExpress.XtraBars.BarButtonItem _refreshButtonItem;

	private DevExpress.XtraBars.BarButtonItem _editModelRowButtonItem;

	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox _gridRepositoryComboBox;

	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _gridRepositoryCheckBox;

	protected DevExpress.XtraEditors.SplitContainerControl SplitContainer;

	private DevExpress.XtraBars.BarButtonItem _showBarButtonItem;

	private DevExpress.XtraEditors.PanelControl _topPanel;

	private DevExpress.XtraEditors.SplitterControl _topSplitter;

	private DevExpress.XtraEditors.CheckEdit _useTZDBTimeCheckBox;

	private DevExpress.XtraEditors.PanelControl _resultLeftPanel;

	private DevExpress.XtraEditors.PanelControl _buttonResultRightPanel;

	private DevExpress.XtraTreeList.TreeList _resultTreeView;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _id;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _ceatedTime;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _cost;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _ip;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _success;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _time;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _eventid;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _receiveTime;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _retry;

	private DevExpress.XtraTreeList.Columns.TreeListColumn _ip0;

	private DevExpress.XtraEditors.CheckEdit _showQueryPanelCheckBox;

	private DevExpress.XtraEditors.LabelControl _criteriaLabelControl;

	private CodeEditorControl _queryUserControl;

	private DevExpress.XtraEditors.LabelControl _resultLabelControl;

	private DevExpress.XtraEditors.DropDownButton _exportDropDownButton;

	private DevExpress.XtraEditors.SimpleButton _nextSimpleButton;

	private DevExpress.XtraEditors.SimpleButton _previousSimpleButton;

	private DevExpress.XtraBars.PopupMenu _exportDropDownPopupMenu;

	private DevExpress.XtraBars.BarButtonItem _exportResultBarButtonItem;

	private System.Windows.Forms.TableLayoutPanel _Top;

	private CodeEditorControl _queryTagsUserControl;

	private DevExpress.XtraEditors.LabelControl _labelControl3;

	public TreeBrowserPanel()
	{
		InitializeComponent();
	}

	public TreeBrowserPanel(DialogContext context)
	{
		InitializeComponent();
		_queryTagsUserControl.SetReadOnly(true);
		_refreshCommand = context.CreateBarItemAdapter(_refreshButtonItem);
		_editRowCommand = context.CreateBarItemAdapter(_editModelRowButtonItem);
		_queryTagsText = context.CreateLabeledValueAdapter(_queryTagsUserControl, null);
		_useDatabaseTimeCheck = context.CreateCheckAdapter(_useTZDBTimeCheckBox, null);
		_showQueryPanelCheck = context.CreateCheckAdapter(_showQueryPanelCheckBox, null);
		_queryText = context.CreateLabeledValueAdapter(_queryUserControl, null);
		_previousPageCommand = context.CreateSimpleButtonAdapter(_previousSimpleButton);
		_nextPageCommand = context.CreateSimpleButtonAdapter(_nextSimpleButton);
		_exportResultCommand = context.CreateBarItemAdapter(_exportResultBarButtonItem);
		barManager1.SetPopupContextMenu(_resultTreeView, _resultPopupMenu);
		_queryUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_previousSimpleButton.Anchor = (_nextSimpleButton.Anchor = (_exportDropDownButton.Anchor = (_resultLabelControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left)));
		SetQueryPanelVisible(true);
	}

	public void SetFields(IEnumerable<ItemRecord> records)
	{
		_updateDepth++;
		_resultTreeView.BeginUpdate();
		_resultTreeView.BeginUnboundLoad();
		try
		{
			_loadGeneration++;
			foreach (ItemRecord record in records)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode node = FindNode(record.GetIndex()) ?? CreateNode();
				FillNode(node, record);
			}
			int i = 0;
			while (i < _resultTreeView.Nodes.Count)
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode node = _resultTreeView.Nodes[i];
				if (((PageRef)node.Tag).index < _loadGeneration)
				{
					_resultTreeView.DeleteNode(node);
				}
				else
				{
					i++;
				}
			}
		}
		finally
		{
			_resultTreeView.EndUnboundLoad();
			_resultTreeView.EndUpdate();
			if (_updateDepth > 0)
			{
				_updateDepth--;
			}
		}
		_resultTreeView.BestFitColumns(true);
	}

	public void SetFieldNames(IEnumerable<string> names)
	{
		_exportDropDownPopupMenu.ClearLinks();
		DevExpress.XtraBars.BarButtonItem exportItem;
		int num = 0;
		bool flag = false;
		foreach (string name in names)
		{
			exportItem = new DevExpress.XtraBars.BarButtonItem(barManager1, name);
			exportItem.Tag = num++;
			exportItem.ItemClick += OnExportItemClick;
			_exportDropDownPopupMenu.ItemLinks.Add(exportItem).BeginGroup = true;
			flag = true;
		}
		_exportDropDownButton.Enabled = flag;
	}

	public void SetSortNames(IEnumerable<string> names)
	{
		_queryUserControl.AddSnippets(names);
	}

	private void FillNode(DevExpress.XtraTreeList.Nodes.TreeListNode node, ItemRecord record)
	{
		node.SetValue(_id, record.GetLabel());
		node.SetValue(_ceatedTime, record.GetSourceName());
		node.SetValue(_cost, record.GetStatusText());
		node.SetValue(_ip, record.GetIsHidden());
		node.SetValue(_success, record.GetSize());
		node.SetValue(_time, record.GetPath());
		node.SetValue(_eventid, record.GetAuthor());
		node.SetValue(_receiveTime, record.GetVersion());
		node.SetValue(_retry, record.GetDescription());
		node.SetValue(_ip0, record.GetUrl());
		node.Tag = new PageRef(record, _loadGeneration);
	}

	private DevExpress.XtraTreeList.Nodes.TreeListNode CreateNode()
	{
		return _resultTreeView.AppendNode(null, (DevExpress.XtraTreeList.Nodes.TreeListNode)null);
	}

	private DevExpress.XtraTreeList.Nodes.TreeListNode FindNode(int id)
	{
		return _resultTreeView.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().FirstOrDefault((DevExpress.XtraTreeList.Nodes.TreeListNode n) => ((PageRef)n.Tag).page.GetIndex() == id);
	}

	private void SetQueryPanelVisible(bool visible)
	{
		_topPanel.Visible = visible;
		_topSplitter.Visible = visible;
		_showBarButtonItem.Caption = (visible ? StringLookup.GetString(-1399724366) : StringLookup.GetString(-1399724390));
		if (_showBarButtonItem.Down != visible)
		{
			_showBarButtonItem.Down = visible;
		}
	}

	private void OnShowBarButtonItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		SetQueryPanelVisible(_showBarButtonItem.Down);
	}

	private void OnExportItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		int index = (int)e.Item.Tag;
		_exportRequested?.Invoke(index);
	}

	protected override int HelpTopicId()
	{
		return -1;
	}

	protected override Image GetIcon()
	{
		return ImageResources7.LoadBitmap27();
	}

	public IColumnView GetFirstButton()
	{
		return _refreshCommand;
	}

	public IColumnView GetSecondButton()
	{
		return _editRowCommand;
	}

	public int GetFocusedItemIndex()
	{
		PageRef pageRef = (PageRef)_resultTreeView.FocusedNode?.Tag;
		if (pageRef == null)
		{
			return -1;
		}
		return pageRef.page.GetIndex();
	}

	public void SetFocusedItemIndex(int id)
	{
		DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = null;
		if (id >= 0)
		{
			treeListNode = FindNode(id);
			if (treeListNode == null)
			{
				return;
			}
		}
		_updateDepth++;
		try
		{
			_resultTreeView.SetFocusedNode(treeListNode);
		}
		finally
		{
			_updateDepth--;
		}
	}

	public TextBinding GetFirstPanel()
	{
		return _queryTagsText;
	}

	public CheckBinding GetFirstGridView()
	{
		return _useDatabaseTimeCheck;
	}

	public CheckBinding GetSecondGridView()
	{
		return _showQueryPanelCheck;
	}

	public TextBinding GetSecondPanel()
	{
		return _queryText;
	}

	public IColumnView GetFirstLabel()
	{
		return _previousPageCommand;
	}

	public IColumnView GetSecondLabel()
	{
		return _nextPageCommand;
	}

	public IColumnView GetThirdLabel()
	{
		return _exportResultCommand;
	}

	public bool GetPaged()
	{
		return _showBarButtonItem.Down;
	}

	public void SetPaged(bool value)
	{
		SetQueryPanelVisible(value);
	}

	protected override DevExpress.XtraBars.BarManager[] GetBarManagers()
	{
		return new DevExpress.XtraBars.BarManager[1] { barManager1 };
	}

	public void AddPageChangedHandler(ResetHandler3 handler)
	{
		ResetHandler3 current;
		ResetHandler3 updated;
		do
		{
			current = _focusChanged;
			updated = (ResetHandler3)Delegate.Combine(current, handler);
		}
		while ((object)Interlocked.CompareExchange(ref _focusChanged, updated, current) != current);
	}

	public void RemovePageChangedHandler(ResetHandler3 handler)
	{
		ResetHandler3 current;
		ResetHandler3 updated;
		do
		{
			current = _focusChanged;
			updated = (ResetHandler3)Delegate.Remove(current, handler);
		}
		while ((object)Interlocked.CompareExchange(ref _focusChanged, updated, current) != current);
	}

	public void AddSortHandler(PageCountHandler handler)
	{
		PageCountHandler current;
		PageCountHandler updated;
		do
		{
			current = _exportRequested;
			updated = (PageCountHandler)Delegate.Combine(current, handler);
		}
		while ((object)Interlocked.CompareExchange(ref _exportRequested, updated, current) != current);
	}

	public void RemoveSortHandler(PageCountHandler handler)
	{
		PageCountHandler current;
		PageCountHandler updated;
		do
		{
			current = _exportRequested;
			updated = (PageCountHandler)Delegate.Remove(current, handler);
		}
		while ((object)Interlocked.CompareExchange(ref _exportRequested, updated, current) != current);
	}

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
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TreeBrowserPanel));
		_mainPanel = new DevExpress.XtraEditors.PanelControl();
		SplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
		_buttonResultRightPanel = new DevExpress.XtraEditors.PanelControl();
		_resultLeftPanel = new DevExpress.XtraEditors.PanelControl();
		_resultTreeView = new DevExpress.XtraTreeList.TreeList();
		_id = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_ceatedTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_cost = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_ip = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_success = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_time = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_eventid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_receiveTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_retry = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_ip0 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
		_topSplitter = new DevExpress.XtraEditors.SplitterControl();
		_topPanel = new DevExpress.XtraEditors.PanelControl();
		_resultLabelControl = new DevExpress.XtraEditors.LabelControl();
		_exportDropDownButton = new DevExpress.XtraEditors.DropDownButton();
		_exportDropDownPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
		barManager1 = new DevExpress.XtraBars.BarManager(components);
		bar1 = new DevExpress.XtraBars.Bar();
		_refreshButtonItem = new DevExpress.XtraBars.BarButtonItem();
		_editModelRowButtonItem = new DevExpress.XtraBars.BarButtonItem();
		_showBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
		_exportResultBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
		barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		imageCollection1 = new DevExpress.Utils.ImageCollection(components);
		_gridRepositoryCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		_gridRepositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		_nextSimpleButton = new DevExpress.XtraEditors.SimpleButton();
		_previousSimpleButton = new DevExpress.XtraEditors.SimpleButton();
		_queryUserControl = new CodeEditorControl();
		_criteriaLabelControl = new DevExpress.XtraEditors.LabelControl();
		_showQueryPanelCheckBox = new DevExpress.XtraEditors.CheckEdit();
		_useTZDBTimeCheckBox = new DevExpress.XtraEditors.CheckEdit();
		_Top = new System.Windows.Forms.TableLayoutPanel();
		_queryTagsUserControl = new CodeEditorControl();
		_labelControl3 = new DevExpress.XtraEditors.LabelControl();
		_resultPopupMenu = new DevExpress.XtraBars.PopupMenu(components);
		((System.ComponentModel.ISupportInitialize)_mainPanel).BeginInit();
		_mainPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)SplitContainer).BeginInit();
		SplitContainer.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)_buttonResultRightPanel).BeginInit();
		_buttonResultRightPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)_resultLeftPanel).BeginInit();
		_resultLeftPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)_resultTreeView).BeginInit();
		((System.ComponentModel.ISupportInitialize)_topPanel).BeginInit();
		_topPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)_exportDropDownPopupMenu).BeginInit();
		((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
		((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
		((System.ComponentModel.ISupportInitialize)_gridRepositoryCheckBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)_gridRepositoryComboBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)_showQueryPanelCheckBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)_useTZDBTimeCheckBox.Properties).BeginInit();
		_Top.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)_resultPopupMenu).BeginInit();
		base.SuspendLayout();
		_mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		_mainPanel.Controls.Add(SplitContainer);
		_mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		_mainPanel.Location = new System.Drawing.Point(0, 31);
		_mainPanel.Margin = new System.Windows.Forms.Padding(4);
		_mainPanel.Name = "_mainPanel";
		_mainPanel.Size = new System.Drawing.Size(821, 655);
		_mainPanel.TabIndex = 0;
		SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		SplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
		SplitContainer.Horizontal = false;
		SplitContainer.Location = new System.Drawing.Point(0, 0);
		SplitContainer.Name = "_splitContainerControl1";
		SplitContainer.Panel1.Controls.Add(_buttonResultRightPanel);
		SplitContainer.Panel1.Controls.Add(_topSplitter);
		SplitContainer.Panel1.Controls.Add(_topPanel);
		SplitContainer.Panel1.MinSize = 250;
		SplitContainer.Panel2.Controls.Add(_Top);
		SplitContainer.Panel2.MinSize = 200;
		SplitContainer.Panel2.Text = "Panel 2";
		SplitContainer.Size = new System.Drawing.Size(821, 655);
		SplitContainer.SplitterPosition = 291;
		SplitContainer.TabIndex = 0;
		SplitContainer.Text = "splitContainerControl1";
		_buttonResultRightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		_buttonResultRightPanel.Controls.Add(_resultLeftPanel);
		_buttonResultRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		_buttonResultRightPanel.Location = new System.Drawing.Point(0, 178);
		_buttonResultRightPanel.MinimumSize = new System.Drawing.Size(0, 100);
		_buttonResultRightPanel.Name = "_buttonResultRightPanel";
		_buttonResultRightPanel.Size = new System.Drawing.Size(821, 181);
		_buttonResultRightPanel.TabIndex = 9;
		_resultLeftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		_resultLeftPanel.Controls.Add(_resultTreeView);
		_resultLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		_resultLeftPanel.Location = new System.Drawing.Point(0, 0);
		_resultLeftPanel.MinimumSize = new System.Drawing.Size(0, 100);
		_resultLeftPanel.Name = "_resultLeftPanel";
		_resultLeftPanel.Size = new System.Drawing.Size(821, 181);
		_resultLeftPanel.TabIndex = 3;
		_resultTreeView.Appearance.HeaderPanel.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_resultTreeView.Appearance.HeaderPanel.Options.UseFont = true;
		_resultTreeView.Appearance.Row.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_resultTreeView.Appearance.Row.Options.UseFont = true;
		_resultTreeView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[10] { _id, _ceatedTime, _cost, _ip, _success, _time, _eventid, _receiveTime, _retry, _ip0 });
		_resultTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
		_resultTreeView.Location = new System.Drawing.Point(0, 0);
		_resultTreeView.Margin = new System.Windows.Forms.Padding(4);
		_resultTreeView.MinimumSize = new System.Drawing.Size(0, 100);
		_resultTreeView.Name = "_resultTreeView";
		_resultTreeView.OptionsBehavior.Editable = false;
		_resultTreeView.OptionsMenu.EnableColumnMenu = false;
		_resultTreeView.OptionsMenu.EnableFooterMenu = false;
		_resultTreeView.OptionsView.ShowRoot = false;
		_resultTreeView.Size = new System.Drawing.Size(821, 181);
		_resultTreeView.TabIndex = 2;
		_resultTreeView.FocusedNodeChanged += delegate
		{
			if (_updateDepth == 0)
			{
				_focusChanged?.Invoke();
			}
		};
		_id.AppearanceCell.Options.UseTextOptions = true;
		_id.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		_id.Caption = "ID";
		_id.FieldName = "ID";
		_id.Name = "_id";
		_id.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_id.Visible = true;
		_id.VisibleIndex = 0;
		_id.Width = 84;
		_ceatedTime.Caption = "CeatedTime";
		_ceatedTime.FieldName = "CeatedTime";
		_ceatedTime.Name = "_ceatedTime";
		_ceatedTime.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_ceatedTime.Visible = true;
		_ceatedTime.VisibleIndex = 1;
		_cost.AppearanceCell.Options.UseTextOptions = true;
		_cost.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		_cost.Caption = "Cost";
		_cost.FieldName = "Cost";
		_cost.Name = "_cost";
		_cost.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_cost.Visible = true;
		_cost.VisibleIndex = 2;
		_cost.Width = 93;
		_ip.Caption = "Ip";
		_ip.FieldName = StringLookup.GetString(-1399724436);
		_ip.Name = StringLookup.GetString(-1399724436);
		_ip.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
		_ip.Visible = true;
		_ip.VisibleIndex = 3;
		_ip.Width = 45;
		_success.Caption = "Success";
		_success.FieldName = "Success";
		_success.Name = "_success";
		_success.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
		_success.Visible = true;
		_success.VisibleIndex = 4;
		_success.Width = 96;
		_time.Caption = "Time";
		_time.FieldName = "Time";
		_time.Name = "_time";
		_time.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_time.Visible = true;
		_time.VisibleIndex = 5;
		_time.Width = 98;
		_eventid.Caption = "EventId";
		_eventid.FieldName = StringLookup.GetString(-1399724072);
		_eventid.Name = StringLookup.GetString(-1399724072);
		_eventid.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_eventid.Visible = true;
		_eventid.VisibleIndex = 6;
		_receiveTime.Caption = "ReceiveTime";
		_receiveTime.FieldName = "ReceiveTime";
		_receiveTime.Name = "_receiveTime";
		_receiveTime.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_receiveTime.Visible = true;
		_receiveTime.VisibleIndex = 7;
		_retry.Caption = "Retry";
		_retry.FieldName = "Retry";
		_retry.Name = "_retry";
		_retry.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
		_retry.Visible = true;
		_retry.VisibleIndex = 8;
		_ip0.Caption = "Ip0";
		_ip0.FieldName = "Ip0";
		_ip0.Name = "_ip0";
		_ip0.Visible = true;
		_ip0.VisibleIndex = 9;
		_topSplitter.Cursor = System.Windows.Forms.Cursors.HSplit;
		_topSplitter.Dock = System.Windows.Forms.DockStyle.Top;
		_topSplitter.Location = new System.Drawing.Point(0, 173);
		_topSplitter.Name = "_topSplitter";
		_topSplitter.Size = new System.Drawing.Size(821, 5);
		_topSplitter.TabIndex = 8;
		_topSplitter.TabStop = false;
		_topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		_topPanel.Controls.Add(_resultLabelControl);
		_topPanel.Controls.Add(_exportDropDownButton);
		_topPanel.Controls.Add(_nextSimpleButton);
		_topPanel.Controls.Add(_previousSimpleButton);
		_topPanel.Controls.Add(_queryUserControl);
		_topPanel.Controls.Add(_criteriaLabelControl);
		_topPanel.Controls.Add(_showQueryPanelCheckBox);
		_topPanel.Controls.Add(_useTZDBTimeCheckBox);
		_topPanel.Dock = System.Windows.Forms.DockStyle.Top;
		_topPanel.Location = new System.Drawing.Point(0, 0);
		_topPanel.MinimumSize = new System.Drawing.Size(0, 40);
		_topPanel.Name = "_topPanel";
		_topPanel.Size = new System.Drawing.Size(821, 173);
		_topPanel.TabIndex = 0;
		_resultLabelControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_resultLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		_resultLabelControl.Location = new System.Drawing.Point(470, 143);
		_resultLabelControl.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
		_resultLabelControl.Name = "_resultLabelControl";
		_resultLabelControl.Size = new System.Drawing.Size(254, 25);
		_resultLabelControl.TabIndex = 24;
		_resultLabelControl.Text = "result";
		_exportDropDownButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_exportDropDownButton.Appearance.Options.UseFont = true;
		_exportDropDownButton.DropDownControl = _exportDropDownPopupMenu;
		_exportDropDownButton.Location = new System.Drawing.Point(320, 142);
		_exportDropDownButton.MenuManager = barManager1;
		_exportDropDownButton.Name = "_exportDropDownButton";
		_exportDropDownButton.Size = new System.Drawing.Size(135, 25);
		_exportDropDownButton.TabIndex = 23;
		_exportDropDownButton.Text = "export to...";
		_exportDropDownPopupMenu.Manager = barManager1;
		_exportDropDownPopupMenu.Name = "_exportDropDownPopupMenu";
		barManager1.AllowCustomization = false;
		barManager1.AllowQuickCustomization = false;
		barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[1] { bar1 });
		barManager1.DockControls.Add(barDockControlTop);
		barManager1.DockControls.Add(barDockControlBottom);
		barManager1.DockControls.Add(barDockControlLeft);
		barManager1.DockControls.Add(barDockControlRight);
		barManager1.Form = this;
		barManager1.Images = imageCollection1;
		barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[4] { _refreshButtonItem, _editModelRowButtonItem, _showBarButtonItem, _exportResultBarButtonItem });
		barManager1.MaxItemId = 9;
		barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[2] { _gridRepositoryCheckBox, _gridRepositoryComboBox });
		bar1.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		bar1.Appearance.Options.UseFont = true;
		bar1.BarName = "Tools";
		bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
		bar1.DockCol = 0;
		bar1.DockRow = 0;
		bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
		bar1.FloatLocation = new System.Drawing.Point(49, 167);
		bar1.FloatSize = new System.Drawing.Size(46, 24);
		bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[4]
		{
			new DevExpress.XtraBars.LinkPersistInfo(_refreshButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(_editModelRowButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(_showBarButtonItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(_exportResultBarButtonItem, true)
		});
		bar1.OptionsBar.AllowQuickCustomization = false;
		bar1.OptionsBar.DisableClose = true;
		bar1.OptionsBar.DisableCustomization = true;
		bar1.OptionsBar.DrawDragBorder = false;
		bar1.OptionsBar.UseWholeRow = true;
		bar1.Text = "Tools";
		_refreshButtonItem.Caption = "Refresh";
		_refreshButtonItem.Hint = "Refresh";
		_refreshButtonItem.Id = 3;
		_refreshButtonItem.ImageIndex = 0;
		_refreshButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
		_refreshButtonItem.Name = "_refreshButtonItem";
		_editModelRowButtonItem.Caption = "Edit Row";
		_editModelRowButtonItem.Hint = "Edit Row";
		_editModelRowButtonItem.Id = 4;
		_editModelRowButtonItem.ImageIndex = 2;
		_editModelRowButtonItem.Name = "_editModelRowButtonItem";
		_showBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
		_showBarButtonItem.Caption = "ShowQueryPanel";
		_showBarButtonItem.Id = 7;
		_showBarButtonItem.ImageIndex = 3;
		_showBarButtonItem.Name = "_showBarButtonItem";
		_showBarButtonItem.ItemClick += OnShowBarButtonItemClick;
		_exportResultBarButtonItem.Caption = "ExportResult";
		_exportResultBarButtonItem.Id = 8;
		_exportResultBarButtonItem.ImageIndex = 6;
		_exportResultBarButtonItem.Name = "_exportResultBarButtonItem";
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		barDockControlTop.Location = new System.Drawing.Point(0, 0);
		barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
		barDockControlTop.Size = new System.Drawing.Size(821, 31);
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		barDockControlBottom.Location = new System.Drawing.Point(0, 686);
		barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
		barDockControlBottom.Size = new System.Drawing.Size(821, 0);
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		barDockControlLeft.Location = new System.Drawing.Point(0, 31);
		barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
		barDockControlLeft.Size = new System.Drawing.Size(0, 655);
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		barDockControlRight.Location = new System.Drawing.Point(821, 31);
		barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
		barDockControlRight.Size = new System.Drawing.Size(0, 655);
		imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("imageCollection1.ImageStream");
		imageCollection1.Images.SetKeyName(0, "ListView_Icon_12968.png");
		imageCollection1.Images.SetKeyName(1, "ListView_Icon_13102.png");
		imageCollection1.Images.SetKeyName(2, "ListView_Icon_13045.png");
		imageCollection1.Images.SetKeyName(3, "Optimize_Icon_24791.png");
		imageCollection1.Images.SetKeyName(4, "ListView_Icon_13045.png");
		imageCollection1.Images.SetKeyName(5, "arrow_r.png");
		imageCollection1.Images.SetKeyName(6, "Payment_Icon_14087.png");
		_gridRepositoryCheckBox.AutoHeight = false;
		_gridRepositoryCheckBox.Name = "_gridRepositoryCheckBox";
		_gridRepositoryComboBox.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_gridRepositoryComboBox.Appearance.Options.UseFont = true;
		_gridRepositoryComboBox.AppearanceDropDown.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_gridRepositoryComboBox.AppearanceDropDown.Options.UseFont = true;
		_gridRepositoryComboBox.AutoHeight = false;
		_gridRepositoryComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		_gridRepositoryComboBox.ImmediatePopup = true;
		_gridRepositoryComboBox.Name = "_gridRepositoryComboBox";
		_gridRepositoryComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		_nextSimpleButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_nextSimpleButton.Appearance.Options.UseFont = true;
		_nextSimpleButton.ImageIndex = 4;
		_nextSimpleButton.ImageList = imageCollection1;
		_nextSimpleButton.Location = new System.Drawing.Point(199, 142);
		_nextSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		_nextSimpleButton.Name = "_nextSimpleButton";
		_nextSimpleButton.Size = new System.Drawing.Size(115, 25);
		_nextSimpleButton.TabIndex = 22;
		_nextSimpleButton.Text = "next page";
		_nextSimpleButton.ToolTip = "continuation";
		_previousSimpleButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_previousSimpleButton.Appearance.Options.UseFont = true;
		_previousSimpleButton.ImageIndex = 5;
		_previousSimpleButton.ImageList = imageCollection1;
		_previousSimpleButton.Location = new System.Drawing.Point(76, 142);
		_previousSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		_previousSimpleButton.Name = "_previousSimpleButton";
		_previousSimpleButton.Size = new System.Drawing.Size(115, 25);
		_previousSimpleButton.TabIndex = 21;
		_previousSimpleButton.Text = "previous page";
		_previousSimpleButton.ToolTip = "next page";
		_queryUserControl.AutocompleteEnabled = true;
		_queryUserControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
		_queryUserControl.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
		_queryUserControl.SetAutocompleteSource(null);
		_queryUserControl.Location = new System.Drawing.Point(76, 66);
		_queryUserControl.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
		_queryUserControl.Name = "queryUserControl";
		_queryUserControl.SetReadOnly(false);
		_queryUserControl.SetText(string.Empty);
		_queryUserControl.Size = new System.Drawing.Size(732, 70);
		_queryUserControl.TabIndex = 15;
		_criteriaLabelControl.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_criteriaLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		_criteriaLabelControl.Location = new System.Drawing.Point(12, 66);
		_criteriaLabelControl.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
		_criteriaLabelControl.Name = "labelControl2";
		_criteriaLabelControl.Size = new System.Drawing.Size(54, 17);
		_criteriaLabelControl.TabIndex = 13;
		_criteriaLabelControl.Text = "criterial";
		_showQueryPanelCheckBox.Location = new System.Drawing.Point(10, 37);
		_showQueryPanelCheckBox.Name = "_showQueryPanelCheckBox";
		_showQueryPanelCheckBox.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_showQueryPanelCheckBox.Properties.Appearance.Options.UseFont = true;
		_showQueryPanelCheckBox.Properties.Caption = "Show Query Panel";
		_showQueryPanelCheckBox.Size = new System.Drawing.Size(331, 21);
		_showQueryPanelCheckBox.TabIndex = 2;
		_useTZDBTimeCheckBox.Location = new System.Drawing.Point(10, 10);
		_useTZDBTimeCheckBox.Name = "_useTZDBTimeCheckBox";
		_useTZDBTimeCheckBox.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_useTZDBTimeCheckBox.Properties.Appearance.Options.UseFont = true;
		_useTZDBTimeCheckBox.Properties.Caption = "Use Database Time";
		_useTZDBTimeCheckBox.Size = new System.Drawing.Size(331, 21);
		_useTZDBTimeCheckBox.TabIndex = 1;
		_Top.ColumnCount = 1;
		_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100f));
		_Top.Controls.Add(_queryTagsUserControl, 0, 1);
		_Top.Controls.Add(_labelControl3, 0, 0);
		_Top.Dock = System.Windows.Forms.DockStyle.Fill;
		_Top.Location = new System.Drawing.Point(0, 0);
		_Top.MinimumSize = new System.Drawing.Size(0, 200);
		_Top.Name = "_Top";
		_Top.RowCount = 2;
		_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22f));
		_Top.RowStyles.Add(new System.Windows.Forms.RowStyle());
		_Top.Size = new System.Drawing.Size(821, 291);
		_Top.TabIndex = 22;
		_queryTagsUserControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
		_queryTagsUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
		_queryTagsUserControl.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
		_queryTagsUserControl.SetAutocompleteSource(null);
		_queryTagsUserControl.Location = new System.Drawing.Point(4, 26);
		_queryTagsUserControl.Margin = new System.Windows.Forms.Padding(4);
		_queryTagsUserControl.Name = "queryUserControl";
		_queryTagsUserControl.SetReadOnly(false);
		_queryTagsUserControl.SetText(string.Empty);
		_queryTagsUserControl.Size = new System.Drawing.Size(813, 261);
		_queryTagsUserControl.TabIndex = 19;
		_labelControl3.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		_labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		_labelControl3.Location = new System.Drawing.Point(12, 5);
		_labelControl3.Margin = new System.Windows.Forms.Padding(12, 5, 3, 2);
		_labelControl3.Name = "_labelControl3";
		_labelControl3.Size = new System.Drawing.Size(85, 15);
		_labelControl3.TabIndex = 13;
		_labelControl3.Text = "query tags";
		_resultPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[2]
		{
			new DevExpress.XtraBars.LinkPersistInfo(_editModelRowButtonItem),
			new DevExpress.XtraBars.LinkPersistInfo(_refreshButtonItem, true)
		});
		_resultPopupMenu.Manager = barManager1;
		_resultPopupMenu.Name = "_resultPopupMenu";
		base.Controls.Add(_mainPanel);
		base.Controls.Add(barDockControlLeft);
		base.Controls.Add(barDockControlRight);
		base.Controls.Add(barDockControlBottom);
		base.Controls.Add(barDockControlTop);
		this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f);
		base.Margin = new System.Windows.Forms.Padding(4);
		base.Name = "FileSearchView";
		base.Size = new System.Drawing.Size(821, 686);
		((System.ComponentModel.ISupportInitialize)_mainPanel).EndInit();
		_mainPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)SplitContainer).EndInit();
		SplitContainer.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)_buttonResultRightPanel).EndInit();
		_buttonResultRightPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)_resultLeftPanel).EndInit();
		_resultLeftPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)_resultTreeView).EndInit();
		((System.ComponentModel.ISupportInitialize)_topPanel).EndInit();
		_topPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)_exportDropDownPopupMenu).EndInit();
		((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
		((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
		((System.ComponentModel.ISupportInitialize)_gridRepositoryCheckBox).EndInit();
		((System.ComponentModel.ISupportInitialize)_gridRepositoryComboBox).EndInit();
		((System.ComponentModel.ISupportInitialize)_showQueryPanelCheckBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)_useTZDBTimeCheckBox.Properties).EndInit();
		_Top.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)_resultPopupMenu).EndInit();
		base.ResumeLayout(false);
	}
}
