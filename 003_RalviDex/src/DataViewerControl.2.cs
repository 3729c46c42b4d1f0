/*
 * Shows a list of BSON documents in one of three views: a tree of nodes, a grid bound to a
 * DataTable, and numbered JSON text. Toolbar check buttons switch between the views. Loading
 * stores the documents in _docs, clears every view and fills only the active one. The other views
 * are built on their first switch by ApplyViewMode, guarded by per-view filled flags. All value
 * text comes from _documentExporter, which ApplyDocumentMap rebuilds, and UpdateNavigation must
 * run after each load, view switch or focus change to set the navigation buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MongoDB.Bson;
using MongoDB.Driver;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

public partial class DataViewerControl : UserControl, IDocumentWriter
{
    /// <summary>
    /// Builds only the designer-defined child controls. The popup menus, export item, converter and
    /// initial view are set up by the other constructor.
    /// </summary>
    public DataViewerControl()
    {
        InitializeComponent();
    }

    public DataViewerControl(IControlFactory options)
    {
        InitializeComponent();
        // The wait panel is shown only while LoadDocuments fills a view.
        paWait.Visible = false;
        // One popup menu serves both the tree and the grid, and pmTree_BeforePopup adjusts its
        // items to the current view.
        barManager.SetPopupContextMenu(tlData, pmTree);
        barManager.SetPopupContextMenu(edGrid, pmTree);
        // Wraps the export button. UpdateNavigation enables it only when documents are loaded.
        ReaderSettings = options.CreateBarItem(bbExportData);
        _viewMode = ViewMode.Tree;
        _navigatorTreeViewSettings = new WriteOptions();
        // Default converter, replaced whenever ApplyDocumentMap is called.
        _documentExporter = new BsonConverter();
        // _docs is still null here, so the fill step returns early and leaves its filled flag
        // false. This call only selects the tree tab and sets the button states.
        ApplyViewMode();
    }

    /// <summary>
    /// Maps three write-option switches to summary flags and rebuilds the converter; for example,
    /// Overwrite and Recursive set give RID | ModificationDate. The filled flags are not reset, so
    /// views already built keep their earlier text until the next load.
    /// </summary>
    public void ApplyDocumentMap(WriteOptions options)
    {
        // Starts with no flags, and each true option ORs in one flag.
        SummaryOptions summaryOptions = 0;
        if (options.Overwrite) summaryOptions |= SummaryOptions.RID;
        if (options.Append) summaryOptions |= SummaryOptions.CreationDate;
        if (options.Recursive) summaryOptions |= SummaryOptions.ModificationDate;
        _documentExporter = new BsonConverter(summaryOptions, options.Mode, options.Compression);
        _navigatorTreeViewSettings = options;
    }

    public void SetNameAndCount(string fontName, int fontSize)
    {
        // One font built from the name and point size is assigned to the tree, the grid headers
        // and rows, and the text editor, so all three views match.
        System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize);
        tlData.Font = font;
        tlData.Appearance.HeaderPanel.Font = font;
        tlData.Appearance.Row.Font = font;
        edView.Appearance.HeaderPanel.Font = font;
        edView.Appearance.Row.Font = font;
        edTextView.GetEditor().Font = font;
    }

    public void InsertManyDocuments(IEnumerable<BsonDocument> documents, bool expandAll)
    {
        // Each document gets its own header node labelled [0], [1] and so on.
        LoadDocuments(documents, expandAll, true);
    }

    public void InsertOneDocument(BsonDocument document, bool expandAll)
    {
        // A single document is shown without a header, so its fields become root nodes.
        LoadDocuments(new BsonDocument[] { document }, expandAll, false);
    }

    void LoadDocuments(IEnumerable<BsonDocument> documents, bool expandAll, bool showDocumentHeaders)
    {
        // The sequence is copied into a new list, and every view and the count caption read from
        // this list.
        _docs = new List<BsonDocument>(documents);
        _expandAllNeeded = expandAll;
        _tvShowDocumentsHeaders = showDocumentHeaders;
        paWait.Visible = true;
        try
        {
            // Clearing all three flags marks every view as stale. Only the active view is rebuilt
            // here; the others are rebuilt when the user switches to them.
            _tvIsFilled = false;
            _txtIsFilled = false;
            _tableViewIsFilled = false;
            tlData.ClearNodes();
            edTextView.Text = string.Empty;
            // The grid loses both its data and its columns so that FillTableView starts from an
            // empty grid.
            edView.DataController.DataSource = null;
            edView.Columns.Clear();
            switch (_viewMode)
            {
                case ViewMode.Tree:
                    FillTreeView();
                    break;
                case ViewMode.Table:
                    FillTableView();
                    break;
                case ViewMode.Text:
                    FillTextView();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        finally
        {
            // Runs even if a fill throws, so the wait panel is hidden again either way.
            paWait.Visible = false;
        }

        // Not reached if a fill throws. Refreshes the buttons and the count caption for the new
        // set.
        UpdateNavigation();
        bsDocFetched.Caption = string.Format("Documents count: {0}", _docs.Count);
    }

    void FillTreeView()
    {
        // Builds the tree at most once per load; later calls return at once while _tvIsFilled is
        // set.
        if (_tvIsFilled)
            return;
        // Node creation is batched inside the unbound-load bracket, and the finally block closes
        // it on the early null return as well.
        tlData.BeginUnboundLoad();
        try
        {
            // Reset so header labels restart at [0]. AddDocumentNode reads this counter for each
            // document.
            _treeviewIndex = 0;
            tlData.ClearNodes();
            if (_docs == null)
                return;
            foreach (BsonDocument doc in _docs)
            {
                AddDocumentNode(doc, null, _tvShowDocumentsHeaders);
                _treeviewIndex++;
            }

            // Focuses the first root so navigation has a starting point. The check is needed
            // because an empty list produces no nodes.
            if (tlData.Nodes.Count != 0)
                tlData.SetFocusedNode(tlData.Nodes[0]);
            if (_expandAllNeeded)
                tlData.ExpandAll();
            // Set only after a build from a non-null list, so a call made before any load is
            // retried later.
            _tvIsFilled = true;
        }
        finally
        {
            tlData.EndUnboundLoad();
        }
    }

    /// <summary>
    /// With a header, appends a root node for the document and puts its fields under it. Without
    /// one, documentNode is null and the fields are appended with no parent, as roots. The header's
    /// name is the running _treeviewIndex, so the third document shows [2].
    /// </summary>
    void AddDocumentNode(BsonDocument document, TreeListNode parentNode, bool showHeader)
    {
        TreeListNode documentNode = showHeader ? tlData.AppendNode(null, parentNode) : null;
        AddElementNodes(document, documentNode);
        if (documentNode != null)
        {
            SetNodeValue(documentNode, document);
            string index = string.Format("[{0}]", _treeviewIndex);
            documentNode.SetValue(tlcDocument, index);
        }
    }

    void AddElementNodes(BsonDocument document, TreeListNode parentNode)
    {
        // Appends one child per element in document order; AddValueNode handles recursion into
        // nested values.
        foreach (BsonElement bsonElement in document.Elements)
        {
            AddValueNode(parentNode, bsonElement.Name, bsonElement.Value);
        }
    }

    /// <summary>
    /// Adds a node named by the element name or array index, then recurses into arrays and embedded
    /// documents; every other BSON type ends as a leaf. For example, {a: [1, {b: 2}]} gives node a
    /// ({2 items}) with children [0] and [1], and [1] gets child b.
    /// </summary>
    void AddValueNode(TreeListNode parentNode, string name, BsonValue value)
    {
        TreeListNode childNode = tlData.AppendNode(null, parentNode);
        childNode.SetValue(tlcDocument, name);
        SetNodeValue(childNode, value);

        switch (value.BsonType)
        {
            case BsonType.Array:
                int index = 0;
                foreach (BsonValue bsonValue in value.AsBsonArray.Values)
                {
                    AddValueNode(childNode, FormatIndex(index), bsonValue);
                    index++;
                }

                break;
            case BsonType.Document:
                AddElementNodes(value.AsBsonDocument, childNode);
                break;
        }
    }

    /// <summary>
    /// Array element label; for example, 0 gives [0], the same form as document header labels.
    /// </summary>
    static string FormatIndex(int index)
    {
        return string.Format("[{0}]", index);
    }


    /// <summary>
    /// Fills the Type and Data columns. Documents and arrays show their size, so three fields give
    /// {3 items}; the doubled braces in the format string emit literal braces. Binary values show
    /// their subtype name in the Type column, and all non-container values are formatted by the
    /// converter.
    /// </summary>
    void SetNodeValue(TreeListNode node, BsonValue value)
    {
        string bType = BsonTypeNames.GetBsonTypeName(value.BsonType);
        string asString;
        switch (value.BsonType)
        {
            case BsonType.Document:
                asString = string.Format("{{{0} items}}", value.AsBsonDocument.ElementCount);
                break;
            case BsonType.Array:
                asString = string.Format("{{{0} items}}", value.AsBsonArray.Count);
                break;
            case BsonType.Binary:
                bType = BsonTypeNames.GetBinarySubTypeName(value.AsBsonBinaryData.SubType);
                asString = _documentExporter.FormatValue(value);
                break;
            default:
                asString = _documentExporter.FormatValue(value);
                break;
        }

        node.SetValue(tlcType, bType);
        node.SetValue(tlcData, asString);
    }

    /// <summary>
    /// Walks up from the focused node to its level-0 ancestor, so navigation steps between
    /// top-level nodes at any focused depth. Returns null when nothing is focused.
    /// </summary>
    TreeListNode GetFocusedRootNode()
    {
        TreeListNode selectedNode = tlData.FocusedNode;
        while (selectedNode != null)
        {
            if (selectedNode.Level == 0)
            {
                break;
            }

            selectedNode = selectedNode.ParentNode;
        }

        return selectedNode;
    }

    /// <summary>
    /// Sets which navigation, expand and collapse buttons are enabled for the current view.
    /// </summary>
    void UpdateNavigation()
    {
        ReaderSettings.Enabled = _docs != null && _docs.Count != 0;
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Table:
            {
                // int.MinValue counts as no focused row, and row handle 0 is the first row.
                int focusedRowHandle = edView.FocusedRowHandle;
                bool flag1 = _dataTable != null && focusedRowHandle != int.MinValue;
                bbPrev.Enabled = flag1 && focusedRowHandle != 0;
                bbFirst.Enabled = bbPrev.Enabled;
                // With 3 rows and handle 2 focused, 2 < 2 is false, so Next and Last are disabled.
                // The short-circuit means _dataTable is read only when it is non-null.
                bbNext.Enabled = flag1 && focusedRowHandle < _dataTable.Rows.Count - 1;
                bbLast.Enabled = bbNext.Enabled;
                bbExpandAll.Enabled = bbCollapseAll.Enabled = false;
                break;
            }
            case ViewMode.Tree:
            {
                TreeListNode selectedNode = GetFocusedRootNode();
                bbPrev.Enabled = selectedNode != null && selectedNode.PrevNode != null;
                // The null checks come first, so Nodes[0] and the last node are read only when
                // some node is focused, which implies roots exist.
                bbFirst.Enabled = selectedNode != null && selectedNode != tlData.Nodes[0];
                bbNext.Enabled = selectedNode != null && selectedNode.NextNode != null;
                bbLast.Enabled = selectedNode != null && selectedNode != tlData.Nodes[tlData.Nodes.Count - 1];
                bbExpandAll.Enabled = bbCollapseAll.Enabled = tlData.Nodes.Count > 0;
                break;
            }
            case ViewMode.Text:
            {
                // Text view has no per-document stepping. Only First and Last are enabled, and
                // only when the editor holds text.
                bool flag2 = edTextView.GetEditorText() != string.Empty;
                bbPrev.Enabled = false;
                bbFirst.Enabled = flag2;
                bbNext.Enabled = false;
                bbLast.Enabled = flag2;
                bbExpandAll.Enabled = bbCollapseAll.Enabled = false;
                break;
            }
        }
    }

    /// <summary>
    /// Shows the tab for _viewMode, updates the status caption and fills that view if it is stale.
    /// The fill is a no-op when the view is already built, so switching back and forth does not
    /// rebuild it.
    /// </summary>
    void ApplyViewMode()
    {
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Tree:
            {
                tcData.SelectedTabPage = tpTreeView;
                bsiViewMode.Caption = "Tree view";
                FillTreeView();
            }
                break;
            case ViewMode.Table:
            {
                tcData.SelectedTabPage = tpTableView;
                bsiViewMode.Caption = "Table view";
                FillTableView();
            }
                break;
            case ViewMode.Text:
            {
                tcData.SelectedTabPage = tpTextView;
                bsiViewMode.Caption = "Text view";
                FillTextView();
            }
                break;
        }

        UpdateNavigation();
    }

    void FillTextView()
    {
        if (_txtIsFilled)
            return;
        if (_docs == null)
            return;
        // The whole list becomes one numbered JSON text from the converter, built once per load.
        edTextView.SetEditorText(_documentExporter.ToNumberedJson(_docs));
        _txtIsFilled = true;
    }

    void FillTableView()
    {
        if (_tableViewIsFilled)
            return;
        if (_docs == null)
            return;
        // _dataTable is kept because UpdateNavigation reads its row count.
        _dataTable = _documentExporter.ToDataTable(_docs);
        edView.DataController.DataSource = _dataTable;
        foreach (DevExpress.XtraGrid.Columns.GridColumn column in edView.Columns)
        {
            // Each generated column is captioned with its field name and sized to fit its content.
            column.Caption = column.FieldName;
            column.BestFit();
        }

        _tableViewIsFilled = true;
    }

    /// <summary>
    /// In tree view, moves focus to the next root node and expands it fully. In table view, the
    /// grid moves its focused row and edView_FocusedRowChanged refreshes the buttons. In text view,
    /// the click does nothing.
    /// </summary>
    void bbNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        switch (_viewMode)
        {
            default:
            {
                throw new ArgumentOutOfRangeException();
            }
            case ViewMode.Tree:
            {
                TreeListNode selectedNode = GetFocusedRootNode();
                if (selectedNode != null && selectedNode.NextNode != null)
                {
                    tlData.SetFocusedNode(selectedNode.NextNode);
                    selectedNode.NextNode.ExpandAll();
                    UpdateNavigation();
                }
            }
                break;
            case ViewMode.Table:
            {
                edView.MoveNext();
            }
                break;
            case ViewMode.Text:
                break;
        }
    }

    /// <summary>
    /// Same as bbNext_ItemClick, but toward the previous root node or row.
    /// </summary>
    void bbPrev_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Tree:
            {
                TreeListNode selectedNode = GetFocusedRootNode();
                if (selectedNode != null && selectedNode.PrevNode != null)
                {
                    tlData.SetFocusedNode(selectedNode.PrevNode);
                    selectedNode.PrevNode.ExpandAll();
                    UpdateNavigation();
                }
            }
                break;
            case ViewMode.Table:
            {
                edView.MovePrev();
            }
                break;
            case ViewMode.Text:
                break;
        }
    }

    /// <summary>
    /// Jumps to the first root node or grid row; in text view, calls the editor's
    /// ClearAndGoToStart.
    /// </summary>
    void bbFirst_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Tree:
            {
                TreeListNode focusedNode = tlData.Nodes.Count != 0 ? tlData.Nodes[0] : null;
                if (focusedNode != null)
                {
                    tlData.SetFocusedNode(focusedNode);
                    focusedNode.ExpandAll();
                    UpdateNavigation();
                }
            }
                break;
            case ViewMode.Table:
            {
                edView.MoveFirst();
                break;
            }
            case ViewMode.Text:
            {
                edTextView.ClearAndGoToStart();
                break;
            }
        }
    }

    /// <summary>
    /// Jumps to the last root node or grid row; in text view, calls the editor's ClearAndGoToEnd.
    /// </summary>
    void bbLast_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Tree:
            {
                TreeListNode focusedNode = tlData.Nodes.Count != 0 ? tlData.Nodes[tlData.Nodes.Count - 1] : null;
                if (focusedNode != null)
                {
                    tlData.SetFocusedNode(focusedNode);
                    focusedNode.ExpandAll();
                    UpdateNavigation();
                }
            }
                break;
            case ViewMode.Table:
            {
                edView.MoveLast();
                break;
            }
            case ViewMode.Text:
            {
                edTextView.ClearAndGoToEnd();
                break;
            }
        }
    }

    void tlData_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        UpdateNavigation();
    }

    /// <summary>
    /// The three view buttons are check buttons in one group, so DownChanged fires for the button
    /// being released as well as the one pressed. The Down test lets only the newly pressed button
    /// change the mode.
    /// </summary>
    void bbTreeView_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (bbTreeView.Down)
        {
            _viewMode = ViewMode.Tree;
            ApplyViewMode();
        }
    }

    void bbTableView_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (bbTableView.Down)
        {
            _viewMode = ViewMode.Table;
            ApplyViewMode();
        }
    }

    void bbTextView_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (bbTextView.Down)
        {
            _viewMode = ViewMode.Text;
            ApplyViewMode();
        }
    }

    void edView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        UpdateNavigation();
    }

    /// <summary>
    /// Acts on the whole tree. UpdateNavigation enables this button only in tree view with at least
    /// one node.
    /// </summary>
    void bbExpandAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tlData.ExpandAll();
    }

    void bbCollapseAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tlData.CollapseAll();
    }

    /// <summary>
    /// Stores the mouse's screen position when the menu opens, so the copy command hit-tests the
    /// cell under the menu's opening point rather than the point where the menu item is clicked.
    /// Copy is enabled only over a data cell, and the Expand and Collapse links are shown only in
    /// tree view.
    /// </summary>
    void pmTree_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
        _htPoint = Control.MousePosition;
        bool flag1 = false;
        bool flag2 = false;
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Tree:
                flag1 = tlData.CalcHitInfo(tlData.PointToClient(_htPoint)).HitInfoType ==
                        DevExpress.XtraTreeList.HitInfoType.Cell;
                flag2 = true;
                break;
            case ViewMode.Table:
                flag1 = edView.CalcHitInfo(edGrid.PointToClient(_htPoint)).InRowCell;
                break;
            case ViewMode.Text:
                break;
        }

        foreach (DevExpress.XtraBars.BarItemLink link in pmTree.ItemLinks)
        {
            if (link.Item == bbExpandAll)
            {
                link.Visible = flag2;
            }
            else if (link.Item == bbCollapseAll)
            {
                link.Visible = flag2;
            }
        }

        bbCopyCellToClipboard.Enabled = flag1;
    }

    /// <summary>
    /// Copies cell text found at the stored popup point. In tree view, the value is read from the
    /// hit node and column. In table view, it is the grid's focused value, used only when the popup
    /// point lay over a row cell.
    /// </summary>
    void bbCopyCellToClipboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        switch (_viewMode)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ViewMode.Tree:
                TreeListHitInfo hitInfo = tlData.CalcHitInfo(tlData.PointToClient(_htPoint));
                if (hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell || hitInfo.Node == null ||
                    hitInfo.Column == null)
                {
                    return;
                }

                object value = hitInfo.Node.GetValue(hitInfo.Column);
                // Only non-empty strings are copied; other values leave the clipboard unchanged.
                if (value is string && (string) value != string.Empty)
                    Clipboard.SetText((string) value);
                break;
            case ViewMode.Table:
                if (!edView.CalcHitInfo(edGrid.PointToClient(_htPoint)).InRowCell ||
                    edView.FocusedValue == null)
                {
                    return;
                }

                object focusedValue = edView.FocusedValue;
                if (focusedValue is string && (string) focusedValue != string.Empty)
                    Clipboard.SetText((string) focusedValue);
                break;
            case ViewMode.Text:
                break;
        }
    }

    /// <summary>
    /// Export-button wrapper from the factory, enabled only when documents are loaded.
    /// </summary>
    public ITextEdit ReaderSettings { get; private set; }

    /// <summary>
    /// The getter reads only the navigator bar, while the setter shows or hides the navigator and
    /// status bars together.
    /// </summary>
    public bool ToolbarsVisible
    {
        get { return this.barNavigator.Visible; }
        set
        {
            this.barNavigator.Visible = value;
            this.barStatus.Visible = value;
        }
    }

    public bool TypeColumnVisible
    {
        get { return this.tlcType.Visible; }
        set { this.tlcType.Visible = value; }
    }

    public int DocumentColumnWidth
    {
        get { return this.tlcDocument.Width; }
        set { this.tlcDocument.Width = value; }
    }

    /// <summary>
    /// Running document number used for header labels during FillTreeView.
    /// </summary>
    private int _treeviewIndex;
    /// <summary>
    /// Documents of the current load. It is null until the first load, and each fill method checks
    /// for that.
    /// </summary>
    private List<BsonDocument> _docs;
    private ViewMode _viewMode;
    private bool _tvIsFilled;
    private bool _tableViewIsFilled;
    private bool _txtIsFilled;
    private DataTable _dataTable;
    /// <summary>
    /// These two load options are kept so that a tree built on a later view switch uses the same
    /// settings as the load.
    /// </summary>
    private bool _expandAllNeeded;
    private bool _tvShowDocumentsHeaders;
    /// <summary>
    /// Screen coordinates of the mouse when the popup menu opened.
    /// </summary>
    private System.Drawing.Point _htPoint;
    private BsonConverter _documentExporter;
    private WriteOptions _navigatorTreeViewSettings;

    /// <summary>
    /// Every switch over this enum throws ArgumentOutOfRangeException for any other value.
    /// </summary>
    internal enum ViewMode
    {
        Tree,
        Table,
        Text
    }
}
