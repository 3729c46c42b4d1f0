/*
 * A WinForms user control that shows a list of BSON documents in one of three views: a tree, a
 * grid backed by a DataTable, or read-only numbered JSON text. InsertBatch and InsertOne replace
 * the document list, clear all three views and fill only the active one. The other views are built
 * lazily by ShowView when the user switches to them, and per-view "filled" flags stop repeat work.
 * Execute swaps the BsonConverter that formats values for all three views. The navigator buttons,
 * the context menu and the export target are re-enabled through UpdateNavigation after every load,
 * focus change or view switch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MongoDB.Bson;


#pragma warning disable 1591

public class DataViewerControl : UserControl, IDocumentWriter {
    private IColumnView target;
    /// <summary>
    /// Running position used only while FillTree builds root nodes, so each wrapped document gets
    /// the caption "[n]" with n counting from 0.
    /// </summary>
    private int documentIndex;
    private List<BsonDocument> documents;
    private ViewMode viewMode;
    /// <summary>
    /// The three flags mark which views already show the current documents; LoadDocuments clears
    /// all three, and each Fill method returns early once its flag is set.
    /// </summary>
    private bool treeFilled;
    private bool textFilled;
    private bool tableFilled;
    /// <summary>
    /// DataTable from the last FillTable; UpdateNavigation reads its row count to decide whether
    /// Next and Last are enabled in table view.
    /// </summary>
    private DataTable table;
    private bool expandDocuments;
    /// <summary>
    /// True for InsertBatch, so each document gets its own "[n]" root node; false for InsertOne, so
    /// the single document's fields become the root nodes.
    /// </summary>
    private bool wrapDocuments;
    /// <summary>
    /// Screen position captured when the context menu opens, so the copy command can redo the hit
    /// test at the point where the menu was opened.
    /// </summary>
    private Point popupPoint;
    private BsonConverter converter;
    private ViewData viewData;

    private System.ComponentModel.IContainer components = null;
    private BarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private Bar barNavigator;
    private BarButtonItem bbNext;
    private BarButtonItem bbLast;
    private BarButtonItem bbPrev;
    private BarButtonItem bbFirst;
    private DevExpress.Utils.ImageCollection ilMenu;
    private DevExpress.XtraEditors.PanelControl paDataMain;
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private DevExpress.XtraTab.XtraTabControl tcData;
    private DevExpress.XtraTab.XtraTabPage tpTreeView;
    private DevExpress.XtraTab.XtraTabPage tpTextView;
    private DevExpress.XtraTab.XtraTabPage tpTableView;
    private TreeList tlData;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocument;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcData;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcType;
    private DevExpress.XtraEditors.PanelControl paWait;
    private DevExpress.XtraEditors.SimpleButton bCancel;
    private DevExpress.XtraEditors.LabelControl laLoadingData;
    private PopupMenu pmTree;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit TreeButtonEdit;
    private Bar barStatus;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private BarStaticItem bsDocFetched;
    private BarButtonItem bbExportData;
    private BarButtonItem bbTreeView;
    private BarButtonItem bbTableView;
    private BarButtonItem bbTextView;
    private ScriptEditorControl edTextView;
    private BarStaticItem bsiViewMode;
    private DevExpress.XtraGrid.GridControl edGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView edView;
    private BarStaticItem bsiEmpty;
    private BarButtonItem bbExpandAll;
    private BarButtonItem bbCollapseAll;
    private BarButtonItem bbCopyCellToClipboard;

    public DataViewerControl() {
        InitializeComponent();
    }

    /// <summary>
    /// Hooks the same popup menu to both the tree and the grid, starts in tree view and renders the
    /// empty state. With no documents loaded, every Fill method returns early and all navigation
    /// buttons come out disabled.
    /// </summary>
    public DataViewerControl(IControlBinder binder) {
        InitializeComponent();
        paWait.Visible = false;
        barManager.SetPopupContextMenu(tlData, pmTree);
        barManager.SetPopupContextMenu(edGrid, pmTree);
        // The binder is given the export button and returns the column view kept as Target.
        // UpdateNavigation later enables it only when at least one document is loaded.
        Target = binder.Bind(bbExportData);
        viewMode = ViewMode.Tree;
        viewData = new ViewData();
        converter = new BsonConverter();
        ShowView();
    }

    public IColumnView Target {
        get { return target; }
        private set { target = value; }
    }

    IColumnView IDocumentWriter.Target() {
        return target;
    }

    /// <summary>
    /// Builds a new converter from the view options. Each of the three boolean getters adds one
    /// SummaryOptions flag, and the read preference value is cast through int to a
    /// UuidRepresentation. Views that are already filled keep their old text until the next
    /// InsertBatch or InsertOne, so call this before loading documents.
    /// </summary>
    public void Execute(ViewData data) {
        SummaryOptions flags = SummaryOptions.None;
        if (data.GetAllowPartial()) {
            flags |= SummaryOptions.SummarizeArrays;
        }
        if (data.GetSecondaryPreferred()) {
            flags |= SummaryOptions.SummarizeDocuments;
        }
        if (data.GetCacheResults()) {
            flags |= SummaryOptions.SummarizeBinary;
        }
        converter = new BsonConverter(flags, (UuidRepresentation)(int)data.GetReadPreference(), data.GetWriteConcern());
        viewData = data;
    }

    public void InsertBatch(IEnumerable<BsonDocument> items, bool expand) {
        LoadDocuments(items, expand, true);
    }

    public void InsertOne(BsonDocument document, bool expand) {
        LoadDocuments(new BsonDocument[] { document }, expand, false);
    }

    /// <summary>
    /// Copies the items into a new list, so later changes to the caller's sequence are not seen.
    /// The wait panel is hidden in the finally block even if filling throws; in that case the
    /// navigation update and the count caption are skipped.
    /// </summary>
    private void LoadDocuments(IEnumerable<BsonDocument> items, bool expand, bool wrap) {
        documents = new List<BsonDocument>(items);
        expandDocuments = expand;
        wrapDocuments = wrap;
        paWait.Visible = true;
        try {
            treeFilled = false;
            tableFilled = false;
            textFilled = false;
            // All three views are cleared here, not only the active one. Without this, a view
            // filled for an earlier result could reappear when its flag is reset.
            tlData.ClearNodes();
            edTextView.Text = string.Empty;
            edView.DataController.DataSource = null;
            edView.Columns.Clear();
            switch (viewMode) {
                case ViewMode.Tree:
                    FillTree();
                    break;
                case ViewMode.Table:
                    FillTable();
                    break;
                case ViewMode.Text:
                    FillText();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        } finally {
            paWait.Visible = false;
        }
        UpdateNavigation();
        bsDocFetched.Caption = string.Format("Documents count: {0}", documents.Count);
    }

    /// <summary>
    /// Builds the tree inside BeginUnboundLoad/EndUnboundLoad, so the TreeList is not refreshed per
    /// node. If documents is null, treeFilled stays false, so a later call tries again.
    /// </summary>
    private void FillTree() {
        if (treeFilled) {
            return;
        }
        tlData.BeginUnboundLoad();
        try {
            documentIndex = 0;
            tlData.ClearNodes();
            if (documents == null) {
                return;
            }
            foreach (BsonDocument document in documents) {
                AddDocumentNode(document, null, wrapDocuments);
                documentIndex++;
            }
            // Focusing the first root node gives UpdateNavigation a starting point; with no nodes,
            // every tree navigation button is disabled.
            if (tlData.Nodes.Count != 0) {
                tlData.SetFocusedNode(tlData.Nodes[0]);
            }
            if (expandDocuments) {
                tlData.ExpandAll();
            }
            treeFilled = true;
        } finally {
            tlData.EndUnboundLoad();
        }
    }

    /// <summary>
    /// When wrap is false, node is null and the document's elements are appended at root level. In
    /// that case no "[n]" caption or item count is written.
    /// </summary>
    private void AddDocumentNode(BsonDocument document, TreeListNode parent, bool wrap) {
        TreeListNode node = wrap ? tlData.AppendNode(null, parent) : null;
        AddElements(document, node);
        if (node != null) {
            SetNodeValue(node, document);
            string caption = string.Format("[{0}]", documentIndex);
            node.SetValue(tlcDocument, caption);
        }
    }

    private void AddElements(BsonDocument document, TreeListNode parent) {
        foreach (BsonElement element in document.Elements) {
            AddValueNode(parent, element.Name, element.Value);
        }
    }

    /// <summary>
    /// Recursive: arrays add one child per item, labelled "[0]", "[1]" and so on, and embedded
    /// documents add one child per field. Nesting depth therefore follows the BSON structure with
    /// no limit.
    /// </summary>
    private void AddValueNode(TreeListNode parent, string name, BsonValue value) {
        TreeListNode node = tlData.AppendNode(null, parent);
        node.SetValue(tlcDocument, name);
        SetNodeValue(node, value);
        switch (value.BsonType) {
            case BsonType.Array:
                int index = 0;
                foreach (BsonValue item in ((BsonArray)value).Values) {
                    AddValueNode(node, FormatIndex(index), item);
                    index++;
                }
                break;
            case BsonType.Document:
                AddElements((BsonDocument)value, node);
                break;
        }
    }

    private static string FormatIndex(int index) {
        return string.Format("[{0}]", index);
    }

    /// <summary>
    /// Fills the Data and Type columns. Containers show only their size, e.g. an array of 3 values
    /// gives "{3 items}" and its children hold the values. Binary values show their subtype name in
    /// the Type column instead of the general type name.
    /// </summary>
    private void SetNodeValue(TreeListNode node, BsonValue value) {
        string typeName = BsonTypeNames.GetBsonTypeName(value.BsonType);
        string text;
        switch (value.BsonType) {
            case BsonType.Document:
                text = string.Format("{{{0} items}}", ((BsonDocument)value).ElementCount);
                break;
            case BsonType.Array:
                text = string.Format("{{{0} items}}", ((BsonArray)value).Count);
                break;
            case BsonType.Binary:
                typeName = BsonTypeNames.GetBinarySubTypeName(value.AsBsonBinaryData.SubType);
                text = converter.FormatValue(value);
                break;
            default:
                text = converter.FormatValue(value);
                break;
        }
        node.SetValue(tlcType, typeName);
        node.SetValue(tlcData, text);
    }

    /// <summary>
    /// Walks up from the focused node to its level-0 ancestor. Tree navigation therefore moves
    /// between root entries even when a nested field has focus; the result is null when nothing has
    /// focus.
    /// </summary>
    private TreeListNode GetFocusedRootNode() {
        TreeListNode node = tlData.FocusedNode;
        while (node != null && node.Level != 0) {
            node = node.ParentNode;
        }
        return node;
    }

    /// <summary>
    /// Sets button states from the active view only. Example for table view with 5 rows: focus on
    /// row 0 disables First and Prev, focus on row 4 disables Next and Last, since 4 &lt; 5 - 1 is
    /// false.
    /// </summary>
    private void UpdateNavigation() {
        Target.SetEnabled(documents != null && documents.Count != 0);
        switch (viewMode) {
            case ViewMode.Tree: {
                TreeListNode node = GetFocusedRootNode();
                bbPrev.Enabled = node != null && node.PrevNode != null;
                // Nodes[0] is only read when node is non-null, which means at least one root node
                // exists.
                bbFirst.Enabled = node != null && node != tlData.Nodes[0];
                bbNext.Enabled = node != null && node.NextNode != null;
                bbLast.Enabled = node != null && node != tlData.Nodes[tlData.Nodes.Count - 1];
                bbExpandAll.Enabled = bbCollapseAll.Enabled = tlData.Nodes.Count > 0;
                break;
            }
            case ViewMode.Table: {
                int rowHandle = edView.FocusedRowHandle;
                // The && stops table being read when it is null, so the Rows access below is
                // reached only with a table present.
                bool hasRow = table != null && rowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle;
                bbPrev.Enabled = hasRow && rowHandle != 0;
                bbFirst.Enabled = bbPrev.Enabled;
                bbNext.Enabled = hasRow && rowHandle < table.Rows.Count - 1;
                bbLast.Enabled = bbNext.Enabled;
                bbExpandAll.Enabled = bbCollapseAll.Enabled = false;
                break;
            }
            case ViewMode.Text: {
                // Text view has no per-document stepping, so Prev and Next stay off and First and
                // Last only need non-empty editor text.
                bool hasText = edTextView.GetEditorText() != string.Empty;
                bbPrev.Enabled = false;
                bbFirst.Enabled = hasText;
                bbNext.Enabled = false;
                bbLast.Enabled = hasText;
                bbExpandAll.Enabled = bbCollapseAll.Enabled = false;
                break;
            }
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Switches the hidden-header tab page and the status caption, then fills the view if its flag
    /// is not set. This is how the lazily built views get their content.
    /// </summary>
    private void ShowView() {
        switch (viewMode) {
            case ViewMode.Tree:
                tcData.SelectedTabPage = tpTreeView;
                bsiViewMode.Caption = "Tree view";
                FillTree();
                break;
            case ViewMode.Table:
                tcData.SelectedTabPage = tpTableView;
                bsiViewMode.Caption = "Table view";
                FillTable();
                break;
            case ViewMode.Text:
                tcData.SelectedTabPage = tpTextView;
                bsiViewMode.Caption = "Text view";
                FillText();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        UpdateNavigation();
    }

    /// <summary>
    /// Renders every document into one numbered JSON string through the current converter; a null
    /// list leaves the flag unset.
    /// </summary>
    private void FillText() {
        if (textFilled) {
            return;
        }
        if (documents == null) {
            return;
        }
        edTextView.SetEditorText(converter.ToNumberedJson(documents));
        textFilled = true;
    }

    /// <summary>
    /// Binds a fresh DataTable from the converter. The grid creates its columns from the table, and
    /// each column then gets its field name as caption and a best-fit width.
    /// </summary>
    private void FillTable() {
        if (tableFilled) {
            return;
        }
        if (documents == null) {
            return;
        }
        table = converter.ToDataTable(documents);
        edView.DataController.DataSource = table;
        foreach (GridColumn column in edView.Columns) {
            column.Caption = column.FieldName;
            column.BestFit();
        }
        tableFilled = true;
    }

    /// <summary>
    /// In tree view the next root node gets focus and is fully expanded. In table view only the row
    /// moves, and the grid's FocusedRowChanged handler then updates the buttons.
    /// </summary>
    private void bbNext_ItemClick(object sender, ItemClickEventArgs e) {
        switch (viewMode) {
            case ViewMode.Tree: {
                TreeListNode node = GetFocusedRootNode();
                if (node == null || node.NextNode == null) {
                    return;
                }
                tlData.SetFocusedNode(node.NextNode);
                node.NextNode.ExpandAll();
                UpdateNavigation();
                break;
            }
            case ViewMode.Table:
                edView.MoveNext();
                break;
            case ViewMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void bbPrev_ItemClick(object sender, ItemClickEventArgs e) {
        switch (viewMode) {
            case ViewMode.Tree: {
                TreeListNode node = GetFocusedRootNode();
                if (node == null || node.PrevNode == null) {
                    return;
                }
                tlData.SetFocusedNode(node.PrevNode);
                node.PrevNode.ExpandAll();
                UpdateNavigation();
                break;
            }
            case ViewMode.Table:
                edView.MovePrev();
                break;
            case ViewMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Text view hands First and Last to the editor's own start and end commands instead of moving
    /// focus.
    /// </summary>
    private void bbFirst_ItemClick(object sender, ItemClickEventArgs e) {
        switch (viewMode) {
            case ViewMode.Tree: {
                TreeListNode node = tlData.Nodes.Count != 0 ? tlData.Nodes[0] : null;
                if (node != null) {
                    tlData.SetFocusedNode(node);
                    node.ExpandAll();
                    UpdateNavigation();
                }
                break;
            }
            case ViewMode.Table:
                edView.MoveFirst();
                break;
            case ViewMode.Text:
                edTextView.ClearAndGoToStart();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void bbLast_ItemClick(object sender, ItemClickEventArgs e) {
        switch (viewMode) {
            case ViewMode.Tree: {
                TreeListNode node = tlData.Nodes.Count != 0 ? tlData.Nodes[tlData.Nodes.Count - 1] : null;
                if (node != null) {
                    tlData.SetFocusedNode(node);
                    node.ExpandAll();
                    UpdateNavigation();
                }
                break;
            }
            case ViewMode.Table:
                edView.MoveLast();
                break;
            case ViewMode.Text:
                edTextView.ClearAndGoToEnd();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void tlData_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
        UpdateNavigation();
    }

    /// <summary>
    /// The view buttons share GroupIndex 1, so DownChanged fires on the button being released as
    /// well as the one being pressed. Only the pressed one, with Down true, switches the view.
    /// </summary>
    private void bbTreeView_DownChanged(object sender, ItemClickEventArgs e) {
        if (bbTreeView.Down) {
            viewMode = ViewMode.Tree;
            ShowView();
        }
    }

    private void bbTableView_DownChanged(object sender, ItemClickEventArgs e) {
        if (bbTableView.Down) {
            viewMode = ViewMode.Table;
            ShowView();
        }
    }

    private void bbTextView_DownChanged(object sender, ItemClickEventArgs e) {
        if (bbTextView.Down) {
            viewMode = ViewMode.Text;
            ShowView();
        }
    }

    private void edView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
        UpdateNavigation();
    }

    private void bbExpandAll_ItemClick(object sender, ItemClickEventArgs e) {
        tlData.ExpandAll();
    }

    private void bbCollapseAll_ItemClick(object sender, ItemClickEventArgs e) {
        tlData.CollapseAll();
    }

    /// <summary>
    /// Records the mouse position, then enables copying only when the click landed on a data cell
    /// of the active view. The Expand and Collapse menu links are shown only in tree view; text
    /// view never allows copying.
    /// </summary>
    private void pmTree_BeforePopup(object sender, CancelEventArgs e) {
        popupPoint = Control.MousePosition;
        bool inCell = false;
        bool showTreeItems = false;
        switch (viewMode) {
            case ViewMode.Tree:
                inCell = tlData.CalcHitInfo(tlData.PointToClient(popupPoint)).HitInfoType == HitInfoType.Cell;
                showTreeItems = true;
                break;
            case ViewMode.Table:
                inCell = edView.CalcHitInfo(edGrid.PointToClient(popupPoint)).InRowCell;
                break;
            case ViewMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        foreach (BarItemLink link in pmTree.ItemLinks) {
            if (link.Item == bbExpandAll) {
                link.Visible = showTreeItems;
            } else if (link.Item == bbCollapseAll) {
                link.Visible = showTreeItems;
            }
        }
        bbCopyCellToClipboard.Enabled = inCell;
    }

    /// <summary>
    /// Repeats the hit test at the stored popup point, since focus may not be on the clicked cell.
    /// Only non-empty string values reach the clipboard, so other cell values are skipped without
    /// error.
    /// </summary>
    private void bbCopyCellToClipboard_ItemClick(object sender, ItemClickEventArgs e) {
        switch (viewMode) {
            case ViewMode.Tree: {
                TreeListHitInfo hitInfo = tlData.CalcHitInfo(tlData.PointToClient(popupPoint));
                if (hitInfo.HitInfoType != HitInfoType.Cell || hitInfo.Node == null || hitInfo.Column == null) {
                    return;
                }
                string text = hitInfo.Node.GetValue(hitInfo.Column) as string;
                if (!string.IsNullOrEmpty(text)) {
                    Clipboard.SetText(text);
                }
                break;
            }
            case ViewMode.Table: {
                // Table view copies the focused row's focused value, not the value under the
                // stored point. It only checks that the point was inside a row cell.
                if (!edView.CalcHitInfo(edGrid.PointToClient(popupPoint)).InRowCell || edView.FocusedValue == null) {
                    return;
                }
                string text = edView.FocusedValue as string;
                if (!string.IsNullOrEmpty(text)) {
                    Clipboard.SetText(text);
                }
                break;
            }
            case ViewMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Reports only the navigator bar, although SetBarsVisible shows or hides the navigator and
    /// status bars together.
    /// </summary>
    public bool GetBarsVisible() {
        return barNavigator.Visible;
    }

    public void SetBarsVisible(bool visible) {
        barNavigator.Visible = visible;
        barStatus.Visible = visible;
    }

    public bool GetTypeColumnVisible() {
        return tlcType.Visible;
    }

    public void SetTypeColumnVisible(bool visible) {
        tlcType.Visible = visible;
    }

    /// <summary>
    /// Width of the tree's Document column, where field names and "[n]" captions appear.
    /// </summary>
    public int GetDocumentColumnWidth() {
        return tlcDocument.Width;
    }

    public void SetDocumentColumnWidth(int width) {
        tlcDocument.Width = width;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if(disposing && (components != null)) {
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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataViewerControl));
        barManager = new DevExpress.XtraBars.BarManager(components);
        barNavigator = new Bar();
        bbFirst = new BarButtonItem();
        bbPrev = new BarButtonItem();
        bbNext = new BarButtonItem();
        bbLast = new BarButtonItem();
        bbTreeView = new BarButtonItem();
        bbTableView = new BarButtonItem();
        bbTextView = new BarButtonItem();
        bbExpandAll = new BarButtonItem();
        bbCollapseAll = new BarButtonItem();
        bbExportData = new BarButtonItem();
        barStatus = new Bar();
        bsDocFetched = new BarStaticItem();
        bsiViewMode = new BarStaticItem();
        bsiEmpty = new BarStaticItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        ilMenu = new DevExpress.Utils.ImageCollection(components);
        bbCopyCellToClipboard = new BarButtonItem();
        repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        paDataMain = new DevExpress.XtraEditors.PanelControl();
        paWait = new DevExpress.XtraEditors.PanelControl();
        bCancel = new DevExpress.XtraEditors.SimpleButton();
        laLoadingData = new DevExpress.XtraEditors.LabelControl();
        tcData = new DevExpress.XtraTab.XtraTabControl();
        tpTreeView = new DevExpress.XtraTab.XtraTabPage();
        tlData = new DevExpress.XtraTreeList.TreeList();
        tlcDocument = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tlcData = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        TreeButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        tlcType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        tpTextView = new DevExpress.XtraTab.XtraTabPage();
        edTextView = new ScriptEditorControl();
        tpTableView = new DevExpress.XtraTab.XtraTabPage();
        edGrid = new DevExpress.XtraGrid.GridControl();
        edView = new DevExpress.XtraGrid.Views.Grid.GridView();
        pmTree = new DevExpress.XtraBars.PopupMenu(components);
        ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ilMenu).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)paDataMain).BeginInit();
        paDataMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)paWait).BeginInit();
        paWait.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tcData).BeginInit();
        tcData.SuspendLayout();
        tpTreeView.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)tlData).BeginInit();
        ((System.ComponentModel.ISupportInitialize)TreeButtonEdit).BeginInit();
        tpTextView.SuspendLayout();
        tpTableView.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edGrid).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(pmTree)).BeginInit();
        SuspendLayout();
        barManager.AllowCustomization = false;
        barManager.AllowMoveBarOnToolbar = false;
        barManager.AllowQuickCustomization = false;
        barManager.AllowShowToolbarsPopup = false;
        barManager.Bars.AddRange(new Bar[] { barNavigator, barStatus });
        barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] { new DevExpress.XtraBars.BarManagerCategory("View", new Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5")), new DevExpress.XtraBars.BarManagerCategory("Navigator", new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4")), new DevExpress.XtraBars.BarManagerCategory("Statusbar", new Guid("76fe128a-6300-4687-b65f-0c736b0cf883")) });
        barManager.DockControls.Add(barDockControlTop);
        barManager.DockControls.Add(barDockControlBottom);
        barManager.DockControls.Add(barDockControlLeft);
        barManager.DockControls.Add(barDockControlRight);
        barManager.Form = this;
        barManager.Images = ilMenu;
        barManager.Items.AddRange(new BarItem[] { bbNext, bbLast, bbPrev, bbFirst, bsDocFetched, bbExportData, bbTreeView, bbTableView, bbTextView, bsiViewMode, bsiEmpty, bbExpandAll, bbCollapseAll, bbCopyCellToClipboard });
        barManager.MaxItemId = 28;
        barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox1, repositoryItemSpinEdit1, repositoryItemTextEdit1 });
        barManager.StatusBar = barStatus;
        barNavigator.BarName = "DBNavigator";
        barNavigator.DockCol = 0;
        barNavigator.DockRow = 0;
        barNavigator.DockStyle = BarDockStyle.Top;
        barNavigator.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bbFirst), new DevExpress.XtraBars.LinkPersistInfo(bbPrev), new DevExpress.XtraBars.LinkPersistInfo(bbNext), new DevExpress.XtraBars.LinkPersistInfo(bbLast), new DevExpress.XtraBars.LinkPersistInfo(bbTreeView, true), new DevExpress.XtraBars.LinkPersistInfo(bbTableView), new DevExpress.XtraBars.LinkPersistInfo(bbTextView), new DevExpress.XtraBars.LinkPersistInfo(bbExpandAll, true), new DevExpress.XtraBars.LinkPersistInfo(bbCollapseAll), new DevExpress.XtraBars.LinkPersistInfo(bbExportData, true) });
        barNavigator.OptionsBar.AllowQuickCustomization = false;
        barNavigator.OptionsBar.DisableClose = true;
        barNavigator.OptionsBar.DisableCustomization = true;
        barNavigator.OptionsBar.DrawDragBorder = false;
        barNavigator.Text = "DBNavigator";
        bbFirst.Caption = "First Document";
        bbFirst.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbFirst.Hint = "First Document";
        bbFirst.Id = 3;
        bbFirst.ImageIndex = 0;
        bbFirst.Name = "bbFirst";
        bbFirst.ItemClick += bbFirst_ItemClick;
        bbPrev.Caption = "Previous Document";
        bbPrev.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbPrev.Hint = "Previous Document";
        bbPrev.Id = 2;
        bbPrev.ImageIndex = 1;
        bbPrev.Name = "bbPrev";
        bbPrev.ItemClick += bbPrev_ItemClick;
        bbNext.Caption = "Next";
        bbNext.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbNext.Id = 0;
        bbNext.ImageIndex = 2;
        bbNext.Name = "bbNext";
        bbNext.ItemClick += bbNext_ItemClick;
        bbLast.Caption = "Last Document";
        bbLast.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbLast.Id = 1;
        bbLast.ImageIndex = 3;
        bbLast.Name = "bbLast";
        bbLast.ItemClick += bbLast_ItemClick;
        bbTreeView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        bbTreeView.Caption = "Tree view";
        bbTreeView.CategoryGuid = new Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
        bbTreeView.Down = true;
        bbTreeView.GroupIndex = 1;
        bbTreeView.Id = 20;
        bbTreeView.ImageIndex = 17;
        bbTreeView.Name = "bbTreeView";
        bbTreeView.DownChanged += bbTreeView_DownChanged;
        bbTableView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        bbTableView.Caption = "Table view";
        bbTableView.CategoryGuid = new Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
        bbTableView.GroupIndex = 1;
        bbTableView.Id = 21;
        bbTableView.ImageIndex = 15;
        bbTableView.Name = "bbTableView";
        bbTableView.DownChanged += bbTableView_DownChanged;
        bbTextView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
        bbTextView.Caption = "Text view";
        bbTextView.CategoryGuid = new Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
        bbTextView.GroupIndex = 1;
        bbTextView.Id = 22;
        bbTextView.ImageIndex = 16;
        bbTextView.Name = "bbTextView";
        bbTextView.DownChanged += bbTextView_DownChanged;
        bbExpandAll.Caption = "Expand Documents";
        bbExpandAll.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbExpandAll.Id = 25;
        bbExpandAll.ImageIndex = 19;
        bbExpandAll.Name = "bbExpandAll";
        bbExpandAll.ItemClick += bbExpandAll_ItemClick;
        bbCollapseAll.Caption = "Collapse Documents";
        bbCollapseAll.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbCollapseAll.Id = 26;
        bbCollapseAll.ImageIndex = 18;
        bbCollapseAll.Name = "bbCollapseAll";
        bbCollapseAll.ItemClick += bbCollapseAll_ItemClick;
        bbExportData.Caption = "Export Data...";
        bbExportData.CategoryGuid = new Guid("83d27392-5fb7-47b4-b3c8-d79a96bc47e4");
        bbExportData.Id = 19;
        bbExportData.ImageIndex = 14;
        bbExportData.Name = "bbExportData";
        barStatus.BarName = "Status Bar";
        barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        barStatus.DockCol = 0;
        barStatus.DockRow = 0;
        barStatus.DockStyle = BarDockStyle.Bottom;
        barStatus.FloatLocation = new Point(43, 459);
        barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bsDocFetched), new DevExpress.XtraBars.LinkPersistInfo(bsiViewMode), new DevExpress.XtraBars.LinkPersistInfo(bsiEmpty) });
        barStatus.OptionsBar.AllowQuickCustomization = false;
        barStatus.OptionsBar.DisableClose = true;
        barStatus.OptionsBar.DisableCustomization = true;
        barStatus.OptionsBar.DrawDragBorder = false;
        barStatus.OptionsBar.UseWholeRow = true;
        barStatus.Text = "Status Bar";
        bsDocFetched.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
        bsDocFetched.Caption = "Documents fetched: 0";
        bsDocFetched.CategoryGuid = new Guid("76fe128a-6300-4687-b65f-0c736b0cf883");
        bsDocFetched.Id = 14;
        bsDocFetched.Name = "bsDocFetched";
        bsDocFetched.TextAlignment = StringAlignment.Near;
        bsDocFetched.Width = 160;
        bsiViewMode.Caption = "Tree view";
        bsiViewMode.CategoryGuid = new Guid("76fe128a-6300-4687-b65f-0c736b0cf883");
        bsiViewMode.Id = 23;
        bsiViewMode.Name = "bsiViewMode";
        bsiViewMode.TextAlignment = StringAlignment.Near;
        bsiEmpty.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
        bsiEmpty.Id = 24;
        bsiEmpty.Name = "bsiEmpty";
        bsiEmpty.TextAlignment = StringAlignment.Near;
        bsiEmpty.Width = 32;
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Size = new System.Drawing.Size(668, 26);
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 315);
        barDockControlBottom.Size = new System.Drawing.Size(668, 21);
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 26);
        barDockControlLeft.Size = new System.Drawing.Size(0, 289);
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        barDockControlRight.Location = new Point(668, 26);
        barDockControlRight.Size = new System.Drawing.Size(0, 289);
        ilMenu.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMenu.ImageStream")));
        ilMenu.Images.SetKeyName(0, "Button Previous.png");
        ilMenu.Images.SetKeyName(1, "Button Play Back.png");
        ilMenu.Images.SetKeyName(2, "Button Play.png");
        ilMenu.Images.SetKeyName(3, "Button Next.png");
        ilMenu.Images.SetKeyName(4, "Symbol Add.png");
        ilMenu.Images.SetKeyName(5, "Symbol Remove.png");
        ilMenu.Images.SetKeyName(6, "edit_sub.png");
        ilMenu.Images.SetKeyName(7, "refresh.png");
        ilMenu.Images.SetKeyName(8, "Symbol OK.png");
        ilMenu.Images.SetKeyName(9, "Symbol Cancel.png");
        ilMenu.Images.SetKeyName(10, "Button Forward.png");
        ilMenu.Images.SetKeyName(11, "remove_sub.png");
        ilMenu.Images.SetKeyName(12, "add_sub.png");
        ilMenu.Images.SetKeyName(13, "Button Up.png");
        ilMenu.Images.SetKeyName(14, "table_save.png");
        ilMenu.Images.SetKeyName(15, "table_view.png");
        ilMenu.Images.SetKeyName(16, "text_view.png");
        ilMenu.Images.SetKeyName(17, "tree_view.png");
        ilMenu.Images.SetKeyName(18, "collapse2.png");
        ilMenu.Images.SetKeyName(19, "expand2.png");
        ilMenu.Images.SetKeyName(20, "copy.png");
        bbCopyCellToClipboard.Caption = "Copy Cell Value to Clipboard";
        bbCopyCellToClipboard.CategoryGuid = new Guid("c39a51dd-1abe-4190-a1f1-f7aa937537d5");
        bbCopyCellToClipboard.Id = 27;
        bbCopyCellToClipboard.ImageIndex = 20;
        bbCopyCellToClipboard.Name = "bbCopyCellToClipboard";
        bbCopyCellToClipboard.ItemClick += bbCopyCellToClipboard_ItemClick;
        repositoryItemComboBox1.AutoHeight = false;
        repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        repositoryItemSpinEdit1.AutoHeight = false;
        repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        repositoryItemSpinEdit1.MaxValue = new decimal(new int[] { 1, 0, 0, 0 });
        repositoryItemSpinEdit1.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
        repositoryItemTextEdit1.AutoHeight = false;
        repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        paDataMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paDataMain.Controls.Add(paWait);
        paDataMain.Controls.Add(tcData);
        paDataMain.Dock = System.Windows.Forms.DockStyle.Fill;
        paDataMain.Location = new Point(0, 26);
        paDataMain.Name = "paDataMain";
        paDataMain.Size = new System.Drawing.Size(668, 289);
        paDataMain.TabIndex = 4;
        paWait.Anchor = System.Windows.Forms.AnchorStyles.None;
        paWait.Controls.Add(bCancel);
        paWait.Controls.Add(laLoadingData);
        paWait.Location = new Point(199, 91);
        paWait.Name = "paWait";
        paWait.Size = new System.Drawing.Size(264, 100);
        paWait.TabIndex = 1;
        bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.Location = new Point(95, 60);
        bCancel.Name = "bCancel";
        bCancel.Size = new System.Drawing.Size(75, 25);
        bCancel.TabIndex = 1;
        bCancel.Text = "Cancel";
        laLoadingData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
        laLoadingData.Location = new Point(84, 22);
        laLoadingData.Name = "laLoadingData";
        laLoadingData.Size = new System.Drawing.Size(96, 16);
        laLoadingData.TabIndex = 0;
        laLoadingData.Text = "Loading data...";
        tcData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        tcData.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        tcData.Dock = System.Windows.Forms.DockStyle.Fill;
        tcData.Location = new Point(0, 0);
        tcData.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        tcData.LookAndFeel.UseDefaultLookAndFeel = false;
        tcData.Name = "tcData";
        tcData.SelectedTabPage = tpTreeView;
        tcData.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        tcData.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        tcData.Size = new System.Drawing.Size(668, 289);
        tcData.TabIndex = 0;
        tcData.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tpTreeView, tpTextView, tpTableView });
        tpTreeView.Controls.Add(tlData);
        tpTreeView.Name = "tpTreeView";
        tpTreeView.Size = new System.Drawing.Size(668, 289);
        tpTreeView.Text = "Tree View";
        tlData.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        tlData.Appearance.HeaderPanel.Options.UseFont = true;
        tlData.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        tlData.Appearance.Row.Options.UseFont = true;
        tlData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcDocument, tlcData, tlcType });
        tlData.Dock = System.Windows.Forms.DockStyle.Fill;
        tlData.Location = new Point(0, 0);
        tlData.Name = "tlData";
        tlData.OptionsBehavior.AllowExpandOnDblClick = false;
        tlData.OptionsBehavior.Editable = false;
        tlData.OptionsBehavior.ImmediateEditor = false;
        tlData.OptionsBehavior.ShowEditorOnMouseUp = true;
        tlData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { TreeButtonEdit });
        tlData.Size = new System.Drawing.Size(668, 289);
        tlData.TabIndex = 0;
        tlData.FocusedNodeChanged += tlData_FocusedNodeChanged;
        tlcDocument.Caption = "Document";
        tlcDocument.FieldName = "Document";
        tlcDocument.Name = "tlcDocument";
        tlcDocument.OptionsColumn.AllowEdit = false;
        tlcDocument.OptionsColumn.ReadOnly = true;
        tlcDocument.Visible = true;
        tlcDocument.VisibleIndex = 0;
        tlcDocument.Width = 170;
        tlcData.Caption = "Data";
        tlcData.ColumnEdit = TreeButtonEdit;
        tlcData.FieldName = "Data";
        tlcData.Name = "tlcData";
        tlcData.OptionsColumn.ReadOnly = true;
        tlcData.Visible = true;
        tlcData.VisibleIndex = 1;
        tlcData.Width = 378;
        TreeButtonEdit.AutoHeight = false;
        TreeButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        TreeButtonEdit.Name = "TreeButtonEdit";
        tlcType.Caption = "Type";
        tlcType.FieldName = "Type";
        tlcType.Name = "tlcType";
        tlcType.OptionsColumn.AllowEdit = false;
        tlcType.OptionsColumn.ReadOnly = true;
        tlcType.Visible = true;
        tlcType.VisibleIndex = 2;
        tlcType.Width = 94;
        tpTextView.Controls.Add(edTextView);
        tpTextView.Name = "tpTextView";
        tpTextView.Size = new System.Drawing.Size(668, 289);
        tpTextView.Text = "Text View";
        edTextView.Dock = System.Windows.Forms.DockStyle.Fill;
        edTextView.SetAutocompleteEnabled(true);
        edTextView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        edTextView.SetAutoRefresh(true);
        edTextView.Location = new Point(0, 0);
        edTextView.Margin = new System.Windows.Forms.Padding(4);
        edTextView.Name = "edTextView";
        edTextView.SetReadOnly(true);
        edTextView.SetEditorText("");
        edTextView.Size = new System.Drawing.Size(668, 289);
        edTextView.TabIndex = 0;
        tpTableView.Controls.Add(edGrid);
        tpTableView.Name = "tpTableView";
        tpTableView.Size = new System.Drawing.Size(668, 289);
        tpTableView.Text = "Table View";
        edGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        edGrid.Location = new Point(0, 0);
        edGrid.MainView = edView;
        edGrid.MenuManager = barManager;
        edGrid.Name = "edGrid";
        edGrid.Size = new System.Drawing.Size(668, 289);
        edGrid.TabIndex = 0;
        edGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { edView });
        edView.Appearance.EvenRow.BackColor = Color.LightCyan;
        edView.Appearance.EvenRow.BackColor2 = Color.LightCyan;
        edView.Appearance.EvenRow.Options.UseBackColor = true;
        edView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        edView.Appearance.HeaderPanel.Options.UseFont = true;
        edView.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        edView.Appearance.Row.Options.UseFont = true;
        edView.GridControl = edGrid;
        edView.Name = "edView";
        edView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
        edView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
        edView.OptionsBehavior.Editable = false;
        edView.OptionsBehavior.ReadOnly = true;
        edView.OptionsCustomization.AllowColumnMoving = false;
        edView.OptionsCustomization.AllowFilter = false;
        edView.OptionsCustomization.AllowGroup = false;
        edView.OptionsCustomization.AllowQuickHideColumns = false;
        edView.OptionsCustomization.AllowSort = false;
        edView.OptionsDetail.ShowDetailTabs = false;
        edView.OptionsFilter.AllowColumnMRUFilterList = false;
        edView.OptionsFilter.AllowFilterEditor = false;
        edView.OptionsFind.AllowFindPanel = false;
        edView.OptionsLayout.StoreDataSettings = false;
        edView.OptionsLayout.StoreVisualOptions = false;
        edView.OptionsMenu.EnableColumnMenu = false;
        edView.OptionsMenu.EnableFooterMenu = false;
        edView.OptionsMenu.EnableGroupPanelMenu = false;
        edView.OptionsView.ColumnAutoWidth = false;
        edView.OptionsView.EnableAppearanceEvenRow = true;
        edView.OptionsView.ShowGroupPanel = false;
        edView.PaintStyleName = "Skin";
        edView.FocusedRowChanged += edView_FocusedRowChanged;
        pmTree.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(bbCopyCellToClipboard, true), new DevExpress.XtraBars.LinkPersistInfo(bbExpandAll, true), new DevExpress.XtraBars.LinkPersistInfo(bbCollapseAll), new DevExpress.XtraBars.LinkPersistInfo(bbExportData, true) });
        pmTree.Manager = barManager;
        pmTree.Name = "pmTree";
        pmTree.BeforePopup += pmTree_BeforePopup;
        AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(paDataMain);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        Name = "DataViewerControl";
        Size = new System.Drawing.Size(668, 336);
        ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
        ((System.ComponentModel.ISupportInitialize)ilMenu).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)paDataMain).EndInit();
        paDataMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)paWait).EndInit();
        paWait.ResumeLayout(false);
        paWait.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)tcData).EndInit();
        tcData.ResumeLayout(false);
        tpTreeView.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)tlData).EndInit();
        ((System.ComponentModel.ISupportInitialize)TreeButtonEdit).EndInit();
        tpTextView.ResumeLayout(false);
        tpTableView.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)edGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize)edView).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pmTree)).EndInit();
        ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Chooses which tab page is shown and how navigation buttons behave. Every switch over it in
    /// this class throws ArgumentOutOfRangeException for any value other than these three.
    /// </summary>
    internal enum ViewMode {
        Tree = 0,
        Table = 1,
        Text = 2,
    }
}
