/*
 * Shows a list of BSON documents in one of three views: a tree of fields, a table, or numbered
 * JSON text, chosen with the checked toolbar buttons. Loading stores the documents, clears all
 * three views and their built flags, then renders only the active view. The other views are built
 * lazily the first time SetViewMode switches to them. SetCommandStatus recomputes the navigation
 * and expand buttons after each load, view switch and focus change. The context menu's BeforePopup
 * records the cursor position, which Copy Value later uses for hit testing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MongoDB.Bson;

internal sealed partial class BsonViewerForm : PlaceholderPanel, IDocumentEditor4
{
	/// <summary>
	/// Running counter used only while the tree is built, so each top-level document node can be
	/// labelled "[n]". SetTreeData resets it to 0 and increments it after each document.
	/// </summary>
	private int _documentIndex;

	/// <summary>
	/// Null until the first load; each Set*Data method checks for null before building.
	/// </summary>
	private List<BsonDocument> _documents;

	private ViewMode _viewMode;

	/// <summary>
	/// The three built flags make each view render at most once per load. LoadDocuments clears all
	/// of them, and the matching Set*Data method sets its flag once it has built.
	/// </summary>
	private bool _treeBuilt;

	private bool _textBuilt;

	private bool _tableBuilt;

	/// <summary>
	/// Filled by the converter when the table view is built; SetCommandStatus reads its row count
	/// to decide whether Next and Last are enabled.
	/// </summary>
	private DataTable _dataTable;

	private bool _expandAll;

	/// <summary>
	/// False only for a single-document load; the document's elements then become top-level tree
	/// nodes with no "[n]" wrapper node.
	/// </summary>
	private bool _valueVisible;

	/// <summary>
	/// Screen coordinates of the cursor when the context menu opened. Copy Value hit-tests with
	/// this point, not the current cursor, which sits over the menu item when it is clicked.
	/// </summary>
	private Point _mousePosition;

	/// <summary>
	/// Formats values for the tree and produces the table and JSON text; ApplySettings replaces it.
	/// </summary>
	private BsonConverter _converter;

	private ExportOptions2 _settings;

	private IContainer components;

	private BarManager barManager_Menus;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private Bar bar2;

	private BarButtonItem barButtonItemNext;

	private BarButtonItem barButtonItemLast;

	private BarButtonItem barButtonItemPrev;

	private BarButtonItem barButtonItemFirst;

	private ImageCollection imageCollectionSource;

	private PanelControl panelControl1;

	private RepositoryItemSpinEdit repositoryItemSpinEdit1;

	private RepositoryItemComboBox repositoryItemComboBox1;

	private XtraTabControl xtraTabControl1;

	private XtraTabPage xtraTabPageTree;

	private XtraTabPage xtraTabPageText;

	private XtraTabPage xtraTabPageTable;

	private TreeList treeListDocuments;

	private global::DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnField;

	private global::DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnValue;

	private global::DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;

	private PanelControl panelControlPanel;

	private SimpleButton simpleButtonCancel;

	private LabelControl labelControlCancel;

	private PopupMenu popupMenuTreeList;

	private RepositoryItemButtonEdit repositoryItemButtonEditEditColumn;

	private Bar bar3;

	private RepositoryItemTextEdit repositoryItemTextEdit1;

	private BarStaticItem barStaticItem1;

	private BarButtonItem barButtonItemCommand;

	private BarButtonItem barButtonItemTreeView;

	private BarButtonItem barButtonItemTableView;

	private BarButtonItem barButtonItemTextView;

	private CodeEditorControl codeEditorText;

	private BarStaticItem barStaticItem2;

	private global::DevExpress.XtraGrid.GridControl gridControlDocuments;

	private GridView gridViewDocuments;

	private BarStaticItem barStaticItem3;

	private BarButtonItem barButtonItemExpandAll;

	private BarButtonItem barButtonItemCollapseAll;

	private BarButtonItem barButtonItemCopyValue;

	public BsonViewerForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Unlike the parameterless constructor, this one attaches the context menu to both the tree
	/// and the grid, wraps the command button through the dialog context, and sets defaults. The
	/// closing SetViewMode call finds no documents, so it builds nothing and leaves every
	/// navigation button disabled.
	/// </summary>
	public BsonViewerForm(DialogContext dialogContext)
	{
		InitializeComponent();
		panelControlPanel.Visible = false;
		barManager_Menus.SetPopupContextMenu(treeListDocuments, popupMenuTreeList);
		barManager_Menus.SetPopupContextMenu(gridControlDocuments, popupMenuTreeList);
		CommandItem = dialogContext.CreateBarItemAdapter(barButtonItemCommand);
		_viewMode = ViewMode.Tree;
		_settings = new ExportOptions2();
		_converter = new BsonConverter();
		SetViewMode();
	}

	public IColumnView CommandItem { get; private set; }
	public IColumnView GetToolbar() => CommandItem;

	/// <summary>
	/// Each enabled option adds one flag; e.g. trim and quote-all set gives TrimValues | QuoteAll.
	/// The built flags are left as they are, so views already rendered keep their old formatting
	/// until the next load.
	/// </summary>
	public void ApplySettings(ExportOptions2 settings)
	{
		DisplayFlags flags = DisplayFlags.None;
		if (settings.GetTrimValues())
		{
			flags |= DisplayFlags.TrimValues;
		}
		if (settings.GetWriteBom())
		{
			flags |= DisplayFlags.WriteBom;
		}
		if (settings.GetQuoteAll())
		{
			flags |= DisplayFlags.QuoteAll;
		}
		_converter = new BsonConverter(flags, settings.GetKind(), settings.GetTimeMode());
		_settings = settings;
	}

	public void SetFont(string fontName, int fontSize)
	{
		// One Font instance is shared by the tree, the grid and the text box; the text view
		// receives it through its inner text box.
		Font font = new Font(fontName, fontSize);
		treeListDocuments.Font = font;
		treeListDocuments.Appearance.HeaderPanel.Font = font;
		treeListDocuments.Appearance.Row.Font = font;
		gridViewDocuments.Appearance.HeaderPanel.Font = font;
		gridViewDocuments.Appearance.Row.Font = font;
		codeEditorText.GetTextBox().Font = font;
	}

	public void LoadDocuments(IEnumerable<BsonDocument> documents, bool expandall)
	{
		// Multi-document load with detail view on, so each document gets its own "[n]" root node
		// in the tree.
		LoadDocuments(documents, expandall, true);
	}

	public void LoadDocument(BsonDocument document, bool expandall)
	{
		// Wraps the document in a one-element array and turns detail view off, so its fields
		// appear directly at the top level of the tree.
		LoadDocuments(new BsonDocument[1] { document }, expandall, false);
	}

	private void LoadDocuments(IEnumerable<BsonDocument> documents, bool expandall, bool detailview)
	{
		// Copies the sequence into a list, so the source is enumerated only once here and Count is
		// available for the caption.
		_documents = new List<BsonDocument>(documents);
		_expandAll = expandall;
		_valueVisible = detailview;
		// The wait panel is hidden in finally even if building throws; in that case
		// SetCommandStatus and the caption update are skipped because the exception propagates.
		panelControlPanel.Visible = true;
		try
		{
			// Clears every view, not only the active one, so switching later cannot show data from
			// the previous load.
			_treeBuilt = false;
			_tableBuilt = false;
			_textBuilt = false;
			treeListDocuments.ClearNodes();
			codeEditorText.Text = string.Empty;
			gridViewDocuments.DataController.DataSource = null;
			gridViewDocuments.Columns.Clear();
			switch (_viewMode)
			{
				case ViewMode.Tree:
				SetTreeData();
				break;
				case ViewMode.Table:
				SetTableData();
				break;
				case ViewMode.Text:
				SetTextData();
				break;
				default:
				throw new ArgumentOutOfRangeException();
			}
		}
		finally
		{
			panelControlPanel.Visible = false;
		}
		SetCommandStatus();
		// Counts loaded documents whatever the view, e.g. "3 documents".
		barStaticItem1.Caption = string.Format("{0} documents", _documents.Count);
	}

	/// <summary>
	/// Begin/EndUnboundLoad bracket all node additions so the tree is updated once. The early
	/// return on null still runs the finally block and leaves _treeBuilt false, so a later load
	/// builds.
	/// </summary>
	private void SetTreeData()
	{
		if (!_treeBuilt)
		{
			treeListDocuments.BeginUnboundLoad();
			try
			{
				_documentIndex = 0;
				treeListDocuments.ClearNodes();
				if (_documents == null)
				{
					return;
				}
				foreach (BsonDocument document in _documents)
				{
					AddDocumentNode(document, null, _valueVisible);
					_documentIndex++;
				}
				if (treeListDocuments.Nodes.Count != 0)
				{
					// Focusing the first root gives the navigation buttons a current document to
					// start from.
					treeListDocuments.SetFocusedNode(treeListDocuments.Nodes[0]);
				}
				if (_expandAll)
				{
					treeListDocuments.ExpandAll();
				}
				_treeBuilt = true;
			}
			finally
			{
				treeListDocuments.EndUnboundLoad();
			}
		}
	}

	/// <summary>
	/// When visible is false, documentNode is null, so AddDocument appends the fields with no
	/// parent, i.e. at the top level. For the second document _documentIndex is 1, giving the label
	/// "[1]"; the Value column shows "{ k element(s) }".
	/// </summary>
	private void AddDocumentNode(BsonDocument document, TreeListNode parentNode, bool visible)
	{
		TreeListNode documentNode = (visible ? treeListDocuments.AppendNode(null, parentNode) : null);
		AddDocument(document, documentNode);
		if (documentNode != null)
		{
			SetInfoBarNode(documentNode, document);
			string value = string.Format("[{0}]", _documentIndex);
			documentNode.SetValue(treeListColumnField, value);
		}
	}

	private void AddDocument(BsonDocument document, TreeListNode node)
	{
		foreach (BsonElement element in document.Elements)
		{
			AddElement(node, element.Name, element.Value);
		}
	}

	/// <summary>
	/// Recursion: embedded documents recurse through AddDocument, arrays recurse with names "[0]",
	/// "[1]" and so on, and any other type stays a leaf. E.g. {a: [1, {b: 2}]} yields a → [0], [1]
	/// → b.
	/// </summary>
	private void AddElement(TreeListNode node, string name, BsonValue value)
	{
		TreeListNode treeListNode = treeListDocuments.AppendNode(null, node);
		treeListNode.SetValue(treeListColumnField, name);
		SetInfoBarNode(treeListNode, value);
		switch (value.BsonType)
		{
			case BsonType.Document:
			AddDocument((BsonDocument)value, treeListNode);
			break;
			case BsonType.Array:
			{
				int index = 0;
				foreach (BsonValue item in ((BsonArray)value).Values)
				{
					AddElement(treeListNode, GetArrayIndexName(index), item);
					index++;
				}
				break;
			}
		}
	}

	private static string GetArrayIndexName(int index)
	{
		return string.Format("[{0}]", index);
	}

	private void SetInfoBarNode(TreeListNode node, BsonValue value)
	{
		// Containers show their element count instead of a formatted value; binary values show
		// their subtype name in the Type column instead of the general type name.
		string name = BsonTypeNames.GetBsonTypeName(value.BsonType);
		string strValue;
		switch (value.BsonType)
		{
			case BsonType.Document:
			strValue = $"{{ {((BsonDocument)value).ElementCount} element(s) }}";
			break;
			case BsonType.Array:
			strValue = $"{{ {((BsonArray)value).Count} element(s) }}";
			break;
			case BsonType.Binary:
			name = BsonTypeNames.GetBinarySubTypeName(value.AsBsonBinaryData.SubType);
			strValue = _converter.FormatValue(value);
			break;
			default:
			strValue = _converter.FormatValue(value);
			break;
		}
		node.SetValue(treeListColumnType, name);
		node.SetValue(treeListColumnValue, strValue);
	}

	private TreeListNode GetCurrentRootNode()
	{
		// Climbs from the focused node up to level 0, so navigation works by document even when a
		// nested field has focus; returns null when nothing is focused.
		TreeListNode treeListNode = treeListDocuments.FocusedNode;
		while (treeListNode != null && treeListNode.Level != 0)
		{
			treeListNode = treeListNode.ParentNode;
		}
		return treeListNode;
	}

	private void SetCommandStatus()
	{
		// Tree example: with three roots and focus inside the second, all four navigation buttons
		// are enabled; with focus in the first, Prev and First are disabled.
		CommandItem.SetEnabled(_documents != null && _documents.Count != 0);
		switch (_viewMode)
		{
			case ViewMode.Tree:
			{
				TreeListNode currentRootNode = GetCurrentRootNode();
				barButtonItemPrev.Enabled = currentRootNode != null && currentRootNode.PrevNode != null;
				barButtonItemFirst.Enabled = currentRootNode != null && currentRootNode != treeListDocuments.Nodes[0];
				barButtonItemNext.Enabled = currentRootNode != null && currentRootNode.NextNode != null;
				// Nodes[Count - 1] is evaluated only when a root node exists, so the index is
				// never -1.
				barButtonItemLast.Enabled = currentRootNode != null && currentRootNode != treeListDocuments.Nodes[treeListDocuments.Nodes.Count - 1];
				barButtonItemExpandAll.Enabled = barButtonItemCollapseAll.Enabled = treeListDocuments.Nodes.Count > 0;
				break;
			}
			case ViewMode.Table:
			{
				int focusedRowHandle = gridViewDocuments.FocusedRowHandle;
				// int.MinValue is treated as no focused row. With 5 rows and handle 4, Next and
				// Last are disabled.
				bool flag = _dataTable != null && focusedRowHandle != int.MinValue;
				barButtonItemPrev.Enabled = flag && focusedRowHandle != 0;
				barButtonItemFirst.Enabled = barButtonItemPrev.Enabled;
				barButtonItemNext.Enabled = flag && focusedRowHandle < _dataTable.Rows.Count - 1;
				barButtonItemLast.Enabled = barButtonItemNext.Enabled;
				barButtonItemExpandAll.Enabled = barButtonItemCollapseAll.Enabled = false;
				break;
			}
			case ViewMode.Text:
			{
				// The text view has no per-document stepping; First and Last jump to the first and
				// last line and are enabled only when text is present.
				bool flag2 = codeEditorText.GetText() != string.Empty;
				barButtonItemPrev.Enabled = false;
				barButtonItemFirst.Enabled = flag2;
				barButtonItemNext.Enabled = false;
				barButtonItemLast.Enabled = flag2;
				barButtonItemExpandAll.Enabled = barButtonItemCollapseAll.Enabled = false;
				break;
			}
			default:
			throw new ArgumentOutOfRangeException();
		}
	}

	private void SetViewMode()
	{
		// Selects the hidden tab page, updates the status caption and builds that view's data only
		// if it is not built yet.
		switch (_viewMode)
		{
			case ViewMode.Tree:
			xtraTabControl1.SelectedTabPage = xtraTabPageTree;
			barStaticItem2.Caption = "TreeView";
			SetTreeData();
			break;
			case ViewMode.Table:
			xtraTabControl1.SelectedTabPage = xtraTabPageTable;
			barStaticItem2.Caption = "TableView";
			SetTableData();
			break;
			case ViewMode.Text:
			xtraTabControl1.SelectedTabPage = xtraTabPageText;
			barStaticItem2.Caption = "TextView";
			SetTextData();
			break;
			default:
			throw new ArgumentOutOfRangeException();
		}
		SetCommandStatus();
	}

	private void SetTextData()
	{
		if (!_textBuilt)
		{
			if (_documents == null)
			{
				return;
			}
			codeEditorText.SetText(_converter.ToNumberedJson(_documents));
			_textBuilt = true;
		}
	}

	private void SetTableData()
	{
		if (!_tableBuilt && _documents != null)
		{
			_dataTable = _converter.ToDataTable(_documents);
			gridViewDocuments.DataController.DataSource = _dataTable;
			foreach (GridColumn item in gridViewDocuments.Columns)
			{
				item.Caption = item.FieldName;
				item.BestFit();
			}
			_tableBuilt = true;
		}
	}

	private void OnClickNextDocument(object sender, ItemClickEventArgs e)
	{
		// Tree mode focuses the next root and expands it fully. Table mode moves the grid row,
		// whose FocusedRowChanged handler refreshes the buttons. Text mode does nothing.
		switch (_viewMode)
		{
			case ViewMode.Tree:
			{
				TreeListNode currentRootNode2 = GetCurrentRootNode();
				if (currentRootNode2 != null && currentRootNode2.NextNode != null)
				{
					treeListDocuments.SetFocusedNode(currentRootNode2.NextNode);
					currentRootNode2.NextNode.ExpandAll();
					SetCommandStatus();
				}
				break;
			}
			case ViewMode.Table:
			gridViewDocuments.MoveNext();
			break;
			default:
			throw new ArgumentOutOfRangeException();
			case ViewMode.Text:
			break;
		}
	}

	private void OnClickPrevDocument(object sender, ItemClickEventArgs e)
	{
		switch (_viewMode)
		{
			case ViewMode.Tree:
			{
				TreeListNode currentRootNode2 = GetCurrentRootNode();
				if (currentRootNode2 != null && currentRootNode2.PrevNode != null)
				{
					treeListDocuments.SetFocusedNode(currentRootNode2.PrevNode);
					currentRootNode2.PrevNode.ExpandAll();
					SetCommandStatus();
				}
				break;
			}
			case ViewMode.Table:
			gridViewDocuments.MovePrev();
			break;
			default:
			throw new ArgumentOutOfRangeException();
			case ViewMode.Text:
			break;
		}
	}

	private void OnClickFirstDocument(object sender, ItemClickEventArgs e)
	{
		switch (_viewMode)
		{
			case ViewMode.Tree:
			{
				// Guards against an empty tree before reading Nodes[0].
				TreeListNode treeListNode2 = ((treeListDocuments.Nodes.Count == 0) ? null : treeListDocuments.Nodes[0]);
				if (treeListNode2 != null)
				{
					treeListDocuments.SetFocusedNode(treeListNode2);
					treeListNode2.ExpandAll();
					SetCommandStatus();
				}
				break;
			}
			case ViewMode.Table:
			gridViewDocuments.MoveFirst();
			break;
			case ViewMode.Text:
			codeEditorText.GoToFirstLine();
			break;
			default:
			throw new ArgumentOutOfRangeException();
		}
	}

	private void OnClickLastDocument(object sender, ItemClickEventArgs e)
	{
		switch (_viewMode)
		{
			case ViewMode.Tree:
			{
				TreeListNode treeListNode2 = ((treeListDocuments.Nodes.Count == 0) ? null : treeListDocuments.Nodes[treeListDocuments.Nodes.Count - 1]);
				if (treeListNode2 != null)
				{
					treeListDocuments.SetFocusedNode(treeListNode2);
					treeListNode2.ExpandAll();
					SetCommandStatus();
				}
				break;
			}
			case ViewMode.Table:
			gridViewDocuments.MoveLast();
			break;
			case ViewMode.Text:
			codeEditorText.GoToLastLine();
			break;
			default:
			throw new ArgumentOutOfRangeException();
		}
	}

	private void OnTreeListFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
	{
		SetCommandStatus();
	}

	private void OnGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		SetCommandStatus();
	}

	private void OnClickTreeView(object sender, ItemClickEventArgs e)
	{
		// DownChanged also fires when this button is released because another button in group 1
		// was pressed; checking Down switches mode only for the pressed button.
		if (barButtonItemTreeView.Down)
		{
			_viewMode = ViewMode.Tree;
			SetViewMode();
		}
	}

	private void OnClickTableView(object sender, ItemClickEventArgs e)
	{
		if (barButtonItemTableView.Down)
		{
			_viewMode = ViewMode.Table;
			SetViewMode();
		}
	}

	private void OnClickTextView(object sender, ItemClickEventArgs e)
	{
		if (barButtonItemTextView.Down)
		{
			_viewMode = ViewMode.Text;
			SetViewMode();
		}
	}

	private void OnClickExpandAll(object sender, ItemClickEventArgs e)
	{
		treeListDocuments.ExpandAll();
	}

	private void OnClickCollapseAll(object sender, ItemClickEventArgs e)
	{
		treeListDocuments.CollapseAll();
	}

	private void OnClickCopyValue(object sender, ItemClickEventArgs e)
	{
		switch (_viewMode)
		{
			case ViewMode.Tree:
			// Tree mode copies the value of whichever cell was under the cursor when the menu
			// opened; the Field, Value and Type columns can all be copied.
			TreeListHitInfo treeListHitInfo = treeListDocuments.CalcHitInfo(treeListDocuments.PointToClient(_mousePosition));
			if (treeListHitInfo.HitInfoType == HitInfoType.Cell && treeListHitInfo.Node != null && treeListHitInfo.Column != null)
			{
				object value = treeListHitInfo.Node.GetValue(treeListHitInfo.Column);
				if (value is string && (string)value != string.Empty)
				{
					Clipboard.SetText((string)value);
				}
			}
			break;
			case ViewMode.Table:
			// Table mode checks that the stored point was over a cell, but copies the focused
			// cell's value. Only non-empty strings reach the clipboard.
			if (gridViewDocuments.CalcHitInfo(gridControlDocuments.PointToClient(_mousePosition)).InRowCell && gridViewDocuments.FocusedValue != null)
			{
				object focusedValue = gridViewDocuments.FocusedValue;
				if (focusedValue is string && (string)focusedValue != string.Empty)
				{
					Clipboard.SetText((string)focusedValue);
				}
			}
			break;
			default:
			throw new ArgumentOutOfRangeException();
			case ViewMode.Text:
			break;
		}
	}

	private void OnBeforePopupTreeListPopup(object sender, CancelEventArgs e)
	{
		_mousePosition = MousePosition;
		bool flag = false;
		bool visible = false;
		switch (_viewMode)
		{
			case ViewMode.Tree:
			// Copy is enabled only when the menu opened over a cell; in text view it stays
			// disabled.
			flag = treeListDocuments.CalcHitInfo(treeListDocuments.PointToClient(_mousePosition)).HitInfoType == HitInfoType.Cell;
			visible = true;
			break;
			case ViewMode.Table:
			flag = gridViewDocuments.CalcHitInfo(gridControlDocuments.PointToClient(_mousePosition)).InRowCell;
			break;
			default:
			throw new ArgumentOutOfRangeException();
			case ViewMode.Text:
			break;
		}
		// Expand All and Collapse All links are shown only in tree view; the toolbar buttons are
		// not affected.
		foreach (BarItemLink itemLink in popupMenuTreeList.ItemLinks)
		{
			if (itemLink.Item == barButtonItemExpandAll)
			{
				itemLink.Visible = visible;
			}
			else if (itemLink.Item == barButtonItemCollapseAll)
			{
				itemLink.Visible = visible;
			}
		}
		barButtonItemCopyValue.Enabled = flag;
	}

	public bool IsMainBarVisible()
	{
		return bar2.Visible;
	}

	public void SetMainBarVisible(bool value)
	{
		// Hides or shows the toolbar and the status bar together, while IsMainBarVisible reports
		// only the toolbar.
		bar2.Visible = value;
		bar3.Visible = value;
	}

	public bool IsTypeColumnVisible()
	{
		return treeListColumnType.Visible;
	}

	public void SetTypeColumnVisible(bool value)
	{
		treeListColumnType.Visible = value;
	}

	public int GetValueColumnWidth()
	{
		// Reads the width of the Field column, as SetValueColumnWidth writes it.
		return treeListColumnField.Width;
	}

	public void SetValueColumnWidth(int value)
	{
		treeListColumnField.Width = value;
	}
}
