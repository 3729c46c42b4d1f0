/*
 * Shows one page of BSON documents in three switchable views: a tree of fields, a grid with one
 * row per document, and a text editor holding every document as JSON. All three are built from one
 * linked list of row models, and each view is built only the first time it is shown, after which a
 * loaded flag makes every later change update it in place. A host feeds data through ClearContent,
 * then AppendDocuments, then ShowLoaded, and currentDocument is the cursor shared by all views,
 * kept in step by focus events that isUpdating mutes while code moves focus itself. Inserts,
 * deletes and value edits go to subscriber delegates first, and the local documents and views
 * change only when that call does not throw. The injected dialog and service objects are
 * configured per action and disposed together with the control.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal sealed class DocumentBrowser : PlaceholderPanel, ICursorSession, IDisposable, IRefreshable4
{
    /// <summary>
    /// Subscriber delegates managed by the Add/Remove method pairs near the end of the class. Most
    /// are invoked with the null-conditional operator, so with no subscriber that outward call is
    /// skipped while the local change still goes ahead.
    /// </summary>
    private DocumentHandler4 contentChangedHandler;
    private DocumentHandler2 previewHandler;
    private PageBatchHandler selectionHandler;
    private DocumentTransformHandler documentLoadedHandler;
    private DocumentFieldHandler documentSavedHandler;
    private BsonDocumentHandler documentDeletedHandler;
    private TitleHandler documentEditedHandler;
    private FieldChangedHandler documentSelectedHandler;
    private DocumentLoader jsonImportHandler;
    private FnHandler viewModeHandler;
    private IQueryService queryService;
    private IPagedCursor pagedCursor;
    private IPageCursor pageCursor;
    private IConnectionSession connectionSession;
    private IDataSource dataSource;
    /// <summary>
    /// True from ClearContent until ShowLoaded. While set, UpdateCommands disables every editing
    /// and navigation command, so nothing can act on a half-filled page.
    /// </summary>
    private bool isLoading;
    /// <summary>
    /// Selects the visible view and drives every per-view switch in the class. Each of those
    /// switches throws ArgumentOutOfRangeException for a value outside Tree, Table and Text.
    /// </summary>
    private CursorMode viewMode;
    /// <summary>
    /// Lets only the first ApplyQueryOptions call choose the starting view, so later option changes
    /// do not undo a view the user has picked.
    /// </summary>
    private bool isFirstOptions;
    /// <summary>
    /// Set while SelectViewTab presses a check button in code. The DownChanged handlers test it so
    /// that this programmatic press does not re-enter the view switch.
    /// </summary>
    private bool isSwitchingView;
    /// <summary>
    /// Grid data source. Column 0 holds each row's LinkedListNode back-reference and is hidden.
    /// Field columns follow it and are added by the converter as new field names appear.
    /// </summary>
    private DataTable table;
    /// <summary>
    /// Page order of the documents. Each list node is the identity shared by the views: the tree
    /// root's Tag, the grid's column 0 and the text offsets all point back to it.
    /// </summary>
    private readonly LinkedList<TreeRowModel> documents;
    /// <summary>
    /// These flags say whether a view has been built from documents. ClearContent resets all three.
    /// Every edit path updates only the views whose flag is set, and an unbuilt view is simply
    /// built fresh when it is first shown.
    /// </summary>
    private bool treeLoaded;
    private bool tableLoaded;
    private bool textLoaded;
    /// <summary>
    /// The document the user is on, or null when the page is empty. Navigation, edit and clone
    /// commands act on it.
    /// </summary>
    private LinkedListNode<TreeRowModel> currentDocument;
    /// <summary>
    /// Set around programmatic focus, selection and text changes so the focus and selection
    /// handlers ignore the events those changes raise and do not move currentDocument.
    /// </summary>
    private bool isUpdating;
    /// <summary>
    /// Mouse position captured when the context menu opens. TryGetHitValue hit-tests against it, so
    /// copy and field commands act on the cell that was right-clicked, not on where the pointer is
    /// when the menu item is clicked.
    /// </summary>
    private Point popupPosition;
    /// <summary>
    /// Mirrors SetEditable. Together with isLoading it gates the editing commands and double-click
    /// editing.
    /// </summary>
    private bool isEditable;
    /// <summary>
    /// Formats values and JSON for all views. ApplyQueryOptions replaces it.
    /// </summary>
    private BsonConverter converter;
    private ExportOptions2 options;
    /// <summary>
    /// Height of one text line in grid rows. It is measured on the first CalcRowHeight call and
    /// stays 0 until then.
    /// </summary>
    private int baseRowHeight;
    /// <summary>
    /// Field names in the order wanted for Custom sorting. The comparers hold this same list
    /// instance.
    /// </summary>
    private readonly List<string> columnOrder;

    private IContainer components;
    private BarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private Bar toolBar;
    private BarButtonItem nextButton;
    private BarButtonItem lastButton;
    private BarButtonItem previousButton;
    private BarButtonItem firstButton;
    private DevExpress.Utils.ImageCollection imageCollection;
    private PanelControl mainPanel;
    private RepositoryItemSpinEdit pageSizeSpinEdit;
    private RepositoryItemComboBox comboBoxRepositoryItem;
    private XtraTabControl viewTabControl;
    private XtraTabPage treeTabPage;
    private XtraTabPage textTabPage;
    private XtraTabPage tableTabPage;
    private TreeList treeList;
    private TreeListColumn keyColumn;
    private TreeListColumn valueColumn;
    private TreeListColumn typeColumn;
    private BarButtonItem addDocumentButton;
    private BarButtonItem deleteDocumentButton;
    private BarButtonItem editValueButton;
    private PanelControl loadingPanel;
    private SimpleButton loadingButton;
    private LabelControl loadingLabel;
    private PopupMenu popupMenu;
    private RepositoryItemButtonEdit valueButtonEdit;
    private BarButtonItem addFieldButton;
    private BarButtonItem deleteFieldButton;
    private Bar statusBar;
    private RepositoryItemTextEdit wrapTextEdit;
    private BarStaticItem statusItem;
    private BarStaticItem countItem;
    private BarStaticItem currentDocumentItem;
    private BarButtonItem expandAllButton;
    private BarButtonItem collapseAllButton;
    private BarButtonItem treeViewButton;
    private BarButtonItem tableViewButton;
    private BarButtonItem textViewButton;
    private GridControl gridControl;
    private GridView gridView;
    private CodeEditorControl2 textEditor;
    private BarStaticItem timeItem;
    private BarButtonItem copyJsonButton;
    private BarButtonItem actionButton;
    private PanelControl innerPanel;
    private RepositoryItemTextEdit textRepositoryItem;
    private RepositoryItemMemoEdit memoRepositoryItem;
    private BarButtonItem settingsButton;
    private BarButtonItem copyRowsButton;
    private BarButtonItem editDocumentButton;
    private BarButtonItem cloneDocumentButton;
    private BarButtonItem fieldNameButton;
    private BarButtonItem fieldValueButton;
    private BarButtonItem pasteDocumentsButton;
    private BarButtonItem copyKeyButton;
    private BarButtonItem copyValueButton;
    private BarEditItem pageSizeItem;
    private RepositoryItemSpinEdit spinRepositoryItem;
    private BarButtonItem addItemButton;
    private BarButtonItem removeItemButton;

    public DocumentBrowser()
    {
        // Builds the designer-made controls. The service constructor chains here first, so all
        // controls exist before it wires them up.
        InitializeComponent();
    }

    public DocumentBrowser(IDataSource dataSource, IQueryService queryService, IPagedCursor pagedCursor, IPageCursor pageCursor, IConnectionSession connectionSession) : this()
    {
        // Every collaborator is required. A null one fails construction with ArgumentNullException
        // before any control is wired.
        if (dataSource == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399598912));
        }
        if (queryService == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399598901));
        }
        if (pagedCursor == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399598882));
        }
        if (pageCursor == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399598879));
        }
        if (connectionSession == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399598860));
        }
        this.dataSource = dataSource;
        this.queryService = queryService;
        this.pagedCursor = pagedCursor;
        this.pageCursor = pageCursor;
        this.connectionSession = connectionSession;
        // The loading panel stays hidden until ClearContent marks a load in progress.
        loadingPanel.Visible = false;
        // The tree and the grid share one context menu. PopupMenu_BeforePopup reshapes it for the
        // active view each time it opens.
        barManager.SetPopupContextMenu(treeList, popupMenu);
        barManager.SetPopupContextMenu(gridControl, popupMenu);
        // Exposes selected bar items through adapter interfaces, so the host can set status text
        // and drive these buttons without touching DevExpress types.
        PrimaryItemHandle = new BarStaticItemAdapter(statusItem);
        SaveItem = new BarItemAdapter2(actionButton, false);
        SecondaryItemHandle = new BarStaticItemAdapter(timeItem);
        RefreshItem = new BarItemAdapter2(settingsButton, false);
        PreviousNavItem = new BarItemAdapter2(fieldNameButton, false);
        NextNavItem = new BarItemAdapter2(fieldValueButton, false);
        EditorItem = new DecimalSpinEditor(pageSizeItem);
        AddItem = new BarItemAdapter2(addItemButton, false);
        RemoveItem = new BarItemAdapter2(removeItemButton, false);
        // The tree is the starting view until the first ApplyQueryOptions may replace it.
        viewMode = CursorMode.Tree;
        isFirstOptions = true;
        documents = new LinkedList<TreeRowModel>();
        // Presets the string type on queryService before any add-field dialog uses it.
        this.queryService.SetSessionType(BsonKind.String);
        converter = new BsonConverter();
        isEditable = true;
        table = new DataTable();
        // Moving the caret in the text view changes currentDocument through
        // TextEditor_SelectionChanged.
        textEditor.AddSelectionChangedHandler(new ProgressCallback(TextEditor_SelectionChanged));
        options = new ExportOptions2();
        columnOrder = new List<string>();
        // Syncs the pressed check button and the visible tab with viewMode, then sets button
        // states for the empty, not-loading start.
        SelectViewTab();
        UpdateCommands();
        // Disposing the control also disposes the injected collaborators.
        Disposed += new EventHandler(DocumentBrowser_Disposed);
    }

    public ButtonSet PrimaryItemHandle { get; private set; }

    public ButtonSet SecondaryItemHandle { get; private set; }

    public IColumnView SaveItem { get; private set; }

    public IColumnView RefreshItem { get; }

    public IColumnView PreviousNavItem { get; }

    public IColumnView NextNavItem { get; }

    public SpinBinding EditorItem { get; private set; }

    public IColumnView AddItem { get; private set; }

    public IColumnView RemoveItem { get; private set; }

    /// <summary>
    /// Starts a new load: it empties the document list and all three views, hides the views behind
    /// the loading panel, and sets isLoading. The caller is expected to append documents and then
    /// call ShowLoaded.
    /// </summary>
    public void ClearContent()
    {
        isLoading = true;
        viewTabControl.Visible = false;
        loadingPanel.Visible = true;
        documents.Clear();
        currentDocument = null;
        treeLoaded = false;
        tableLoaded = false;
        textLoaded = false;
        // The batch update keeps the three views from repainting for each clear. The finally block
        // ends the batch even if a clear throws.
        BeginViewUpdate();
        try
        {
            treeList.ClearNodes();
            gridView.DataController.DataSource = null;
            gridView.Columns.Clear();
            // A new DataTable drops the old columns along with the rows, so the next table build
            // starts from the back-reference column alone.
            table = new DataTable();
            textEditor.SetText(string.Empty);
        }
        finally
        {
            EndViewUpdate();
        }
        UpdateCommands();
    }

    /// <summary>
    /// Appends documents to the list only. No view is touched until ShowLoaded builds the current
    /// one.
    /// </summary>
    public void AppendDocuments(IEnumerable<BsonDocument> documentsToAdd, int startIndex)
    {
        foreach (BsonDocument document in documentsToAdd)
        {
            AddDocumentNode(document, startIndex);
        }
    }

    /// <summary>
    /// Builds converter flags from the export options. Example: trim and quote-all set and BOM
    /// unset gives TrimValues | QuoteAll.
    /// </summary>
    public void ApplyQueryOptions(ExportOptions2 queryOptions)
    {
        DisplayFlags flags = DisplayFlags.None;
        if (queryOptions.GetTrimValues())
        {
            flags |= DisplayFlags.TrimValues;
        }
        if (queryOptions.GetWriteBom())
        {
            flags |= DisplayFlags.WriteBom;
        }
        if (queryOptions.GetQuoteAll())
        {
            flags |= DisplayFlags.QuoteAll;
        }
        // Replacing the converter affects values formatted from now on. The loaded flags are left
        // as they are, so views already built are not rebuilt here.
        converter = new BsonConverter(flags, queryOptions.GetKind(), queryOptions.GetTimeMode());
        options = queryOptions;
        // Only the first call can change the view. After it, the mode the user picks with the view
        // buttons stays.
        if (isFirstOptions)
        {
            if (viewMode != queryOptions.GetLevel())
            {
                viewMode = queryOptions.GetLevel();
                SelectViewTab();
            }
            isFirstOptions = false;
        }
    }

    /// <summary>
    /// One Font instance is shared by the tree, the grid and the text editor. The same name and
    /// size are also forwarded to four of the collaborators.
    /// </summary>
    public void ApplyFont(string fontName, int fontSize)
    {
        Font font = new Font(fontName, (float)fontSize);
        treeList.Font = font;
        treeList.Appearance.HeaderPanel.Font = font;
        treeList.Appearance.Row.Font = font;
        gridView.Appearance.HeaderPanel.Font = font;
        gridView.Appearance.Row.Font = font;
        textEditor.Font = font;
        dataSource.SetTimeout(fontName, fontSize);
        queryService.SetTimeout(fontName, fontSize);
        pagedCursor.SetTimeout(fontName, fontSize);
        pageCursor.SetLimit(fontName, fontSize);
    }

    /// <summary>
    /// Only forwards the flag to the collaborators. This control's own edit buttons follow
    /// SetEditable instead.
    /// </summary>
    public void SetReadOnly(bool readOnly)
    {
        pagedCursor.SetAutoCommit(readOnly);
        queryService.SetAutoCommit(readOnly);
        dataSource.SetReadOnly(readOnly);
    }

    /// <summary>
    /// Hides, rather than disables, the document and field editing buttons. isEditable also gates
    /// the Enabled states in UpdateCommands and double-click editing.
    /// </summary>
    public void SetEditable(bool editable)
    {
        BarItemVisibility visibility = editable ? BarItemVisibility.Always : BarItemVisibility.Never;
        addDocumentButton.Visibility = visibility;
        cloneDocumentButton.Visibility = visibility;
        deleteDocumentButton.Visibility = visibility;
        addFieldButton.Visibility = visibility;
        editValueButton.Visibility = visibility;
        deleteFieldButton.Visibility = visibility;
        isEditable = editable;
    }

    /// <summary>
    /// Replaces the contents in place because the comparers share this list. The new order applies
    /// the next time a view or a document node is built.
    /// </summary>
    public void SetColumnOrder(IEnumerable<string> columns)
    {
        columnOrder.Clear();
        columnOrder.AddRange(columns);
    }

    public void SetServiceMode(bool serviceMode)
    {
        queryService.SetAutoRollback(serviceMode);
        connectionSession.SetSessionActive(serviceMode);
    }

    /// <summary>
    /// Ends a load: it builds only the view now shown, puts the cursor on the first document, and
    /// reveals the views. Other views are built when they are first selected.
    /// </summary>
    public void ShowLoaded()
    {
        isUpdating = true;
        try
        {
            LoadCurrentView();
        }
        finally
        {
            isUpdating = false;
        }
        // Set after the build so FocusCurrentDocument can find the first document's tree node,
        // grid row or text offset.
        currentDocument = documents.First;
        FocusCurrentDocument();
        isLoading = false;
        viewTabControl.Visible = true;
        loadingPanel.Visible = false;
        UpdateCommands();
    }

    /// <summary>
    /// Numbers documents sequentially. startIndex is used only when the list is empty. Example: an
    /// empty list with startIndex 50 and three documents gives indices 50, 51 and 52, shown as
    /// numbers 51 to 53.
    /// </summary>
    private LinkedListNode<TreeRowModel> AddDocumentNode(BsonDocument document, int startIndex)
    {
        int index = documents.Last != null ? documents.Last.Value.GetIndex() + 1 : startIndex;
        TreeRowModel row = new TreeRowModel(document, index);
        return documents.AddLast(row);
    }

    /// <summary>
    /// Builds the view that matches viewMode. Each loader returns at once if its view is already
    /// built.
    /// </summary>
    private void LoadCurrentView()
    {
        switch (viewMode)
        {
            case CursorMode.Tree:
                LoadTreeView();
                return;
            case CursorMode.Table:
                LoadTableView();
                return;
            case CursorMode.Text:
                LoadTextView();
                return;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Rebuilds the tree from the list in a single unbound load. isUpdating keeps the node appends
    /// from changing currentDocument through focus events.
    /// </summary>
    private void LoadTreeView()
    {
        if (treeLoaded)
        {
            return;
        }
        treeList.BeginUnboundLoad();
        isUpdating = true;
        try
        {
            treeList.ClearNodes();
            for (LinkedListNode<TreeRowModel> node = documents.First; node != null; node = node.Next)
            {
                BuildDocumentNode(node);
            }
        }
        finally
        {
            isUpdating = false;
            treeList.EndUnboundLoad();
        }
        treeLoaded = true;
    }

    /// <summary>
    /// Builds the grid from scratch. Converting each document adds any field columns it needs.
    /// Columns may then be sorted, grid columns are created in that order, and the table is bound
    /// last.
    /// </summary>
    private void LoadTableView()
    {
        if (tableLoaded)
        {
            return;
        }
        gridView.BeginDataUpdate();
        table.BeginLoadData();
        isUpdating = true;
        try
        {
            gridView.DataController.DataSource = null;
            gridView.Columns.Clear();
            table.Clear();
            // The back-reference column is added before any rows, so it is column 0 for the
            // converter and for AddTableRow's index arithmetic.
            table.Columns.Add(StringLookup.GetString(-1399598960), typeof(LinkedListNode<TreeRowModel>));
            for (LinkedListNode<TreeRowModel> node = documents.First; node != null; node = node.Next)
            {
                AddTableRow(node);
            }
            List<DataColumn> columns = table.Columns.Cast<DataColumn>().ToList();
            if (options.GetMode() != SortOrder.None)
            {
                // ColumnComparer keeps the back-reference column first, so index 0 below is still
                // that column after sorting.
                columns.Sort(new ColumnComparer(options.GetMode(), columnOrder));
            }
            foreach (DataColumn column in columns)
            {
                gridView.Columns.AddVisible(column.ColumnName, column.ColumnName);
            }
            gridView.Columns[0].Visible = false;
            // Binding after the grid columns exist keeps their sorted order instead of the table's
            // column order.
            gridView.DataController.DataSource = table;
            for (int i = 1; i < gridView.Columns.Count; i++)
            {
                SetupGridColumn(gridView.Columns[i]);
            }
        }
        finally
        {
            isUpdating = false;
            table.EndLoadData();
            gridView.EndDataUpdate();
        }
        if (gridView.Columns.Count > 1)
        {
            // Focuses the first visible field column so table-mode value editing has a column from
            // the start.
            gridView.FocusedColumn = gridView.Columns[1];
        }
        tableLoaded = true;
    }

    /// <summary>
    /// Fixed row heights come from GridView_CalcRowHeight, so auto height is turned off. String
    /// columns use the read-only memo editor so multi-line text shows in the taller rows.
    /// </summary>
    private void SetupGridColumn(GridColumn column)
    {
        gridView.OptionsView.RowAutoHeight = false;
        column.Caption = column.FieldName;
        if (column.ColumnType == typeof(string))
        {
            column.ColumnEdit = memoRepositoryItem;
        }
        column.MaxWidth = 700;
        // BestFit measures cell contents. Pages over 1000 rows skip it and keep the default width.
        if (table.Rows.Count <= 1000)
        {
            column.BestFit();
        }
    }

    /// <summary>
    /// Converts one document into a new table row and returns the columns this row added. The row's
    /// height in lines is stored on the model for GridView_CalcRowHeight.
    /// </summary>
    private IList<DataColumn> AddTableRow(LinkedListNode<TreeRowModel> node)
    {
        List<DataColumn> addedColumns = new List<DataColumn>();
        DataRow row = converter.AddDataRow(node.Value.GetDocument(), table, addedColumns);
        int lines = 1;
        // Starts at 1 to skip the back-reference column. Takes the largest
        // TextHelpers2.CountOccurrences result over the non-null string cells, never below 1.
        // Example: results 1, 3 and 2 give 3.
        for (int i = 1; i < table.Columns.Count; i++)
        {
            if (!row.IsNull(i) && table.Columns[i].DataType == typeof(string))
            {
                lines = Math.Max(lines, TextHelpers2.CountOccurrences((string)row[i]));
            }
        }
        // The back-reference is written after the converter fills the field cells, and the model
        // keeps the row so edits and deletes can find it again.
        row[0] = node;
        node.Value.SetLevel(lines);
        node.Value.SetDataRow(row);
        return addedColumns;
    }

    /// <summary>
    /// Concatenates every document's formatted text. Each model records its start offset and its
    /// length in the combined text, which are used later for caret lookup, marking, and in-place
    /// replace.
    /// </summary>
    private void LoadTextView()
    {
        if (textLoaded)
        {
            return;
        }
        textEditor.BeginBatchUpdate();
        isUpdating = true;
        try
        {
            StringBuilder builder = new StringBuilder();
            for (LinkedListNode<TreeRowModel> node = documents.First; node != null; node = node.Next)
            {
                // The offset is the builder length before the append. Example: if the first text
                // is 120 characters, the second document starts at offset 120.
                node.Value.SetFirstRow(builder.Length);
                string text = FormatDocumentText(node.Value.GetDocument(), node.Value.GetIndex() + 1);
                builder.Append(text);
                node.Value.SetRowCount(text.Length);
            }
            textEditor.SetText(builder.ToString());
        }
        finally
        {
            isUpdating = false;
            textEditor.EndBatchUpdate();
        }
        textLoaded = true;
    }

    /// <summary>
    /// The header carries the 1-based number shown to the user. The whole returned length becomes
    /// the document's span in the editor, so its trailer is part of that span.
    /// </summary>
    private string FormatDocumentText(BsonDocument document, int number)
    {
        return $"{StringLookup.GetString(-1399598849)}{number}{StringLookup.GetString(-1399599103)}{converter.ToJson(document)}{StringLookup.GetString(-1399666877)}";
    }

    /// <summary>
    /// Creates the root node for a document or reuses the one it already has. Reuse clears its
    /// children and rebuilds them, so an edited document keeps its place and its Tag in the tree.
    /// </summary>
    private void BuildDocumentNode(LinkedListNode<TreeRowModel> node)
    {
        TreeListNode treeNode;
        if (node.Value.GetTreeNode() == null)
        {
            treeNode = treeList.AppendNode(null, (TreeListNode)null);
            node.Value.SetTreeNode(treeNode);
            treeNode.Tag = node;
        }
        else
        {
            treeNode = node.Value.GetTreeNode();
            treeNode.Nodes.Clear();
        }
        // The caption shows the document number, plus the id when FindValue returns one that is
        // not ObjectId.Empty. Line breaks in the id are flattened so the caption stays on one
        // line.
        BsonValue id = node.Value.FindValue();
        string caption = $"{StringLookup.GetString(-1399676872)}{node.Value.GetIndex() + 1}{StringLookup.GetString(-1399676864)}";
        if (id != null && id != (BsonValue)ObjectId.Empty)
        {
            caption = caption + StringLookup.GetString(-1399599083) + TextHelpers2.FlattenLineBreaks(converter.FormatValue(id)) + StringLookup.GetString(-1399599078);
        }
        treeNode.SetValue(keyColumn, caption);
        treeNode.SetValue(valueColumn, string.Empty);
        treeNode.SetValue(typeColumn, BsonTypeNames.GetBsonTypeName(BsonType.Document));
        List<BsonElement> elements = node.Value.GetDocument().Elements.ToList();
        // Fields keep their stored order unless a sort mode is set.
        if (options.GetMode() != SortOrder.None)
        {
            elements.Sort(new ElementComparer(options.GetMode(), columnOrder));
        }
        foreach (BsonElement element in elements)
        {
            // Top-level fields have no parent entry and an index of -1, which ClassifyNode and
            // DeleteField use to tell them from nested fields and array items.
            AppendFieldNode(treeNode, element.Name, element.Value, element.Name, null, node.Value, -1);
        }
    }

    /// <summary>
    /// Every field node carries a TreeNodeEntry in its Tag. That entry is the handle that edit and
    /// delete paths use to reach the field inside the BSON document.
    /// </summary>
    private void AppendFieldNode(TreeListNode parent, string name, BsonValue value, string key, TreeNodeEntry parentEntry, TreeRowModel row, int index)
    {
        TreeNodeEntry entry = new TreeNodeEntry(name, value, key, parentEntry, row, index);
        TreeListNode node = treeList.AppendNode(null, parent);
        FillFieldNode(node, entry);
    }

    /// <summary>
    /// Fills one node from its entry and recurses through AppendFieldNode for sub-documents and
    /// arrays, so the whole field subtree is built eagerly. Containers show an empty value cell,
    /// and binary values show their subtype name as the type.
    /// </summary>
    private void FillFieldNode(TreeListNode node, TreeNodeEntry entry)
    {
        // Clearing first lets this method refill a node in place after its value is edited,
        // without leaving stale children.
        if (node.Nodes.Count != 0)
        {
            node.Nodes.Clear();
        }
        node.Tag = entry;
        node.SetValue(keyColumn, entry.GetKey());
        string typeName = BsonTypeNames.GetBsonTypeName(entry.GetValue().BsonType);
        string valueText = string.Empty;
        switch (entry.GetValue().BsonType)
        {
            case BsonType.Document:
                List<BsonElement> elements = entry.GetValue().AsBsonDocument.Elements.ToList();
                if (options.GetMode() != SortOrder.None)
                {
                    elements.Sort(new ElementComparer(options.GetMode(), columnOrder));
                }
                foreach (BsonElement element in elements)
                {
                    AppendFieldNode(node, element.Name, element.Value, element.Name, entry, entry.GetNodeKind(), -1);
                }
                break;
            case BsonType.Array:
                BsonArray array = entry.GetValue().AsBsonArray;
                for (int i = 0; i < array.Count; i++)
                {
                    // Array items are named by position, and their index is passed so DeleteField
                    // and EditFieldValue can address them in the BsonArray.
                    AppendFieldNode(node, FormatIndex(i), array[i], FormatIndexKey(i), entry, entry.GetNodeKind(), i);
                }
                break;
            case BsonType.Binary:
                typeName = BsonTypeNames.GetBinarySubTypeName(entry.GetValue().AsBsonBinaryData.SubType);
                valueText = converter.FormatValue(entry.GetValue());
                break;
            default:
                valueText = converter.FormatValue(entry.GetValue());
                break;
        }
        node.SetValue(typeColumn, typeName);
        node.SetValue(valueColumn, valueText);
    }

    private static string FormatIndex(int index)
    {
        // Invariant culture keeps index names independent of the user's locale.
        return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    private static string FormatIndexKey(int index)
    {
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, StringLookup.GetString(-1399599069), index);
    }

    /// <summary>
    /// Walks up from the focused node to its level-0 ancestor, whose Tag is the document's list
    /// node. Returns null when nothing is focused.
    /// </summary>
    private TreeListNode GetFocusedRootNode()
    {
        TreeListNode node = treeList.FocusedNode;
        while (node != null && node.Level != 0)
        {
            node = node.ParentNode;
        }
        return node;
    }

    /// <summary>
    /// Makes the pressed check button and the visible tab match viewMode. The view buttons share
    /// group index 1, so pressing one in code raises DownChanged, and isSwitchingView turns that
    /// into a no-op.
    /// </summary>
    private void SelectViewTab()
    {
        isSwitchingView = true;
        try
        {
            switch (viewMode)
            {
                case CursorMode.Tree:
                    treeViewButton.Down = true;
                    viewTabControl.SelectedTabPage = treeTabPage;
                    return;
                case CursorMode.Table:
                    tableViewButton.Down = true;
                    viewTabControl.SelectedTabPage = tableTabPage;
                    return;
                case CursorMode.Text:
                    textViewButton.Down = true;
                    viewTabControl.SelectedTabPage = textTabPage;
                    return;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        finally
        {
            isSwitchingView = false;
        }
    }

    /// <summary>
    /// Recomputes Enabled, Visibility and captions of every command from isEditable, isLoading, the
    /// cursor, the selection and the view. It is called after nearly every state change.
    /// </summary>
    private void UpdateCommands()
    {
        addDocumentButton.Enabled = isEditable && !isLoading;
        deleteDocumentButton.Enabled = isEditable && !isLoading && GetSelectedDocuments(true).Count != 0;
        editDocumentButton.Enabled = isEditable && !isLoading && currentDocument != null;
        cloneDocumentButton.Enabled = isEditable && !isLoading && currentDocument != null;
        // First and previous need a predecessor, and next and last need a successor. This is what
        // lets the navigation handlers dereference the neighbor without a null check.
        previousButton.Enabled = !isLoading && currentDocument?.Previous != null;
        firstButton.Enabled = previousButton.Enabled;
        nextButton.Enabled = !isLoading && currentDocument?.Next != null;
        lastButton.Enabled = nextButton.Enabled;
        NodeKind focusedKind = NodeKind.None;
        string focusedKey = string.Empty;
        string parentKey = string.Empty;
        NodeKind selectedKind = NodeKind.None;
        string selectedKey = string.Empty;
        int selectedCount = 0;
        switch (viewMode)
        {
            case CursorMode.Tree:
                TreeListNode focusedNode = treeList.FocusedNode;
                TreeNodeEntry focusedEntry = focusedNode?.Tag as TreeNodeEntry;
                // Field deletion counts only selected fields whose document has an id. When none
                // are selected, the focused field is used instead.
                List<TreeNodeEntry> fields = GetSelectedFields();
                selectedCount = fields.Count;
                addFieldButton.Enabled = isEditable && !isLoading && focusedNode != null;
                deleteFieldButton.Enabled = isEditable && !isLoading && fields.Count != 0;
                editValueButton.Enabled = isEditable && !isLoading && focusedEntry != null;
                expandAllButton.Enabled = treeList.Nodes.Count != 0;
                collapseAllButton.Enabled = expandAllButton.Enabled;
                // Keys of the focused field and of its parent container feed the contextual
                // captions built at the end.
                if (focusedEntry != null)
                {
                    focusedKey = focusedEntry.GetKey();
                    if (focusedEntry.GetParent() != null)
                    {
                        parentKey = focusedEntry.GetParent().GetKey();
                    }
                }
                focusedKind = ClassifyNode(focusedEntry);
                if (fields.Count == 1)
                {
                    selectedKey = fields[0].GetKey();
                    selectedKind = ClassifyNode(fields[0]);
                }
                fieldNameButton.Visibility = fieldValueButton.Visibility = BarItemVisibility.Always;
                fieldNameButton.Enabled = fieldValueButton.Enabled = !isLoading && focusedEntry != null;
                break;
            case CursorMode.Table:
                addFieldButton.Enabled = false;
                deleteFieldButton.Enabled = false;
                editValueButton.Enabled = isEditable && !isLoading && currentDocument != null && gridView.FocusedColumn != null;
                expandAllButton.Enabled = false;
                collapseAllButton.Enabled = false;
                fieldNameButton.Visibility = fieldValueButton.Visibility = BarItemVisibility.Always;
                fieldNameButton.Enabled = fieldValueButton.Enabled = !isLoading && currentDocument != null && gridView.FocusedColumn != null;
                break;
            case CursorMode.Text:
                addFieldButton.Enabled = false;
                deleteFieldButton.Enabled = false;
                editValueButton.Enabled = false;
                expandAllButton.Enabled = false;
                collapseAllButton.Enabled = false;
                fieldNameButton.Visibility = fieldValueButton.Visibility = BarItemVisibility.Never;
                fieldNameButton.Enabled = fieldValueButton.Enabled = false;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Called with no value, this hides and disables the field-name and field-value buttons in
        // the tree and table views. Only PopupMenu_BeforePopup shows them again, for a cell that
        // was hit.
        UpdateFieldCommands(false, string.Empty, null);
        // Non-empty keys are wrapped in fixed delimiters before they are put into captions.
        if (focusedKey != string.Empty)
        {
            focusedKey = StringLookup.GetString(-1399679199) + focusedKey + StringLookup.GetString(-1399669951);
        }
        if (parentKey != string.Empty)
        {
            parentKey = StringLookup.GetString(-1399679199) + parentKey + StringLookup.GetString(-1399669951);
        }
        UpdateCaptions(focusedKind, focusedKey, parentKey, selectedCount, selectedKey, selectedKind);
    }

    /// <summary>
    /// Shows the field-name button when there is a key and a current document, and the field-value
    /// button when a value is present too. Both captions embed the key, and the value caption also
    /// embeds a short form of the value.
    /// </summary>
    private void UpdateFieldCommands(bool hasValue, string key, BsonValue value)
    {
        switch (viewMode)
        {
            case CursorMode.Tree:
            case CursorMode.Table:
                if (!hasValue || currentDocument == null || string.IsNullOrEmpty(key))
                {
                    fieldNameButton.Visibility = fieldValueButton.Visibility = BarItemVisibility.Never;
                    fieldNameButton.Enabled = fieldValueButton.Enabled = false;
                    return;
                }
                fieldNameButton.Visibility = BarItemVisibility.Always;
                fieldNameButton.Enabled = !isLoading;
                fieldNameButton.Caption = StringLookup.GetString(-1399599049) + key + StringLookup.GetString(-1399599040);
                // TryGetHitValue returns BsonNull.Value rather than null when nothing is hit, so
                // the value button is hidden here only when a caller passes null.
                if (value == null)
                {
                    fieldValueButton.Visibility = BarItemVisibility.Never;
                    fieldValueButton.Enabled = false;
                    return;
                }
                fieldValueButton.Visibility = BarItemVisibility.Always;
                fieldValueButton.Enabled = !isLoading;
                fieldValueButton.Caption = StringLookup.GetString(-1399599018) + key + StringLookup.GetString(-1399599008) + FormatShortValue(value);
                return;
            case CursorMode.Text:
                fieldNameButton.Visibility = fieldValueButton.Visibility = BarItemVisibility.Never;
                fieldNameButton.Enabled = fieldValueButton.Enabled = false;
                return;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Uses a separate converter set for single-line output, so the value fits on a menu caption,
    /// truncated to 25 characters.
    /// </summary>
    private string FormatShortValue(BsonValue value)
    {
        BsonConverter formatter = new BsonConverter(options.GetKind(), options.GetTimeMode());
        formatter.SetIndent(false);
        formatter.SetObjectIdAsJson(true);
        formatter.SetTimestampAsJson(true);
        return TextHelpers2.Truncate(formatter.FormatValueWithQuotes(value, false), 25);
    }

    /// <summary>
    /// Picks captions from what is focused. Fields inside an array or sub-document add to their
    /// parent container, while a focused container adds inside itself. The delete caption depends
    /// on how many fields are selected.
    /// </summary>
    private void UpdateCaptions(NodeKind focusedKind, string focusedKey, string parentKey, int selectedCount, string selectedKey, NodeKind selectedKind)
    {
        switch (focusedKind)
        {
            case NodeKind.None:
            case NodeKind.Document:
                addFieldButton.Caption = StringLookup.GetString(-1399598997);
                editValueButton.Caption = StringLookup.GetString(-1399598705);
                break;
            case NodeKind.Array:
                addFieldButton.Caption = StringLookup.GetString(-1399598696) + focusedKey + StringLookup.GetString(-1399598667);
                editValueButton.Caption = StringLookup.GetString(-1399598662) + focusedKey + StringLookup.GetString(-1399598667);
                break;
            case NodeKind.ArrayItem:
                addFieldButton.Caption = StringLookup.GetString(-1399598696) + parentKey + StringLookup.GetString(-1399598667);
                editValueButton.Caption = StringLookup.GetString(-1399598662) + focusedKey + StringLookup.GetString(-1399598643);
                break;
            case NodeKind.SubDocument:
                addFieldButton.Caption = StringLookup.GetString(-1399598630) + focusedKey + StringLookup.GetString(-1399598603);
                editValueButton.Caption = StringLookup.GetString(-1399598662) + focusedKey + StringLookup.GetString(-1399598603);
                break;
            case NodeKind.SubDocumentField:
                addFieldButton.Caption = StringLookup.GetString(-1399598630) + parentKey + StringLookup.GetString(-1399598603);
                editValueButton.Caption = StringLookup.GetString(-1399598662) + focusedKey + StringLookup.GetString(-1399598847);
                break;
            case NodeKind.Field:
                addFieldButton.Caption = StringLookup.GetString(-1399598997);
                editValueButton.Caption = StringLookup.GetString(-1399598662) + focusedKey + StringLookup.GetString(-1399598847);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        if (selectedCount == 0)
        {
            deleteFieldButton.Caption = StringLookup.GetString(-1399598826);
            return;
        }
        if (selectedCount == 1)
        {
            deleteFieldButton.Caption = StringLookup.GetString(-1399654726) + selectedKey + StringLookup.GetString(-1399654907) + GetKindName(selectedKind);
            return;
        }
        deleteFieldButton.Caption = $"{StringLookup.GetString(-1399598815)}{selectedCount}{StringLookup.GetString(-1399598793)}";
    }

    /// <summary>
    /// Checks run in this order so a value's own type wins over its parent. Example: an array
    /// inside an array is Array, not ArrayItem. Document is never returned, because a document root
    /// has no TreeNodeEntry tag and classifies as None.
    /// </summary>
    private static NodeKind ClassifyNode(TreeNodeEntry entry)
    {
        NodeKind kind;
        if (entry == null)
        {
            kind = NodeKind.None;
        }
        else if (entry.IsArray())
        {
            kind = NodeKind.Array;
        }
        else if (entry.GetValue().IsBsonDocument)
        {
            kind = NodeKind.SubDocument;
        }
        else if (entry.HasArrayParent())
        {
            kind = NodeKind.ArrayItem;
        }
        else if (entry.GetParent() != null && entry.GetParent().GetValue().IsBsonDocument)
        {
            kind = NodeKind.SubDocumentField;
        }
        else
        {
            kind = NodeKind.Field;
        }
        return kind;
    }

    private static string GetKindName(NodeKind kind)
    {
        switch (kind)
        {
            case NodeKind.None:
                return string.Empty;
            case NodeKind.Document:
                return StringLookup.GetString(-1399672901);
            case NodeKind.Array:
                return StringLookup.GetString(-1399672886);
            case NodeKind.ArrayItem:
                return StringLookup.GetString(-1399598776);
            case NodeKind.SubDocument:
                return StringLookup.GetString(-1399598748);
            case NodeKind.SubDocumentField:
            case NodeKind.Field:
                return StringLookup.GetString(-1399716195);
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399598729), kind, null);
        }
    }

    /// <summary>
    /// Moves the focused row, node or caret to currentDocument in the active view, under isUpdating
    /// so the focus handlers do not write back to the cursor.
    /// </summary>
    private void FocusCurrentDocument()
    {
        UpdateCurrentDocumentCaption();
        isUpdating = true;
        try
        {
            switch (viewMode)
            {
                case CursorMode.Tree:
                    if (currentDocument != null)
                    {
                        treeList.SetFocusedNode(currentDocument.Value.GetTreeNode());
                        return;
                    }
                    treeList.FocusedNode = null;
                    return;
                case CursorMode.Table:
                    // Finds the grid row by DataRow reference with a linear scan, because the
                    // grid's row handles are not stored on the model. With no match the focus goes
                    // to InvalidRowHandle.
                    int rowHandle = GridControl.InvalidRowHandle;
                    if (currentDocument != null)
                    {
                        for (int i = 0; i < gridView.DataRowCount; i++)
                        {
                            if (gridView.GetDataRow(i) == currentDocument.Value.GetDataRow())
                            {
                                rowHandle = i;
                                break;
                            }
                        }
                    }
                    gridView.FocusedRowHandle = rowHandle;
                    return;
                case CursorMode.Text:
                    // Scrolls back to the first column so the caret placed at the document's start
                    // offset is visible, then marks the whole span.
                    textEditor.ScrollToLeft();
                    if (currentDocument != null)
                    {
                        textEditor.SetSelectionStart(currentDocument.Value.GetFirstRow());
                    }
                    MarkCurrentDocument();
                    return;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        finally
        {
            isUpdating = false;
        }
    }

    /// <summary>
    /// Shows the current document's id, formatted and truncated to 40 characters, in the status
    /// bar. Documents without an id leave it blank.
    /// </summary>
    private void UpdateCurrentDocumentCaption()
    {
        string caption = string.Empty;
        if (currentDocument != null && currentDocument.Value.HasValue())
        {
            caption = string.Format(StringLookup.GetString(-1399598726), TextHelpers2.Truncate(converter.FormatValue(currentDocument.Value.FindValue()), 40));
        }
        currentDocumentItem.Caption = caption;
    }

    /// <summary>
    /// Highlights the span of the current document in the text view. -1,-1 clears the mark when
    /// there is no cursor.
    /// </summary>
    private void MarkCurrentDocument()
    {
        if (currentDocument != null)
        {
            textEditor.SetMarkedRange(currentDocument.Value.GetFirstRow(), currentDocument.Value.GetLastRow());
            return;
        }
        textEditor.SetMarkedRange(-1, -1);
    }

    /// <summary>
    /// Edits are addressed by document id. A missing id shows an error and stops the edit before
    /// any change is made.
    /// </summary>
    private static bool CheckDocumentId(BsonValue id)
    {
        if (id == null)
        {
            ShowError(StringLookup.GetString(-1399597415));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Starts a batch on all three views at once. EndViewUpdate closes them in the reverse order,
    /// and callers always pair the two in try/finally.
    /// </summary>
    private void BeginViewUpdate()
    {
        treeList.BeginUnboundLoad();
        table.BeginLoadData();
        textEditor.BeginBatchUpdate();
    }

    private void EndViewUpdate()
    {
        textEditor.EndBatchUpdate();
        table.EndLoadData();
        treeList.EndUnboundLoad();
    }

    private static void ShowError(string message)
    {
        MessageDisplay display = new MessageDisplay();
        display.ShowError(message);
    }

    /// <summary>
    /// Enabled only when a next document exists, so Next is non-null here. In the tree the target
    /// document is also expanded fully.
    /// </summary>
    private void NextButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        currentDocument = currentDocument.Next;
        FocusCurrentDocument();
        if (viewMode == CursorMode.Tree)
        {
            currentDocument.Value.GetTreeNode().ExpandAll();
        }
        UpdateCommands();
    }

    private void PreviousButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        currentDocument = currentDocument.Previous;
        FocusCurrentDocument();
        if (viewMode == CursorMode.Tree)
        {
            currentDocument.Value.GetTreeNode().ExpandAll();
        }
        UpdateCommands();
    }

    private void FirstButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        currentDocument = documents.First;
        FocusCurrentDocument();
        if (viewMode == CursorMode.Tree)
        {
            currentDocument.Value.GetTreeNode().ExpandAll();
        }
        UpdateCommands();
    }

    /// <summary>
    /// Registers InsertDocument as the callback dataSource invokes with a new document while Open
    /// runs. The registration is removed afterwards with a new delegate built from the same method,
    /// which compares equal.
    /// </summary>
    private void AddDocumentButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        dataSource.AddErrorListener(new PageEntryHandler(InsertDocument));
        try
        {
            dataSource.SetTimeouts(options.GetTimeMode());
            dataSource.Open();
        }
        finally
        {
            dataSource.RemoveErrorListener(new PageEntryHandler(InsertDocument));
        }
    }

    /// <summary>
    /// Deletes the selected documents that have an id. It confirms with the user, hands the ids to
    /// the subscribers, and then removes each document from every built view and from the list. A
    /// subscriber exception cancels all local removal.
    /// </summary>
    private void DeleteDocumentButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        List<LinkedListNode<TreeRowModel>> selected = GetSelectedDocuments(true);
        if (selected.Count == 0)
        {
            return;
        }
        if (!ConfirmDeleteDocuments(selected))
        {
            return;
        }
        try
        {
            selectionHandler?.Invoke(selected.Select(node => node.Value.FindValue()));
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return;
        }
        // When the cursor's document is deleted, the cursor moves to its successor. Deletions run
        // in index order, so this can chain: with A, B, C, D, the cursor on B, and B and C
        // deleted, it ends on D.
        LinkedListNode<TreeRowModel> nextDocument = currentDocument;
        isUpdating = true;
        try
        {
            foreach (LinkedListNode<TreeRowModel> node in selected)
            {
                if (node == nextDocument)
                {
                    nextDocument = node.Next;
                }
                if (treeLoaded)
                {
                    treeList.DeleteNode(node.Value.GetTreeNode());
                }
                if (tableLoaded)
                {
                    node.Value.GetDataRow().Delete();
                }
                // Removes the document's span through the editor, keeping the caret where it was.
                // The start offsets of all later documents drop by this document's length so they
                // still match the text.
                if (textLoaded)
                {
                    int selectionStart = textEditor.GetSelectionStart();
                    textEditor.SelectRange(node.Value.GetFirstRow(), node.Value.GetRowCount());
                    textEditor.SetSelectionStart(selectionStart);
                    for (LinkedListNode<TreeRowModel> following = node.Next; following != null; following = following.Next)
                    {
                        TreeRowModel row = following.Value;
                        row.SetFirstRow(row.GetFirstRow() - node.Value.GetRowCount());
                    }
                }
                documents.Remove(node);
            }
        }
        finally
        {
            isUpdating = false;
        }
        if (nextDocument != currentDocument)
        {
            // If the deleted run reached the end of the list, the cursor falls back to the last
            // remaining document, or to null if the list is now empty.
            if (nextDocument == null)
            {
                nextDocument = documents.Last;
            }
            currentDocument = nextDocument;
            FocusCurrentDocument();
        }
        UpdateCommands();
    }

    /// <summary>
    /// The message names the id when one document is selected and the count otherwise. The result
    /// of FormStateProvider.IsActive on that message decides whether deletion goes ahead.
    /// </summary>
    private bool ConfirmDeleteDocuments(IReadOnlyList<LinkedListNode<TreeRowModel>> selected)
    {
        string message;
        if (selected.Count == 1)
        {
            string id = converter.FormatValue(selected[0].Value.FindValue());
            message = StringLookup.GetString(-1399597334) + id + StringLookup.GetString(-1399597545);
        }
        else
        {
            message = $"{StringLookup.GetString(-1399597535)}{selected.Count}{StringLookup.GetString(-1399597491)}";
        }
        FormStateProvider confirmation = new FormStateProvider();
        return confirmation.IsActive(message);
    }

    /// <summary>
    /// Prepares a new-field request and hands it to queryService, with the context's CommitEdit as
    /// the callback that creates the field. The target container is the document root, the focused
    /// container itself, or the parent of a focused leaf field.
    /// </summary>
    private void AddFieldButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        EditValueContext context = new EditValueContext();
        context.owner = this;
        if (!CheckDocumentId(currentDocument.Value.FindValue()))
        {
            return;
        }
        // The button is enabled only with a focused node, and the keyboard path checks Enabled
        // too, so focusedNode is not null here.
        TreeListNode focusedNode = treeList.FocusedNode;
        if (focusedNode.Tag is LinkedListNode<TreeRowModel>)
        {
            context.treeNode = focusedNode;
        }
        else if (focusedNode.Tag is TreeNodeEntry focusedEntry)
        {
            context.treeNode = focusedEntry.GetValue().BsonType == BsonType.Document || focusedEntry.GetValue().BsonType == BsonType.Array ? focusedNode : focusedNode.ParentNode;
        }
        else
        {
            return;
        }
        // A root target adds a top-level field to the document. A container target adds to that
        // sub-document or array, and for an array the new item's name is its position rather than
        // typed input.
        if (context.treeNode.Tag is LinkedListNode<TreeRowModel> documentNode)
        {
            context.parentNode = null;
            context.entry = documentNode.Value;
            context.isArrayItem = false;
        }
        else if (context.treeNode.Tag is TreeNodeEntry parentEntry)
        {
            context.parentNode = parentEntry;
            context.entry = parentEntry.GetNodeKind();
            context.isArrayItem = parentEntry.GetValue().BsonType == BsonType.Array;
        }
        else
        {
            return;
        }
        // Name entry is active only for non-array targets. Array items get the next index as their
        // name in CommitEdit.
        queryService.SetActive(!context.isArrayItem);
        queryService.SetSessionId(!context.isArrayItem ? StringLookup.GetString(-1399597473) : string.Empty);
        queryService.SetLog(new ParseCallback(context.CommitEdit));
        queryService.SetTimeouts(options.GetTimeMode());
        queryService.Enlist(!context.isArrayItem);
    }

    /// <summary>
    /// Deletes the selected fields after a prompt. With the Current scope, each field is removed
    /// locally and in the views in turn, stopping at the first failure. Any other scope passes only
    /// the first field's path to the subscribers and changes nothing locally.
    /// </summary>
    private void DeleteFieldButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        List<TreeNodeEntry> fields = GetSelectedFields();
        if (fields.Count == 0)
        {
            return;
        }
        string message;
        if (fields.Count == 1)
        {
            TreeNodeEntry field = fields[0];
            message = !field.HasArrayParent()
                ? StringLookup.GetString(-1399597334) + field.GetName() + StringLookup.GetString(-1399597142)
                : StringLookup.GetString(-1399597457) + field.GetName() + StringLookup.GetString(-1399597148);
        }
        else
        {
            // Counts the distinct documents the fields belong to, so the prompt can say how many
            // documents are affected.
            List<TreeRowModel> rows = new List<TreeRowModel>();
            foreach (TreeNodeEntry field in fields)
            {
                if (rows.IndexOf(field.GetNodeKind()) == -1)
                {
                    rows.Add(field.GetNodeKind());
                }
            }
            if (rows.Count != 1)
            {
                message = $"{StringLookup.GetString(-1399597535)}{fields.Count}{StringLookup.GetString(-1399597127)}{rows.Count}{StringLookup.GetString(-1399597491)}";
            }
            else
            {
                message = $"{StringLookup.GetString(-1399597535)}{fields.Count}{StringLookup.GetString(-1399597097)}";
            }
        }
        // singleField is true only for one field that is not an array item. It is passed to
        // OpenSession together with the prompt.
        bool singleField = fields.Count == 1 && !fields[0].HasArrayParent();
        if (!connectionSession.OpenSession(message, singleField))
        {
            return;
        }
        if (connectionSession.GetSessionInfo() == SelectionScope.Current)
        {
            foreach (TreeNodeEntry field in fields)
            {
                if (!DeleteField(field))
                {
                    break;
                }
            }
            UpdateCommands();
            return;
        }
        TreeNodeEntry first = fields[0];
        documentDeletedHandler?.Invoke(null, first.GetPath(), first.HasArrayParent(), connectionSession.GetSessionInfo());
    }

    /// <summary>
    /// Removes one field: it notifies subscribers, deletes the value from its parent (the document,
    /// an array by position, or a sub-document by name), and then updates every built view. It
    /// returns false on any error so the caller stops.
    /// </summary>
    private bool DeleteField(TreeNodeEntry field)
    {
        BsonDocument document = field.GetNodeKind().GetDocument();
        if (!CheckDocumentId(field.GetNodeKind().FindValue()))
        {
            return false;
        }
        try
        {
            documentDeletedHandler?.Invoke(document, field.GetPath(), field.HasArrayParent(), SelectionScope.Current);
            if (field.GetParent() == null)
            {
                field.GetNodeKind().GetDocument().Remove(field.GetName());
            }
            else if (field.HasArrayParent())
            {
                field.GetParent().GetValue().AsBsonArray.RemoveAt(field.GetDepth());
            }
            else
            {
                field.GetParent().GetValue().AsBsonDocument.Remove(field.GetName());
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return false;
        }
        // If the focused node is the deleted field or lies inside it, focus moves to the next
        // sibling, else the previous sibling, else the parent, once the batch ends.
        TreeListNode focusedNode = treeList.FocusedNode;
        TreeListNode nodeToFocus = null;
        bool refocus = false;
        BeginViewUpdate();
        isUpdating = true;
        try
        {
            TreeListNode fieldNode = field.GetTreeNode();
            if (fieldNode == focusedNode || focusedNode.HasAsParent(fieldNode))
            {
                refocus = true;
                nodeToFocus = fieldNode.NextNode ?? fieldNode.PrevNode ?? fieldNode.ParentNode;
            }
            TreeListNode parentNode = fieldNode.ParentNode;
            treeList.DeleteNode(fieldNode);
            // Removing an array item shifts the later items down, so the remaining siblings are
            // renumbered. Example: deleting index 1 from three items turns the old index 2 into
            // index 1, with its name, key and key cell updated.
            if (field.HasArrayParent())
            {
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    TreeNodeEntry sibling = parentNode.Nodes[i].Tag as TreeNodeEntry;
                    sibling.SetDepth(i);
                    sibling.SetName(FormatIndex(i));
                    sibling.SetKey(FormatIndexKey(i));
                    parentNode.Nodes[i].SetValue(keyColumn, sibling.GetKey());
                }
            }
            if (tableLoaded)
            {
                RefreshTableRow(field.GetNodeKind());
            }
            if (textLoaded)
            {
                // documents.Find scans the list by row-model equality to get the list node the
                // text refresh needs.
                LinkedListNode<TreeRowModel> documentNode = documents.Find(field.GetNodeKind());
                RefreshDocumentText(documentNode);
            }
        }
        finally
        {
            isUpdating = false;
            EndViewUpdate();
        }
        if (refocus)
        {
            treeList.SetFocusedNode(nodeToFocus);
        }
        return true;
    }

    private void EditValueButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        EditFocusedValue();
    }

    /// <summary>
    /// In the table view the focused column's caption is the field name. A transient entry is built
    /// for the current document, and a field the document lacks starts as an empty string, so
    /// editing that cell creates the field.
    /// </summary>
    private void EditFocusedValue()
    {
        switch (viewMode)
        {
            case CursorMode.Tree:
                EditNodeValue(treeList.FocusedNode);
                return;
            case CursorMode.Table:
                string fieldName = gridView.FocusedColumn.Caption;
                if (currentDocument.Value.GetDocument().TryGetElement(fieldName, out BsonElement element))
                {
                    TreeNodeEntry existing = new TreeNodeEntry(element.Name, element.Value, element.Name, null, currentDocument.Value, -1);
                    EditFieldValue(null, existing);
                    return;
                }
                TreeNodeEntry created = new TreeNodeEntry(fieldName, new BsonString(string.Empty), fieldName, null, currentDocument.Value, -1);
                EditFieldValue(null, created);
                return;
            case CursorMode.Text:
                return;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Matches returning false ends the edit with no change. Otherwise GetCurrent supplies the
    /// replacement document, which subscribers must accept before it replaces the model's document
    /// and is redrawn in each built view.
    /// </summary>
    private void EditDocument(LinkedListNode<TreeRowModel> node)
    {
        if (!pageCursor.Matches(node.Value.GetDocument(), false))
        {
            return;
        }
        BsonDocument document = pageCursor.GetCurrent();
        try
        {
            previewHandler?.Invoke(document);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return;
        }
        node.Value.SetDocument(document);
        BeginViewUpdate();
        isUpdating = true;
        try
        {
            if (treeLoaded)
            {
                BuildDocumentNode(node);
            }
            if (tableLoaded)
            {
                RefreshTableRow(node.Value);
            }
            if (textLoaded)
            {
                RefreshDocumentText(node);
            }
        }
        finally
        {
            isUpdating = false;
            EndViewUpdate();
        }
    }

    /// <summary>
    /// Same entry point as EditDocument with true as the second argument. The result is inserted as
    /// a new document through InsertDocument, and any error message is shown.
    /// </summary>
    private void CloneDocument(LinkedListNode<TreeRowModel> node)
    {
        if (!pageCursor.Matches(node.Value.GetDocument(), true))
        {
            return;
        }
        InsertDocument(pageCursor.GetCurrent(), out string error);
        if (error != string.Empty)
        {
            ShowError(error);
        }
    }

    /// <summary>
    /// Keeps the cursor on the document that owns the focused node at any depth. Events raised by
    /// code are skipped while isUpdating is set.
    /// </summary>
    private void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        if (isUpdating)
        {
            return;
        }
        TreeListNode rootNode = GetFocusedRootNode();
        currentDocument = rootNode != null ? (LinkedListNode<TreeRowModel>)rootNode.Tag : null;
        UpdateCurrentDocumentCaption();
        UpdateCommands();
    }

    private void GridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
    {
        if (isUpdating)
        {
            return;
        }
        UpdateCommands();
    }

    /// <summary>
    /// Only a double-click on a data cell edits, and only when editing is allowed, so clicks on
    /// headers or empty space do nothing.
    /// </summary>
    private void GridView_DoubleClick(object sender, EventArgs e)
    {
        if (!isEditable)
        {
            return;
        }
        if (gridView.CalcHitInfo(gridControl.PointToClient(Control.MousePosition)).InRowCell && currentDocument != null && gridView.FocusedColumn != null)
        {
            EditFocusedValue();
        }
    }

    /// <summary>
    /// Maps the caret offset to a document. The first document whose span contains the offset wins,
    /// and the last document also takes any offset past its start. Example: with spans 0–119 and
    /// from 120 by GetLastRow, offset 150 selects the second document.
    /// </summary>
    private void TextEditor_SelectionChanged(object sender, int position)
    {
        if (isUpdating)
        {
            return;
        }
        for (LinkedListNode<TreeRowModel> node = documents.First; node != null; node = node.Next)
        {
            TreeRowModel row = node.Value;
            if (position >= row.GetFirstRow())
            {
                if (position <= row.GetLastRow() || node.Next == null)
                {
                    currentDocument = node;
                    UpdateCommands();
                    break;
                }
            }
        }
        UpdateCurrentDocumentCaption();
        MarkCurrentDocument();
    }

    /// <summary>
    /// Subscriber-first insert. A subscriber exception becomes the error text and nothing is added.
    /// On success the document is appended to every built view and becomes the current document.
    /// </summary>
    private void InsertDocument(BsonDocument document, out string error)
    {
        try
        {
            contentChangedHandler?.Invoke(document);
            error = string.Empty;
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return;
        }
        BeginViewUpdate();
        try
        {
            currentDocument = AddInsertedDocument(document);
        }
        finally
        {
            EndViewUpdate();
        }
        FocusCurrentDocument();
        UpdateCommands();
    }

    /// <summary>
    /// Appends to the list, numbered after the current last index, and then extends each built
    /// view. New field names in the grid get new visible columns set up like the others.
    /// </summary>
    private LinkedListNode<TreeRowModel> AddInsertedDocument(BsonDocument document)
    {
        LinkedListNode<TreeRowModel> node = AddDocumentNode(document, 0);
        BeginViewUpdate();
        isUpdating = true;
        try
        {
            if (treeLoaded)
            {
                BuildDocumentNode(node);
            }
            if (tableLoaded)
            {
                foreach (DataColumn column in AddTableRow(node))
                {
                    GridColumn gridColumn = gridView.Columns.AddVisible(column.ColumnName, column.ColumnName);
                    SetupGridColumn(gridColumn);
                }
            }
            if (textLoaded)
            {
                string text = FormatDocumentText(node.Value.GetDocument(), node.Value.GetIndex() + 1);
                // The new span starts one past the previous document's last offset, or at 0 for
                // the first document, and the text is appended to the end of the editor.
                node.Value.SetFirstRow(node.Previous != null ? node.Previous.Value.GetLastRow() + 1 : 0);
                node.Value.SetRowCount(text.Length);
                textEditor.AppendPlainText(text);
            }
        }
        finally
        {
            isUpdating = false;
            EndViewUpdate();
        }
        return node;
    }

    /// <summary>
    /// Converts the document again and copies the cell values into the existing DataRow through
    /// ItemArray. The back-reference is carried over first, so the grid row keeps its identity and
    /// position. Columns new to the table get grid columns.
    /// </summary>
    private void RefreshTableRow(TreeRowModel row)
    {
        List<DataColumn> addedColumns = new List<DataColumn>();
        DataRow dataRow = converter.CreateDataRow(row.GetDocument(), table, addedColumns);
        dataRow[0] = row.GetDataRow()[0];
        row.GetDataRow().ItemArray = dataRow.ItemArray;
        foreach (DataColumn column in addedColumns)
        {
            GridColumn gridColumn = gridView.Columns.AddVisible(column.ColumnName);
            SetupGridColumn(gridColumn);
        }
    }

    /// <summary>
    /// Replaces one document's span with freshly formatted text and shifts the following spans by
    /// the change in length. Example: 100 characters growing to 130 moves every later start offset
    /// up by 30. The caret is restored afterwards.
    /// </summary>
    private void RefreshDocumentText(LinkedListNode<TreeRowModel> node)
    {
        TreeRowModel row = node.Value;
        string text = FormatDocumentText(row.GetDocument(), row.GetIndex() + 1);
        int oldLength = row.GetRowCount();
        int delta = text.Length - oldLength;
        row.SetRowCount(text.Length);
        for (LinkedListNode<TreeRowModel> following = node.Next; following != null; following = following.Next)
        {
            TreeRowModel followingRow = following.Value;
            followingRow.SetFirstRow(followingRow.GetFirstRow() + delta);
        }
        int selectionStart = textEditor.GetSelectionStart();
        textEditor.ReplaceRange(node.Value.GetFirstRow(), oldLength, text);
        textEditor.SetSelectionStart(selectionStart);
    }

    private void ValueButtonEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
    {
        EditNodeValue(treeList.FocusedNode);
    }

    /// <summary>
    /// Only field nodes are edited here. Document roots and empty space are ignored.
    /// </summary>
    private void EditNodeValue(TreeListNode node)
    {
        if (node == null || !(node.Tag is TreeNodeEntry))
        {
            return;
        }
        TreeNodeEntry entry = (TreeNodeEntry)node.Tag;
        EditFieldValue(node, entry);
    }

    /// <summary>
    /// Opens pagedCursor preloaded with the field's name, type and current value. Renaming is off
    /// for array items. After confirmation the value is rebuilt from the chosen type and content,
    /// sent to subscribers, written into its parent, and redrawn in every built view.
    /// </summary>
    private void EditFieldValue(TreeListNode node, TreeNodeEntry entry)
    {
        BsonDocument document = entry.GetNodeKind().GetDocument();
        BsonValue id = entry.GetNodeKind().FindValue();
        pagedCursor.SetSessionId(entry.GetName());
        pagedCursor.SetSessionType(BsonTypeMapper.FromBsonType(entry.GetValue().BsonType));
        pagedCursor.SetTimeouts(options.GetTimeMode());
        pagedCursor.SetContext(converter.ToNativeValue(entry.GetValue()));
        pagedCursor.SetActive(!entry.HasArrayParent());
        if (!pagedCursor.ShowForCreate())
        {
            return;
        }
        // The id is checked only after the dialog is confirmed, so a document with no id still
        // shows the dialog before the error.
        if (!CheckDocumentId(id))
        {
            return;
        }
        try
        {
            BsonValue newValue = BsonConverter.CreateBsonValue((BsonDataType)pagedCursor.GetSessionType(), pagedCursor.GetContext());
            documentSavedHandler.Invoke(document, entry.GetPath(), newValue);
            entry.SetValue(newValue);
            if (entry.GetParent() == null)
            {
                entry.GetNodeKind().GetDocument()[entry.GetName()] = entry.GetValue();
            }
            else if (entry.HasArrayParent())
            {
                entry.GetParent().GetValue().AsBsonArray[entry.GetDepth()] = entry.GetValue();
            }
            else
            {
                entry.GetParent().GetValue().AsBsonDocument[entry.GetName()] = entry.GetValue();
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return;
        }
        BeginViewUpdate();
        isUpdating = true;
        try
        {
            // With a tree node the node is refilled in place. Table-mode edits have no node, so
            // the whole current document's subtree is rebuilt instead.
            if (treeLoaded)
            {
                if (node != null)
                {
                    FillFieldNode(node, entry);
                }
                else
                {
                    BuildDocumentNode(currentDocument);
                }
            }
            if (tableLoaded)
            {
                RefreshTableRow(entry.GetNodeKind());
            }
            if (textLoaded)
            {
                RefreshDocumentText(currentDocument);
            }
        }
        finally
        {
            isUpdating = false;
            EndViewUpdate();
        }
    }

    private void CollapseAllButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        treeList.CollapseAll();
    }

    /// <summary>
    /// Keyboard versions of the document and field commands, each honoring the button's Enabled
    /// state. Ctrl+E edits the focused value when that is possible and falls back to editing the
    /// whole current document.
    /// </summary>
    private void Control_KeyDown(object sender, KeyEventArgs e)
    {
        if ((e.Modifiers & Keys.Shift) == Keys.Shift)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    if (addDocumentButton.Enabled)
                    {
                        AddDocumentButton_ItemClick(null, null);
                    }
                    break;
                case Keys.Delete:
                    if (deleteDocumentButton.Enabled)
                    {
                        DeleteDocumentButton_ItemClick(null, null);
                    }
                    break;
            }
        }
        else if ((e.Modifiers & Keys.Control) == Keys.Control)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    if (addFieldButton.Enabled)
                    {
                        AddFieldButton_ItemClick(null, null);
                    }
                    break;
                case Keys.Delete:
                    if (deleteFieldButton.Enabled)
                    {
                        DeleteFieldButton_ItemClick(null, null);
                    }
                    break;
                case Keys.E:
                    if (editValueButton.Enabled)
                    {
                        EditValueButton_ItemClick(null, null);
                    }
                    else if (editDocumentButton.Enabled)
                    {
                        EditDocument(currentDocument);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Switches to the tree view when its button is pressed by the user. The host is told the new
    /// mode, the tree is built if it is not yet loaded, and the cursor is shown in it.
    /// </summary>
    private void TreeViewButton_DownChanged(object sender, ItemClickEventArgs e)
    {
        if (!isSwitchingView)
        {
            viewMode = CursorMode.Tree;
            SelectViewTab();
            viewModeHandler?.Invoke(viewMode);
            LoadTreeView();
            FocusCurrentDocument();
            UpdateCommands();
        }
    }

    private void TextViewButton_DownChanged(object sender, ItemClickEventArgs e)
    {
        if (!isSwitchingView)
        {
            viewMode = CursorMode.Text;
            SelectViewTab();
            viewModeHandler?.Invoke(viewMode);
            LoadTextView();
            FocusCurrentDocument();
            UpdateCommands();
        }
    }

    /// <summary>
    /// Captures the click position and shapes the menu for the view and the hit cell: copy-key and
    /// copy-value appear only over a field cell, the copy captions show the selection count, and
    /// paste is enabled only when the clipboard text imports as documents.
    /// </summary>
    private void PopupMenu_BeforePopup(object sender, CancelEventArgs e)
    {
        popupPosition = Control.MousePosition;
        bool onField = false;
        bool showCopyJson = false;
        bool showExpand = false;
        bool showCopyRows = false;
        bool enableCopyRows = false;
        List<LinkedListNode<TreeRowModel>> selected = GetSelectedDocuments(false);
        switch (viewMode)
        {
            case CursorMode.Tree:
                TreeListHitInfo hitInfo = treeList.CalcHitInfo(treeList.PointToClient(popupPosition));
                onField = hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && hitInfo.Node != null && hitInfo.Node.Tag is TreeNodeEntry;
                showExpand = true;
                showCopyJson = true;
                break;
            case CursorMode.Table:
                onField = gridView.CalcHitInfo(gridControl.PointToClient(popupPosition)).InRowCell && gridView.FocusedColumn != null && currentDocument != null;
                showCopyJson = true;
                showCopyRows = true;
                enableCopyRows = selected.Count != 0;
                break;
            case CursorMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        bool hasValue = TryGetHitValue(out string key, out BsonValue value);
        UpdateFieldCommands(hasValue, key, value);
        foreach (BarItemLink link in popupMenu.ItemLinks)
        {
            if (link.Item == expandAllButton)
            {
                link.Visible = showExpand;
            }
            else if (link.Item == collapseAllButton)
            {
                link.Visible = showExpand;
            }
            else if (link.Item == copyJsonButton)
            {
                link.Visible = showCopyJson;
            }
            else if (link.Item == copyRowsButton)
            {
                link.Visible = showCopyRows;
            }
        }
        copyKeyButton.Enabled = onField;
        copyKeyButton.Visibility = onField ? BarItemVisibility.Always : BarItemVisibility.Never;
        copyValueButton.Enabled = onField;
        copyValueButton.Visibility = onField ? BarItemVisibility.Always : BarItemVisibility.Never;
        string copyJsonCaption = StringLookup.GetString(-1399597088);
        if (showCopyJson)
        {
            copyJsonButton.Enabled = selected.Count != 0;
            if (selected.Count > 1)
            {
                copyJsonCaption = $"{StringLookup.GetString(-1399597311)}{selected.Count}{StringLookup.GetString(-1399597291)}";
            }
        }
        else
        {
            copyJsonButton.Enabled = false;
        }
        copyJsonButton.Caption = copyJsonCaption;
        copyRowsButton.Enabled = enableCopyRows;
        copyRowsButton.Caption = selected.Count <= 1
            ? StringLookup.GetString(-1399597252)
            : $"{StringLookup.GetString(-1399597311)}{selected.Count}{StringLookup.GetString(-1399597185)}";
        // The clipboard is parsed through the import subscribers each time the menu opens, only to
        // count the documents for the caption and the Enabled state.
        IList<BsonDocument> pasted = jsonImportHandler?.Invoke(Clipboard.GetText());
        pasteDocumentsButton.Caption = pasted == null || pasted.Count == 0
            ? StringLookup.GetString(-1399597889)
            : $"{StringLookup.GetString(-1399597852)}{pasted.Count}{StringLookup.GetString(-1399597847)}";
        pasteDocumentsButton.Enabled = pasted != null && pasted.Count != 0;
    }

    private void CopyValueButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (TryGetHitValue(out string key, out BsonValue value))
        {
            Clipboard.SetText(converter.FormatValue(value));
        }
    }

    /// <summary>
    /// Copies the selected documents, or the current one, as JSON with one document per line in
    /// index order, skipping any that format to an empty string.
    /// </summary>
    private void CopyJsonButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        List<LinkedListNode<TreeRowModel>> selected = GetSelectedDocuments(false);
        if (selected.Count == 0)
        {
            return;
        }
        StringBuilder builder = new StringBuilder();
        foreach (LinkedListNode<TreeRowModel> node in selected)
        {
            string json = converter.ToJson(node.Value.GetDocument());
            if (json != string.Empty)
            {
                builder.AppendLine(json);
            }
        }
        if (builder.Length != 0)
        {
            Clipboard.SetText(builder.ToString());
        }
    }

    /// <summary>
    /// Copies the selected documents' grid rows as text. The button is shown only in the table
    /// view, where the rows exist.
    /// </summary>
    private void CopyRowsButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        List<LinkedListNode<TreeRowModel>> selected = GetSelectedDocuments(false);
        if (selected.Count == 0)
        {
            return;
        }
        string text = TextExport.DataRowsToText(selected.Select(node => node.Value.GetDataRow()), true);
        if (text != string.Empty)
        {
            Clipboard.SetText(text, TextDataFormat.Text);
        }
    }

    /// <summary>
    /// Starting a drag on a non-empty cell puts text in ClipboardService: a key cell's text goes
    /// through a fixed format string, and a value cell uses the quoted form of its BSON value.
    /// </summary>
    private void TreeList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
    {
        TreeListHitInfo hitInfo = treeList.CalcHitInfo(treeList.PointToClient(Control.MousePosition));
        if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && hitInfo.Node != null && hitInfo.Column != null)
        {
            object cellValue = hitInfo.Node.GetValue(hitInfo.Column);
            if (cellValue is string && (string)cellValue != string.Empty)
            {
                string text = (string)cellValue;
                if (hitInfo.Column == keyColumn)
                {
                    text = string.Format(StringLookup.GetString(-1399598069), text);
                }
                else if (hitInfo.Column == valueColumn && hitInfo.Node.Tag is TreeNodeEntry entry)
                {
                    text = converter.FormatValueWithQuotes(entry.GetValue(), true);
                }
                ClipboardService.SetContext(new ConstantText(text));
            }
        }
    }

    /// <summary>
    /// No drop is ever accepted, so dragged nodes cannot be moved within the tree.
    /// </summary>
    private void TreeList_DragOver(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Row height grows with the line count stored by AddTableRow, capped by the chunk size option.
    /// Example: a first reported height of 20 gives a base of 16, and 3 lines with a cap of 10 give
    /// 16 × 3 + 4 = 52.
    /// </summary>
    private void GridView_CalcRowHeight(object sender, RowHeightEventArgs e)
    {
        if (e.RowHandle == GridControl.InvalidRowHandle)
        {
            return;
        }
        object cellValue = gridView.GetRowCellValue(e.RowHandle, gridView.Columns[0].FieldName);
        if (!(cellValue is LinkedListNode<TreeRowModel>))
        {
            return;
        }
        if (baseRowHeight <= 0)
        {
            baseRowHeight = Math.Max(e.RowHeight, 20) - 4;
        }
        int lines = ((LinkedListNode<TreeRowModel>)cellValue).Value.GetLevel();
        lines = Math.Min(lines, options.GetChunkSize());
        e.RowHeight = baseRowHeight * lines + 4;
    }

    /// <summary>
    /// Cancels the shortcut activation of bar items. Their key combinations are handled by
    /// Control_KeyDown, so each press acts only once.
    /// </summary>
    private void BarManager_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
    {
        e.Cancel = true;
    }

    /// <summary>
    /// Collects the selected documents of the active view. When onlyWithId is true, those without
    /// an id are skipped. An empty result falls back to the current document if it has an id, and
    /// the list is sorted by index so deletes and copies run in page order.
    /// </summary>
    private List<LinkedListNode<TreeRowModel>> GetSelectedDocuments(bool onlyWithId)
    {
        List<LinkedListNode<TreeRowModel>> result = new List<LinkedListNode<TreeRowModel>>();
        switch (viewMode)
        {
            case CursorMode.Tree:
                foreach (TreeListNode node in treeList.Selection)
                {
                    if (node.Tag is LinkedListNode<TreeRowModel> documentNode)
                    {
                        if (!onlyWithId || documentNode.Value.HasValue())
                        {
                            result.Add(documentNode);
                        }
                    }
                }
                break;
            case CursorMode.Table:
                foreach (int rowHandle in gridView.GetSelectedRows())
                {
                    LinkedListNode<TreeRowModel> documentNode = (LinkedListNode<TreeRowModel>)gridView.GetDataRow(rowHandle)[0];
                    if (!onlyWithId || documentNode.Value.HasValue())
                    {
                        result.Add(documentNode);
                    }
                }
                break;
            case CursorMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        if (result.Count == 0 && currentDocument != null && currentDocument.Value.HasValue())
        {
            result.Add(currentDocument);
        }
        result.Sort((x, y) => x.Value.GetIndex().CompareTo(y.Value.GetIndex()));
        return result;
    }

    /// <summary>
    /// Collects selected field entries whose document has an id, recording each one's tree node for
    /// DeleteField. Entries whose ancestor is also selected are dropped, because deleting the
    /// ancestor already removes them. Example: selecting a and a.b keeps only a.
    /// </summary>
    private List<TreeNodeEntry> GetSelectedFields()
    {
        List<TreeNodeEntry> fields = new List<TreeNodeEntry>();
        foreach (TreeListNode node in treeList.Selection)
        {
            if (node.Tag is TreeNodeEntry entry)
            {
                if (entry.GetNodeKind().HasValue())
                {
                    entry.SetTreeNode(node);
                    fields.Add(entry);
                }
            }
        }
        int index = 0;
        while (index < fields.Count)
        {
            bool parentSelected = false;
            for (TreeNodeEntry entry = fields[index]; entry.GetParent() != null && !parentSelected; entry = entry.GetParent())
            {
                parentSelected = fields.IndexOf(entry.GetParent()) != -1;
            }
            if (parentSelected)
            {
                fields.RemoveAt(index);
            }
            else
            {
                index++;
            }
        }
        // With nothing selected, the focused field, if it qualifies, stands in for the selection.
        if (fields.Count == 0)
        {
            TreeListNode focusedNode = treeList.FocusedNode;
            if (focusedNode?.Tag is TreeNodeEntry focusedEntry)
            {
                if (focusedEntry.GetNodeKind().HasValue())
                {
                    focusedEntry.SetTreeNode(focusedNode);
                    fields.Add(focusedEntry);
                }
            }
        }
        return fields;
    }

    /// <summary>
    /// Shared ordering for field names and grid columns. One fixed name always sorts first. None
    /// leaves pairs equal, Alphabetical uses invariant culture, and Custom puts listed names first
    /// in list order and then the rest alphabetically. Example: with list [b, a], b comes before a,
    /// a before c, and c before d.
    /// </summary>
    internal static int CompareValues(string x, string y, SortOrder order, List<string> preferredOrder)
    {
        if (x == StringLookup.GetString(-1399715747))
        {
            return -1;
        }
        if (y == StringLookup.GetString(-1399715747))
        {
            return 1;
        }
        switch (order)
        {
            case SortOrder.None:
                return 0;
            case SortOrder.Alphabetical:
                return string.Compare(x, y, StringComparison.InvariantCulture);
            case SortOrder.Custom:
                int indexX = preferredOrder.IndexOf(x);
                int indexY = preferredOrder.IndexOf(y);
                if (indexX != -1 && indexY == -1)
                {
                    return -1;
                }
                if (indexX == -1 && indexY != -1)
                {
                    return 1;
                }
                if (indexX != -1 && indexY != -1)
                {
                    return indexX.CompareTo(indexY);
                }
                return string.Compare(x, y, StringComparison.InvariantCulture);
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private void TreeList_SelectionChanged(object sender, EventArgs e)
    {
        UpdateCommands();
    }

    private void GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        UpdateCommands();
    }

    private void EditDocumentButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        EditDocument(currentDocument);
    }

    private void CloneDocumentButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        CloneDocument(currentDocument);
    }

    /// <summary>
    /// Resolves the field under the right-click. In the tree the key is the entry's full path. In
    /// the table it is the focused column's caption, and a hit only counts if the current document
    /// has that top-level field.
    /// </summary>
    private bool TryGetHitValue(out string key, out BsonValue value)
    {
        key = string.Empty;
        value = BsonNull.Value;
        bool found = false;
        switch (viewMode)
        {
            case CursorMode.Tree:
                TreeListHitInfo hitInfo = treeList.CalcHitInfo(treeList.PointToClient(popupPosition));
                if (hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell || hitInfo.Node == null)
                {
                    break;
                }
                TreeNodeEntry entry = hitInfo.Node.Tag as TreeNodeEntry;
                if (entry == null)
                {
                    break;
                }
                key = entry.GetPath();
                value = entry.GetValue();
                found = true;
                break;
            case CursorMode.Table:
                if (currentDocument == null || gridView.FocusedColumn == null || !currentDocument.Value.GetDocument().TryGetElement(gridView.FocusedColumn.Caption, out BsonElement element))
                {
                    break;
                }
                key = gridView.FocusedColumn.Caption;
                value = element.Value;
                found = true;
                break;
            case CursorMode.Text:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return found;
    }

    /// <summary>
    /// Sends the hit field's key to subscribers. If nothing was hit, the key is empty.
    /// </summary>
    private void FieldNameButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        TryGetHitValue(out string key, out BsonValue value);
        documentEditedHandler?.Invoke(key);
    }

    private void FieldValueButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        TryGetHitValue(out string key, out BsonValue value);
        documentSelectedHandler?.Invoke(key, value);
    }

    /// <summary>
    /// Inserts each clipboard document in turn. On a failure the user chooses whether to go on, and
    /// the number of successful inserts is reported at the end.
    /// </summary>
    private void PasteDocumentsButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        IList<BsonDocument> pasted = jsonImportHandler?.Invoke(Clipboard.GetText());
        if (pasted == null || pasted.Count == 0)
        {
            return;
        }
        int insertedCount = 0;
        for (int i = 0; i < pasted.Count; i++)
        {
            InsertDocument(pasted[i], out string error);
            if (string.IsNullOrEmpty(error))
            {
                insertedCount++;
            }
            else
            {
                MessageDisplay display = new MessageDisplay();
                if (!display.Confirm($"{StringLookup.GetString(-1399598049)}{i + 1}{StringLookup.GetString(-1399598004)}{error}", StringLookup.GetString(-1399653676), StringLookup.GetString(-1399667245)))
                {
                    break;
                }
            }
        }
        if (insertedCount != 0)
        {
            MessageDialogService dialog = new MessageDialogService();
            dialog.ShowMessage($"{insertedCount}{StringLookup.GetString(-1399597994)}", StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
        }
    }

    /// <summary>
    /// Disposes each collaborator and clears the reference, so a second Disposed event has nothing
    /// left to dispose.
    /// </summary>
    private void DocumentBrowser_Disposed(object sender, EventArgs e)
    {
        dataSource?.Dispose();
        dataSource = null;
        queryService?.Dispose();
        queryService = null;
        pagedCursor?.Dispose();
        pagedCursor = null;
        pageCursor?.Dispose();
        pageCursor = null;
        connectionSession?.Dispose();
        connectionSession = null;
    }

    /// <summary>
    /// Even grid rows use the theme's control color on a dark platform and LightCyan otherwise, the
    /// same as the designer default.
    /// </summary>
    public void ApplyTheme()
    {
        Color color = ThemedForm.GetPlatformKind() == PlatformKind.Dark ? ThemedForm.GetControlColor() : Color.LightCyan;
        gridView.Appearance.EvenRow.BackColor = color;
        gridView.Appearance.EvenRow.BackColor2 = color;
    }

    /// <summary>
    /// Subscription pairs combine and remove delegates on the backing fields, which the edit paths
    /// above invoke.
    /// </summary>
    public void AddContentChangedHandler(DocumentHandler4 handler)
    {
        contentChangedHandler += handler;
    }

    public void RemoveContentChangedHandler(DocumentHandler4 handler)
    {
        contentChangedHandler -= handler;
    }

    public void AddPreviewHandler(DocumentHandler2 handler)
    {
        previewHandler += handler;
    }

    public void RemovePreviewHandler(DocumentHandler2 handler)
    {
        previewHandler -= handler;
    }

    public void AddSelectionHandler(PageBatchHandler handler)
    {
        selectionHandler += handler;
    }

    public void RemoveSelectionHandler(PageBatchHandler handler)
    {
        selectionHandler -= handler;
    }

    public void AddDocumentLoadedHandler(DocumentTransformHandler handler)
    {
        documentLoadedHandler += handler;
    }

    public void RemoveDocumentLoadedHandler(DocumentTransformHandler handler)
    {
        documentLoadedHandler -= handler;
    }

    public void AddDocumentSavedHandler(DocumentFieldHandler handler)
    {
        documentSavedHandler += handler;
    }

    public void RemoveDocumentSavedHandler(DocumentFieldHandler handler)
    {
        documentSavedHandler -= handler;
    }

    public void AddDocumentDeletedHandler(BsonDocumentHandler handler)
    {
        documentDeletedHandler += handler;
    }

    public void RemoveDocumentDeletedHandler(BsonDocumentHandler handler)
    {
        documentDeletedHandler -= handler;
    }

    public void AddDocumentEditedHandler(TitleHandler handler)
    {
        documentEditedHandler += handler;
    }

    public void RemoveDocumentEditedHandler(TitleHandler handler)
    {
        documentEditedHandler -= handler;
    }

    public void AddDocumentSelectedHandler(FieldChangedHandler handler)
    {
        documentSelectedHandler += handler;
    }

    public void RemoveDocumentSelectedHandler(FieldChangedHandler handler)
    {
        documentSelectedHandler -= handler;
    }

    public void AddJsonImportHandler(DocumentLoader handler)
    {
        jsonImportHandler += handler;
    }

    public void RemoveJsonImportHandler(DocumentLoader handler)
    {
        jsonImportHandler -= handler;
    }

    public void AddViewModeHandler(FnHandler handler)
    {
        viewModeHandler += handler;
    }

    public void RemoveViewModeHandler(FnHandler handler)
    {
        viewModeHandler -= handler;
    }

    /// <summary>
    /// Disposes the designer container, which owns the bar manager, image collection and popup menu
    /// created with it.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the designer controls. It also wires several handlers inline: Last
    /// navigation, Expand All, the table-view switch, Copy Key, tree double-click editing, and grid
    /// focused-row tracking of currentDocument. The view tabs hide their headers, so only the check
    /// buttons switch views, and the tree and grid are read-only so all edits go through the
    /// commands.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentBrowser));
        this.barManager = new BarManager(this.components);
        this.toolBar = new Bar();
        this.pageSizeItem = new BarEditItem();
        this.pageSizeSpinEdit = new RepositoryItemSpinEdit();
        this.removeItemButton = new BarButtonItem();
        this.addItemButton = new BarButtonItem();
        this.firstButton = new BarButtonItem();
        this.previousButton = new BarButtonItem();
        this.nextButton = new BarButtonItem();
        this.lastButton = new BarButtonItem();
        this.addDocumentButton = new BarButtonItem();
        this.deleteDocumentButton = new BarButtonItem();
        this.editDocumentButton = new BarButtonItem();
        this.cloneDocumentButton = new BarButtonItem();
        this.addFieldButton = new BarButtonItem();
        this.deleteFieldButton = new BarButtonItem();
        this.editValueButton = new BarButtonItem();
        this.expandAllButton = new BarButtonItem();
        this.collapseAllButton = new BarButtonItem();
        this.treeViewButton = new BarButtonItem();
        this.tableViewButton = new BarButtonItem();
        this.textViewButton = new BarButtonItem();
        this.actionButton = new BarButtonItem();
        this.settingsButton = new BarButtonItem();
        this.statusBar = new Bar();
        this.statusItem = new BarStaticItem();
        this.currentDocumentItem = new BarStaticItem();
        this.timeItem = new BarStaticItem();
        this.barDockControlTop = new BarDockControl();
        this.barDockControlBottom = new BarDockControl();
        this.barDockControlLeft = new BarDockControl();
        this.barDockControlRight = new BarDockControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.countItem = new BarStaticItem();
        this.copyJsonButton = new BarButtonItem();
        this.copyRowsButton = new BarButtonItem();
        this.fieldNameButton = new BarButtonItem();
        this.fieldValueButton = new BarButtonItem();
        this.pasteDocumentsButton = new BarButtonItem();
        this.copyKeyButton = new BarButtonItem();
        this.copyValueButton = new BarButtonItem();
        this.comboBoxRepositoryItem = new RepositoryItemComboBox();
        this.wrapTextEdit = new RepositoryItemTextEdit();
        this.spinRepositoryItem = new RepositoryItemSpinEdit();
        this.mainPanel = new PanelControl();
        this.innerPanel = new PanelControl();
        this.viewTabControl = new XtraTabControl();
        this.treeTabPage = new XtraTabPage();
        this.loadingPanel = new PanelControl();
        this.loadingButton = new SimpleButton();
        this.loadingLabel = new LabelControl();
        this.treeList = new TreeList();
        this.keyColumn = new TreeListColumn();
        this.valueColumn = new TreeListColumn();
        this.valueButtonEdit = new RepositoryItemButtonEdit();
        this.typeColumn = new TreeListColumn();
        this.textTabPage = new XtraTabPage();
        this.textEditor = new CodeEditorControl2();
        this.tableTabPage = new XtraTabPage();
        this.gridControl = new GridControl();
        this.gridView = new GridView();
        this.textRepositoryItem = new RepositoryItemTextEdit();
        this.memoRepositoryItem = new RepositoryItemMemoEdit();
        this.popupMenu = new PopupMenu(this.components);
        ((ISupportInitialize)this.barManager).BeginInit();
        ((ISupportInitialize)this.pageSizeSpinEdit).BeginInit();
        ((ISupportInitialize)this.imageCollection).BeginInit();
        ((ISupportInitialize)this.comboBoxRepositoryItem).BeginInit();
        ((ISupportInitialize)this.wrapTextEdit).BeginInit();
        ((ISupportInitialize)this.spinRepositoryItem).BeginInit();
        ((ISupportInitialize)this.mainPanel).BeginInit();
        this.mainPanel.SuspendLayout();
        ((ISupportInitialize)this.innerPanel).BeginInit();
        this.innerPanel.SuspendLayout();
        ((ISupportInitialize)this.viewTabControl).BeginInit();
        this.viewTabControl.SuspendLayout();
        this.treeTabPage.SuspendLayout();
        ((ISupportInitialize)this.loadingPanel).BeginInit();
        this.loadingPanel.SuspendLayout();
        ((ISupportInitialize)this.treeList).BeginInit();
        ((ISupportInitialize)this.valueButtonEdit).BeginInit();
        this.textTabPage.SuspendLayout();
        this.tableTabPage.SuspendLayout();
        ((ISupportInitialize)this.gridControl).BeginInit();
        ((ISupportInitialize)this.gridView).BeginInit();
        ((ISupportInitialize)this.textRepositoryItem).BeginInit();
        ((ISupportInitialize)this.memoRepositoryItem).BeginInit();
        ((ISupportInitialize)this.popupMenu).BeginInit();
        this.SuspendLayout();
        // 
        // barManager
        // 
        this.barManager.Bars.AddRange(new Bar[] { this.toolBar, this.statusBar });
        this.barManager.Categories.AddRange(new BarManagerCategory[] {
            new BarManagerCategory(StringLookup.GetString(-1399597966), new Guid(StringLookup.GetString(-1399597694))),
            new BarManagerCategory(StringLookup.GetString(-1399667428), new Guid(StringLookup.GetString(-1399597643)))});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.imageCollection;
        this.barManager.Items.AddRange(new BarItem[] {
            this.nextButton, this.lastButton, this.previousButton, this.firstButton, this.addDocumentButton, this.deleteDocumentButton,
            this.editValueButton, this.addFieldButton, this.deleteFieldButton, this.statusItem, this.currentDocumentItem, this.countItem,
            this.expandAllButton, this.collapseAllButton, this.treeViewButton, this.tableViewButton, this.textViewButton, this.timeItem,
            this.copyJsonButton, this.actionButton, this.settingsButton, this.copyRowsButton, this.editDocumentButton, this.cloneDocumentButton,
            this.fieldNameButton, this.fieldValueButton, this.pasteDocumentsButton, this.copyKeyButton, this.copyValueButton, this.pageSizeItem,
            this.addItemButton, this.removeItemButton});
        this.barManager.MaxItemId = 44;
        this.barManager.RepositoryItems.AddRange(new RepositoryItem[] { this.comboBoxRepositoryItem, this.pageSizeSpinEdit, this.wrapTextEdit, this.spinRepositoryItem });
        this.barManager.StatusBar = this.statusBar;
        this.barManager.ShortcutItemClick += new ShortcutItemClickEventHandler(this.BarManager_ShortcutItemClick);
        // 
        // toolBar
        // 
        this.toolBar.BarName = StringLookup.GetString(-1399597608);
        this.toolBar.DockCol = 0;
        this.toolBar.DockRow = 0;
        this.toolBar.DockStyle = BarDockStyle.Top;
        this.toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.pageSizeItem),
            new LinkPersistInfo(this.removeItemButton),
            new LinkPersistInfo(this.addItemButton),
            new LinkPersistInfo(this.firstButton, true),
            new LinkPersistInfo(this.previousButton),
            new LinkPersistInfo(this.nextButton),
            new LinkPersistInfo(this.lastButton),
            new LinkPersistInfo(this.addDocumentButton, true),
            new LinkPersistInfo(this.deleteDocumentButton),
            new LinkPersistInfo(this.editDocumentButton),
            new LinkPersistInfo(this.cloneDocumentButton),
            new LinkPersistInfo(this.addFieldButton, true),
            new LinkPersistInfo(this.deleteFieldButton),
            new LinkPersistInfo(this.editValueButton),
            new LinkPersistInfo(this.expandAllButton, true),
            new LinkPersistInfo(this.collapseAllButton),
            new LinkPersistInfo(this.treeViewButton, true),
            new LinkPersistInfo(this.tableViewButton),
            new LinkPersistInfo(this.textViewButton),
            new LinkPersistInfo(this.actionButton, true),
            new LinkPersistInfo(this.settingsButton, true)});
        this.toolBar.OptionsBar.AllowQuickCustomization = false;
        this.toolBar.OptionsBar.DisableClose = true;
        this.toolBar.OptionsBar.DisableCustomization = true;
        this.toolBar.OptionsBar.DrawDragBorder = false;
        this.toolBar.Text = StringLookup.GetString(-1399597608);
        // 
        // pageSizeItem
        // 
        this.pageSizeItem.AutoHideEdit = false;
        this.pageSizeItem.Caption = StringLookup.GetString(-1399708257);
        this.pageSizeItem.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.pageSizeItem.Edit = this.pageSizeSpinEdit;
        this.pageSizeItem.EditWidth = 75;
        this.pageSizeItem.Id = 40;
        this.pageSizeItem.Name = StringLookup.GetString(-1399597590);
        this.pageSizeItem.PaintStyle = BarItemPaintStyle.Caption;
        // 
        // pageSizeSpinEdit
        // 
        this.pageSizeSpinEdit.AutoHeight = false;
        this.pageSizeSpinEdit.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.pageSizeSpinEdit.DisplayFormat.FormatString = StringLookup.GetString(-1399663170);
        this.pageSizeSpinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.pageSizeSpinEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.pageSizeSpinEdit.Increment = new decimal(new int[] { 100, 0, 0, 0 });
        this.pageSizeSpinEdit.IsFloatValue = false;
        this.pageSizeSpinEdit.Mask.EditMask = StringLookup.GetString(-1399663170);
        this.pageSizeSpinEdit.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
        this.pageSizeSpinEdit.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        this.pageSizeSpinEdit.Name = StringLookup.GetString(-1399597576);
        // 
        // removeItemButton
        // 
        this.removeItemButton.Caption = StringLookup.GetString(-1399597794);
        this.removeItemButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.removeItemButton.Id = 43;
        this.removeItemButton.ImageOptions.ImageIndex = 28;
        this.removeItemButton.Name = StringLookup.GetString(-1399597778);
        // 
        // addItemButton
        // 
        this.addItemButton.Caption = StringLookup.GetString(-1399597761);
        this.addItemButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.addItemButton.Id = 42;
        this.addItemButton.ImageOptions.ImageIndex = 27;
        this.addItemButton.Name = StringLookup.GetString(-1399597745);
        // 
        // firstButton
        // 
        this.firstButton.Caption = StringLookup.GetString(-1399597736);
        this.firstButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.firstButton.Hint = StringLookup.GetString(-1399597736);
        this.firstButton.Id = 3;
        this.firstButton.ImageOptions.ImageIndex = 0;
        this.firstButton.Name = StringLookup.GetString(-1399597707);
        this.firstButton.ItemClick += new ItemClickEventHandler(this.FirstButton_ItemClick);
        // 
        // previousButton
        // 
        this.previousButton.Caption = StringLookup.GetString(-1399597701);
        this.previousButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.previousButton.Hint = StringLookup.GetString(-1399597701);
        this.previousButton.Id = 2;
        this.previousButton.ImageOptions.ImageIndex = 1;
        this.previousButton.Name = StringLookup.GetString(-1399663727);
        this.previousButton.ItemClick += new ItemClickEventHandler(this.PreviousButton_ItemClick);
        // 
        // nextButton
        // 
        this.nextButton.Caption = StringLookup.GetString(-1399660529);
        this.nextButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.nextButton.Id = 0;
        this.nextButton.ImageOptions.ImageIndex = 2;
        this.nextButton.Name = StringLookup.GetString(-1399663690);
        this.nextButton.ItemClick += new ItemClickEventHandler(this.NextButton_ItemClick);
        // 
        // lastButton
        // 
        this.lastButton.Caption = StringLookup.GetString(-1399600493);
        this.lastButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.lastButton.Id = 1;
        this.lastButton.ImageOptions.ImageIndex = 3;
        this.lastButton.Name = StringLookup.GetString(-1399600465);
        this.lastButton.ItemClick += new ItemClickEventHandler((sender, e) =>
        {
            currentDocument = documents.Last;
            FocusCurrentDocument();
            if (viewMode == CursorMode.Tree)
            {
                currentDocument.Value.GetTreeNode().ExpandAll();
            }
            UpdateCommands();
        });
        // 
        // addDocumentButton
        // 
        this.addDocumentButton.Caption = StringLookup.GetString(-1399600452);
        this.addDocumentButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.addDocumentButton.Hint = StringLookup.GetString(-1399600437);
        this.addDocumentButton.Id = 6;
        this.addDocumentButton.ImageOptions.ImageIndex = 4;
        this.addDocumentButton.ItemShortcut = new BarShortcut(Keys.Shift | Keys.Insert);
        this.addDocumentButton.Name = StringLookup.GetString(-1399600414);
        this.addDocumentButton.ItemClick += new ItemClickEventHandler(this.AddDocumentButton_ItemClick);
        // 
        // deleteDocumentButton
        // 
        this.deleteDocumentButton.Caption = StringLookup.GetString(-1399600386);
        this.deleteDocumentButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.deleteDocumentButton.Hint = StringLookup.GetString(-1399600616);
        this.deleteDocumentButton.Id = 7;
        this.deleteDocumentButton.ImageOptions.ImageIndex = 5;
        this.deleteDocumentButton.ItemShortcut = new BarShortcut(Keys.Shift | Keys.Delete);
        this.deleteDocumentButton.Name = StringLookup.GetString(-1399600584);
        this.deleteDocumentButton.ItemClick += new ItemClickEventHandler(this.DeleteDocumentButton_ItemClick);
        // 
        // editDocumentButton
        // 
        this.editDocumentButton.Caption = StringLookup.GetString(-1399600553);
        this.editDocumentButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.editDocumentButton.Id = 33;
        this.editDocumentButton.ImageOptions.ImageIndex = 13;
        this.editDocumentButton.Name = StringLookup.GetString(-1399600541);
        this.editDocumentButton.ItemClick += new ItemClickEventHandler(this.EditDocumentButton_ItemClick);
        // 
        // cloneDocumentButton
        // 
        this.cloneDocumentButton.Caption = StringLookup.GetString(-1399600520);
        this.cloneDocumentButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.cloneDocumentButton.Id = 34;
        this.cloneDocumentButton.ImageOptions.ImageIndex = 24;
        this.cloneDocumentButton.Name = StringLookup.GetString(-1399600239);
        this.cloneDocumentButton.ItemClick += new ItemClickEventHandler(this.CloneDocumentButton_ItemClick);
        // 
        // addFieldButton
        // 
        this.addFieldButton.Caption = StringLookup.GetString(-1399600213);
        this.addFieldButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.addFieldButton.Id = 12;
        this.addFieldButton.ImageOptions.ImageIndex = 12;
        this.addFieldButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.Insert);
        this.addFieldButton.Name = StringLookup.GetString(-1399600186);
        this.addFieldButton.ItemClick += new ItemClickEventHandler(this.AddFieldButton_ItemClick);
        // 
        // deleteFieldButton
        // 
        this.deleteFieldButton.Caption = StringLookup.GetString(-1399598826);
        this.deleteFieldButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.deleteFieldButton.Id = 13;
        this.deleteFieldButton.ImageOptions.ImageIndex = 11;
        this.deleteFieldButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.Delete);
        this.deleteFieldButton.Name = StringLookup.GetString(-1399600169);
        this.deleteFieldButton.ItemClick += new ItemClickEventHandler(this.DeleteFieldButton_ItemClick);
        // 
        // editValueButton
        // 
        this.editValueButton.Caption = StringLookup.GetString(-1399598705);
        this.editValueButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.editValueButton.Id = 8;
        this.editValueButton.ImageOptions.ImageIndex = 6;
        this.editValueButton.ItemShortcut = new BarShortcut(Keys.Control | Keys.E);
        this.editValueButton.Name = StringLookup.GetString(-1399600157);
        this.editValueButton.ItemClick += new ItemClickEventHandler(this.EditValueButton_ItemClick);
        // 
        // expandAllButton
        // 
        this.expandAllButton.Caption = StringLookup.GetString(-1399600131);
        this.expandAllButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.expandAllButton.Id = 18;
        this.expandAllButton.ImageOptions.ImageIndex = 20;
        this.expandAllButton.Name = StringLookup.GetString(-1399600368);
        this.expandAllButton.ItemClick += new ItemClickEventHandler((sender, e) =>
        {
            treeList.ExpandAll();
        });
        // 
        // collapseAllButton
        // 
        this.collapseAllButton.Caption = StringLookup.GetString(-1399600345);
        this.collapseAllButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.collapseAllButton.Id = 19;
        this.collapseAllButton.ImageOptions.ImageIndex = 21;
        this.collapseAllButton.Name = StringLookup.GetString(-1399600316);
        this.collapseAllButton.ItemClick += new ItemClickEventHandler(this.CollapseAllButton_ItemClick);
        // 
        // treeViewButton
        // 
        this.treeViewButton.ButtonStyle = BarButtonStyle.Check;
        this.treeViewButton.Caption = StringLookup.GetString(-1399600299);
        this.treeViewButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.treeViewButton.Down = true;
        this.treeViewButton.GroupIndex = 1;
        this.treeViewButton.Id = 20;
        this.treeViewButton.ImageOptions.ImageIndex = 18;
        this.treeViewButton.Name = StringLookup.GetString(-1399600283);
        this.treeViewButton.DownChanged += new ItemClickEventHandler(this.TreeViewButton_DownChanged);
        // 
        // tableViewButton
        // 
        this.tableViewButton.ButtonStyle = BarButtonStyle.Check;
        this.tableViewButton.Caption = StringLookup.GetString(-1399600266);
        this.tableViewButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.tableViewButton.GroupIndex = 1;
        this.tableViewButton.Id = 21;
        this.tableViewButton.ImageOptions.ImageIndex = 17;
        this.tableViewButton.Name = StringLookup.GetString(-1399601017);
        this.tableViewButton.DownChanged += new ItemClickEventHandler((sender, e) =>
        {
            if (!isSwitchingView)
            {
                viewMode = CursorMode.Table;
                SelectViewTab();
                viewModeHandler?.Invoke(viewMode);
                LoadTableView();
                FocusCurrentDocument();
                UpdateCommands();
            }
        });
        // 
        // textViewButton
        // 
        this.textViewButton.ButtonStyle = BarButtonStyle.Check;
        this.textViewButton.Caption = StringLookup.GetString(-1399601007);
        this.textViewButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.textViewButton.GroupIndex = 1;
        this.textViewButton.Id = 22;
        this.textViewButton.ImageOptions.ImageIndex = 22;
        this.textViewButton.Name = StringLookup.GetString(-1399600991);
        this.textViewButton.DownChanged += new ItemClickEventHandler(this.TextViewButton_DownChanged);
        // 
        // actionButton
        // 
        this.actionButton.Caption = StringLookup.GetString(-1399600974);
        this.actionButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.actionButton.Id = 28;
        this.actionButton.ImageOptions.ImageIndex = 14;
        this.actionButton.Name = StringLookup.GetString(-1399600945);
        // 
        // settingsButton
        // 
        this.settingsButton.Caption = StringLookup.GetString(-1399600934);
        this.settingsButton.Id = 31;
        this.settingsButton.ImageOptions.ImageIndex = 23;
        this.settingsButton.Name = StringLookup.GetString(-1399600903);
        // 
        // statusBar
        // 
        this.statusBar.BarName = StringLookup.GetString(-1399667428);
        this.statusBar.CanDockStyle = BarCanDockStyle.Bottom;
        this.statusBar.DockCol = 0;
        this.statusBar.DockRow = 0;
        this.statusBar.DockStyle = BarDockStyle.Bottom;
        this.statusBar.FloatLocation = new Point(43, 459);
        this.statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.statusItem),
            new LinkPersistInfo(this.currentDocumentItem),
            new LinkPersistInfo(this.timeItem)});
        this.statusBar.OptionsBar.AllowQuickCustomization = false;
        this.statusBar.OptionsBar.DisableClose = true;
        this.statusBar.OptionsBar.DisableCustomization = true;
        this.statusBar.OptionsBar.DrawDragBorder = false;
        this.statusBar.OptionsBar.UseWholeRow = true;
        this.statusBar.Text = StringLookup.GetString(-1399667428);
        // 
        // statusItem
        // 
        this.statusItem.AutoSize = BarStaticItemSize.None;
        this.statusItem.Caption = StringLookup.GetString(-1399601131);
        this.statusItem.CategoryGuid = new Guid(StringLookup.GetString(-1399597643));
        this.statusItem.Id = 14;
        this.statusItem.Name = StringLookup.GetString(-1399601112);
        this.statusItem.Size = new Size(330, 0);
        this.statusItem.Width = 330;
        // 
        // currentDocumentItem
        // 
        this.currentDocumentItem.AutoSize = BarStaticItemSize.None;
        this.currentDocumentItem.CategoryGuid = new Guid(StringLookup.GetString(-1399597643));
        this.currentDocumentItem.Id = 15;
        this.currentDocumentItem.Name = StringLookup.GetString(-1399601093);
        this.currentDocumentItem.Size = new Size(400, 0);
        this.currentDocumentItem.Width = 400;
        // 
        // timeItem
        // 
        this.timeItem.AutoSize = BarStaticItemSize.Spring;
        this.timeItem.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.timeItem.Id = 23;
        this.timeItem.Name = StringLookup.GetString(-1399601069);
        this.timeItem.Size = new Size(32, 0);
        this.timeItem.Width = 32;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = DockStyle.Top;
        this.barDockControlTop.Location = new Point(0, 0);
        this.barDockControlTop.Manager = this.barManager;
        this.barDockControlTop.Size = new Size(668, 24);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = DockStyle.Bottom;
        this.barDockControlBottom.Location = new Point(0, 314);
        this.barDockControlBottom.Manager = this.barManager;
        this.barDockControlBottom.Size = new Size(668, 22);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = DockStyle.Left;
        this.barDockControlLeft.Location = new Point(0, 24);
        this.barDockControlLeft.Manager = this.barManager;
        this.barDockControlLeft.Size = new Size(0, 290);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = DockStyle.Right;
        this.barDockControlRight.Location = new Point(668, 24);
        this.barDockControlRight.Manager = this.barManager;
        this.barDockControlRight.Size = new Size(0, 290);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399706717));
        this.imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399601055));
        this.imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399600764));
        this.imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399600750));
        this.imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399600728));
        this.imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399600699));
        this.imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399600675));
        this.imageCollection.Images.SetKeyName(6, StringLookup.GetString(-1399701949));
        this.imageCollection.Images.SetKeyName(7, StringLookup.GetString(-1399701899));
        this.imageCollection.Images.SetKeyName(8, StringLookup.GetString(-1399701923));
        this.imageCollection.Images.SetKeyName(9, StringLookup.GetString(-1399600664));
        this.imageCollection.Images.SetKeyName(10, StringLookup.GetString(-1399600895));
        this.imageCollection.Images.SetKeyName(11, StringLookup.GetString(-1399600866));
        this.imageCollection.Images.SetKeyName(12, StringLookup.GetString(-1399600856));
        this.imageCollection.Images.SetKeyName(13, StringLookup.GetString(-1399600828));
        this.imageCollection.Images.SetKeyName(14, StringLookup.GetString(-1399600808));
        this.imageCollection.Images.SetKeyName(15, StringLookup.GetString(-1399600791));
        this.imageCollection.Images.SetKeyName(16, StringLookup.GetString(-1399599484));
        this.imageCollection.Images.SetKeyName(17, StringLookup.GetString(-1399599471));
        this.imageCollection.Images.SetKeyName(18, StringLookup.GetString(-1399599443));
        this.imageCollection.Images.SetKeyName(19, StringLookup.GetString(-1399706678));
        this.imageCollection.Images.SetKeyName(20, StringLookup.GetString(-1399599431));
        this.imageCollection.Images.SetKeyName(21, StringLookup.GetString(-1399599413));
        this.imageCollection.Images.SetKeyName(23, StringLookup.GetString(-1399668147));
        this.imageCollection.Images.SetKeyName(24, StringLookup.GetString(-1399599385));
        this.imageCollection.Images.SetKeyName(25, StringLookup.GetString(-1399599361));
        this.imageCollection.Images.SetKeyName(26, StringLookup.GetString(-1399599595));
        this.imageCollection.Images.SetKeyName(27, StringLookup.GetString(-1399599572));
        this.imageCollection.Images.SetKeyName(28, StringLookup.GetString(-1399599553));
        // 
        // countItem
        // 
        this.countItem.AutoSize = BarStaticItemSize.None;
        this.countItem.Caption = StringLookup.GetString(-1399599542);
        this.countItem.CategoryGuid = new Guid(StringLookup.GetString(-1399597643));
        this.countItem.Id = 16;
        this.countItem.Name = StringLookup.GetString(-1399599521);
        this.countItem.Size = new Size(60, 0);
        this.countItem.Width = 60;
        // 
        // copyJsonButton
        // 
        this.copyJsonButton.Caption = StringLookup.GetString(-1399597088);
        this.copyJsonButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.copyJsonButton.Id = 27;
        this.copyJsonButton.ImageOptions.ImageIndex = 19;
        this.copyJsonButton.Name = StringLookup.GetString(-1399599508);
        this.copyJsonButton.ItemClick += new ItemClickEventHandler(this.CopyJsonButton_ItemClick);
        // 
        // copyRowsButton
        // 
        this.copyRowsButton.Caption = StringLookup.GetString(-1399599220);
        this.copyRowsButton.CategoryGuid = new Guid(StringLookup.GetString(-1399597694));
        this.copyRowsButton.Id = 32;
        this.copyRowsButton.ImageOptions.ImageIndex = 19;
        this.copyRowsButton.Name = StringLookup.GetString(-1399599174);
        this.copyRowsButton.ItemClick += new ItemClickEventHandler(this.CopyRowsButton_ItemClick);
        // 
        // fieldNameButton
        // 
        this.fieldNameButton.Caption = StringLookup.GetString(-1399599144);
        this.fieldNameButton.Id = 35;
        this.fieldNameButton.Name = StringLookup.GetString(-1399599108);
        this.fieldNameButton.ItemClick += new ItemClickEventHandler(this.FieldNameButton_ItemClick);
        // 
        // fieldValueButton
        // 
        this.fieldValueButton.Caption = StringLookup.GetString(-1399599349);
        this.fieldValueButton.Id = 36;
        this.fieldValueButton.Name = StringLookup.GetString(-1399599314);
        this.fieldValueButton.ItemClick += new ItemClickEventHandler(this.FieldValueButton_ItemClick);
        // 
        // pasteDocumentsButton
        // 
        this.pasteDocumentsButton.Caption = StringLookup.GetString(-1399597889);
        this.pasteDocumentsButton.Id = 37;
        this.pasteDocumentsButton.ImageOptions.ImageIndex = 25;
        this.pasteDocumentsButton.Name = StringLookup.GetString(-1399599292);
        this.pasteDocumentsButton.ItemClick += new ItemClickEventHandler(this.PasteDocumentsButton_ItemClick);
        // 
        // copyKeyButton
        // 
        this.copyKeyButton.Caption = StringLookup.GetString(-1399599264);
        this.copyKeyButton.Id = 38;
        this.copyKeyButton.ImageOptions.ImageIndex = 19;
        this.copyKeyButton.Name = StringLookup.GetString(-1399599997);
        this.copyKeyButton.ItemClick += new ItemClickEventHandler((sender, e) =>
        {
            if (TryGetHitValue(out string key, out BsonValue value))
            {
                Clipboard.SetText(key);
            }
        });
        // 
        // copyValueButton
        // 
        this.copyValueButton.Caption = StringLookup.GetString(-1399599956);
        this.copyValueButton.Id = 39;
        this.copyValueButton.ImageOptions.ImageIndex = 19;
        this.copyValueButton.Name = StringLookup.GetString(-1399599928);
        this.copyValueButton.ItemClick += new ItemClickEventHandler(this.CopyValueButton_ItemClick);
        // 
        // comboBoxRepositoryItem
        // 
        this.comboBoxRepositoryItem.AutoHeight = false;
        this.comboBoxRepositoryItem.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboBoxRepositoryItem.Name = StringLookup.GetString(-1399663764);
        // 
        // wrapTextEdit
        // 
        this.wrapTextEdit.Appearance.Options.UseTextOptions = true;
        this.wrapTextEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.wrapTextEdit.Name = StringLookup.GetString(-1399599894);
        // 
        // spinRepositoryItem
        // 
        this.spinRepositoryItem.AutoHeight = false;
        this.spinRepositoryItem.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.spinRepositoryItem.Name = StringLookup.GetString(-1399600113);
        // 
        // mainPanel
        // 
        this.mainPanel.BorderStyle = BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.innerPanel);
        this.mainPanel.Dock = DockStyle.Fill;
        this.mainPanel.Location = new Point(0, 24);
        this.mainPanel.Name = StringLookup.GetString(-1399600083);
        this.mainPanel.Size = new Size(668, 290);
        this.mainPanel.TabIndex = 4;
        // 
        // innerPanel
        // 
        this.innerPanel.BorderStyle = BorderStyles.NoBorder;
        this.innerPanel.Controls.Add(this.viewTabControl);
        this.innerPanel.Dock = DockStyle.Fill;
        this.innerPanel.Location = new Point(0, 0);
        this.innerPanel.Name = StringLookup.GetString(-1399600066);
        this.innerPanel.Size = new Size(668, 290);
        this.innerPanel.TabIndex = 3;
        // 
        // viewTabControl
        // 
        this.viewTabControl.BorderStyle = BorderStyles.NoBorder;
        this.viewTabControl.BorderStylePage = BorderStyles.NoBorder;
        this.viewTabControl.Dock = DockStyle.Fill;
        this.viewTabControl.Location = new Point(0, 0);
        this.viewTabControl.Name = StringLookup.GetString(-1399600061);
        this.viewTabControl.SelectedTabPage = this.treeTabPage;
        this.viewTabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        this.viewTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        this.viewTabControl.Size = new Size(668, 290);
        this.viewTabControl.TabIndex = 0;
        this.viewTabControl.TabPages.AddRange(new XtraTabPage[] { this.treeTabPage, this.textTabPage, this.tableTabPage });
        // 
        // treeTabPage
        // 
        this.treeTabPage.Controls.Add(this.loadingPanel);
        this.treeTabPage.Controls.Add(this.treeList);
        this.treeTabPage.Name = StringLookup.GetString(-1399600048);
        this.treeTabPage.Size = new Size(666, 288);
        this.treeTabPage.Text = StringLookup.GetString(-1399600031);
        // 
        // loadingPanel
        // 
        this.loadingPanel.Controls.Add(this.loadingButton);
        this.loadingPanel.Controls.Add(this.loadingLabel);
        this.loadingPanel.Location = new Point(50, 50);
        this.loadingPanel.Name = StringLookup.GetString(-1399704586);
        this.loadingPanel.Size = new Size(264, 100);
        this.loadingPanel.TabIndex = 1;
        // 
        // loadingButton
        // 
        this.loadingButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.loadingButton.Appearance.Options.UseFont = true;
        this.loadingButton.Location = new Point(95, 60);
        this.loadingButton.Name = StringLookup.GetString(-1399672809);
        this.loadingButton.Size = new Size(75, 25);
        this.loadingButton.TabIndex = 1;
        this.loadingButton.Text = StringLookup.GetString(-1399672795);
        // 
        // loadingLabel
        // 
        this.loadingLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold, GraphicsUnit.Point);
        this.loadingLabel.Appearance.Options.UseFont = true;
        this.loadingLabel.Location = new Point(84, 22);
        this.loadingLabel.Name = StringLookup.GetString(-1399600015);
        this.loadingLabel.Size = new Size(96, 16);
        this.loadingLabel.TabIndex = 0;
        this.loadingLabel.Text = StringLookup.GetString(-1399599731);
        // 
        // treeList
        // 
        this.treeList.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.treeList.Appearance.HeaderPanel.Options.UseFont = true;
        this.treeList.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.treeList.Appearance.Row.Options.UseFont = true;
        this.treeList.BorderStyle = BorderStyles.NoBorder;
        this.treeList.Columns.AddRange(new TreeListColumn[] { this.keyColumn, this.valueColumn, this.typeColumn });
        this.treeList.Dock = DockStyle.Fill;
        this.treeList.Location = new Point(0, 0);
        this.treeList.Name = StringLookup.GetString(-1399599717);
        this.treeList.OptionsBehavior.AllowExpandOnDblClick = false;
        this.treeList.OptionsBehavior.Editable = false;
        this.treeList.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.MouseUp;
        this.treeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
        this.treeList.OptionsMenu.EnableColumnMenu = false;
        this.treeList.OptionsMenu.EnableFooterMenu = false;
        this.treeList.OptionsSelection.MultiSelect = true;
        this.treeList.RepositoryItems.AddRange(new RepositoryItem[] { this.valueButtonEdit });
        this.treeList.Size = new Size(666, 288);
        this.treeList.TabIndex = 0;
        this.treeList.BeforeDragNode += new BeforeDragNodeEventHandler(this.TreeList_BeforeDragNode);
        this.treeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.TreeList_FocusedNodeChanged);
        this.treeList.SelectionChanged += new EventHandler(this.TreeList_SelectionChanged);
        this.treeList.DragOver += new DragEventHandler(this.TreeList_DragOver);
        this.treeList.KeyDown += new KeyEventHandler(this.Control_KeyDown);
        this.treeList.MouseDoubleClick += new MouseEventHandler((sender, e) =>
        {
            if (!isEditable)
            {
                return;
            }
            TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.Location);
            if (hitInfo == null || hitInfo.Node == null || hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell)
            {
                return;
            }
            if (hitInfo.Node.Tag is TreeNodeEntry)
            {
                EditNodeValue(hitInfo.Node);
                return;
            }
            if (hitInfo.Node.Tag is LinkedListNode<TreeRowModel> documentNode)
            {
                EditDocument(documentNode);
            }
        });
        // 
        // keyColumn
        // 
        this.keyColumn.Caption = StringLookup.GetString(-1399672901);
        this.keyColumn.FieldName = StringLookup.GetString(-1399672901);
        this.keyColumn.Name = StringLookup.GetString(-1399599704);
        this.keyColumn.OptionsColumn.AllowEdit = false;
        this.keyColumn.OptionsColumn.AllowSort = false;
        this.keyColumn.OptionsColumn.ReadOnly = true;
        this.keyColumn.Visible = true;
        this.keyColumn.VisibleIndex = 0;
        this.keyColumn.Width = 170;
        // 
        // valueColumn
        // 
        this.valueColumn.Caption = StringLookup.GetString(-1399713502);
        this.valueColumn.ColumnEdit = this.valueButtonEdit;
        this.valueColumn.FieldName = StringLookup.GetString(-1399713502);
        this.valueColumn.Name = StringLookup.GetString(-1399599686);
        this.valueColumn.OptionsColumn.AllowEdit = false;
        this.valueColumn.OptionsColumn.AllowSort = false;
        this.valueColumn.OptionsColumn.ReadOnly = true;
        this.valueColumn.Visible = true;
        this.valueColumn.VisibleIndex = 1;
        this.valueColumn.Width = 378;
        // 
        // valueButtonEdit
        // 
        this.valueButtonEdit.AutoHeight = false;
        this.valueButtonEdit.DisplayFormat.FormatString = StringLookup.GetString(-1399663170);
        this.valueButtonEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.valueButtonEdit.EditFormat.FormatString = StringLookup.GetString(-1399663170);
        this.valueButtonEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.valueButtonEdit.Name = StringLookup.GetString(-1399599672);
        this.valueButtonEdit.ButtonPressed += new ButtonPressedEventHandler(this.ValueButtonEdit_ButtonPressed);
        // 
        // typeColumn
        // 
        this.typeColumn.Caption = StringLookup.GetString(-1399599643);
        this.typeColumn.FieldName = StringLookup.GetString(-1399599643);
        this.typeColumn.Name = StringLookup.GetString(-1399599640);
        this.typeColumn.OptionsColumn.AllowEdit = false;
        this.typeColumn.OptionsColumn.AllowSort = false;
        this.typeColumn.OptionsColumn.ReadOnly = true;
        this.typeColumn.Visible = true;
        this.typeColumn.VisibleIndex = 2;
        this.typeColumn.Width = 94;
        // 
        // textTabPage
        // 
        this.textTabPage.Controls.Add(this.textEditor);
        this.textTabPage.Name = StringLookup.GetString(-1399599618);
        this.textTabPage.Size = new Size(666, 288);
        this.textTabPage.Text = StringLookup.GetString(-1399599857);
        // 
        // textEditor
        // 
        this.textEditor.BackColor = SystemColors.ControlLightLight;
        this.textEditor.SetBusy(false);
        this.textEditor.Dock = DockStyle.Fill;
        this.textEditor.SetInitializing(false);
        this.textEditor.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.textEditor.Location = new Point(0, 0);
        this.textEditor.Margin = new Padding(4);
        this.textEditor.Name = StringLookup.GetString(-1399599841);
        this.textEditor.SetSelectionStart(0);
        this.textEditor.Size = new Size(666, 288);
        this.textEditor.TabIndex = 1;
        this.textEditor.AddKeyDownHandler(new KeyPressHandler(this.Control_KeyDown));
        // 
        // tableTabPage
        // 
        this.tableTabPage.Controls.Add(this.gridControl);
        this.tableTabPage.Name = StringLookup.GetString(-1399599832);
        this.tableTabPage.Size = new Size(666, 288);
        this.tableTabPage.Text = StringLookup.GetString(-1399599814);
        // 
        // gridControl
        // 
        this.gridControl.Dock = DockStyle.Fill;
        this.gridControl.Location = new Point(0, 0);
        this.gridControl.MainView = this.gridView;
        this.gridControl.MenuManager = this.barManager;
        this.gridControl.Name = StringLookup.GetString(-1399599797);
        this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.textRepositoryItem, this.memoRepositoryItem });
        this.gridControl.Size = new Size(666, 288);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new BaseView[] { this.gridView });
        // 
        // gridView
        // 
        this.gridView.Appearance.EvenRow.BackColor = Color.LightCyan;
        this.gridView.Appearance.EvenRow.BackColor2 = Color.LightCyan;
        this.gridView.Appearance.EvenRow.Options.UseBackColor = true;
        this.gridView.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.gridView.Appearance.HeaderPanel.Options.UseFont = true;
        this.gridView.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.gridView.Appearance.Row.Options.UseFont = true;
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringLookup.GetString(-1399599784);
        this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
        this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
        this.gridView.OptionsBehavior.Editable = false;
        this.gridView.OptionsBehavior.ReadOnly = true;
        this.gridView.OptionsBehavior.SmartVertScrollBar = false;
        this.gridView.OptionsCustomization.AllowColumnMoving = false;
        this.gridView.OptionsCustomization.AllowFilter = false;
        this.gridView.OptionsCustomization.AllowGroup = false;
        this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
        this.gridView.OptionsCustomization.AllowSort = false;
        this.gridView.OptionsDetail.ShowDetailTabs = false;
        this.gridView.OptionsFilter.AllowColumnMRUFilterList = false;
        this.gridView.OptionsFilter.AllowFilterEditor = false;
        this.gridView.OptionsFind.AllowFindPanel = false;
        this.gridView.OptionsLayout.StoreDataSettings = false;
        this.gridView.OptionsLayout.StoreVisualOptions = false;
        this.gridView.OptionsMenu.EnableColumnMenu = false;
        this.gridView.OptionsMenu.EnableFooterMenu = false;
        this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ColumnAutoWidth = false;
        this.gridView.OptionsView.EnableAppearanceEvenRow = true;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PaintStyleName = StringLookup.GetString(-1399672465);
        this.gridView.CalcRowHeight += new RowHeightEventHandler(this.GridView_CalcRowHeight);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridView_SelectionChanged);
        this.gridView.FocusedRowChanged += new FocusedRowChangedEventHandler((sender, e) =>
        {
            if (isUpdating)
            {
                return;
            }
            DataRow focusedRow = gridView.GetFocusedDataRow();
            currentDocument = (LinkedListNode<TreeRowModel>)focusedRow?[0];
            UpdateCurrentDocumentCaption();
            UpdateCommands();
        });
        this.gridView.FocusedColumnChanged += new FocusedColumnChangedEventHandler(this.GridView_FocusedColumnChanged);
        this.gridView.KeyDown += new KeyEventHandler(this.Control_KeyDown);
        this.gridView.DoubleClick += new EventHandler(this.GridView_DoubleClick);
        // 
        // textRepositoryItem
        // 
        this.textRepositoryItem.Name = StringLookup.GetString(-1399599767);
        // 
        // memoRepositoryItem
        // 
        this.memoRepositoryItem.Name = StringLookup.GetString(-1399602545);
        this.memoRepositoryItem.ReadOnly = true;
        this.memoRepositoryItem.WordWrap = false;
        // 
        // popupMenu
        // 
        this.popupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.addDocumentButton),
            new LinkPersistInfo(this.editDocumentButton),
            new LinkPersistInfo(this.deleteDocumentButton),
            new LinkPersistInfo(this.cloneDocumentButton),
            new LinkPersistInfo(this.addFieldButton, true),
            new LinkPersistInfo(this.editValueButton),
            new LinkPersistInfo(this.deleteFieldButton),
            new LinkPersistInfo(this.copyKeyButton, true),
            new LinkPersistInfo(this.copyValueButton),
            new LinkPersistInfo(this.copyJsonButton, true),
            new LinkPersistInfo(this.copyRowsButton),
            new LinkPersistInfo(this.pasteDocumentsButton),
            new LinkPersistInfo(this.expandAllButton, true),
            new LinkPersistInfo(this.collapseAllButton),
            new LinkPersistInfo(this.fieldValueButton, true),
            new LinkPersistInfo(this.fieldNameButton),
            new LinkPersistInfo(this.actionButton, true)});
        this.popupMenu.Manager = this.barManager;
        this.popupMenu.Name = StringLookup.GetString(-1399602516);
        this.popupMenu.BeforePopup += new CancelEventHandler(this.PopupMenu_BeforePopup);
        // 
        // DocumentBrowser
        // 
        this.AutoScaleDimensions = new SizeF(8f, 16f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.mainPanel);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
        this.Margin = new Padding(5, 6, 5, 6);
        this.Name = StringLookup.GetString(-1399602511);
        this.Size = new Size(668, 336);
        ((ISupportInitialize)this.barManager).EndInit();
        ((ISupportInitialize)this.pageSizeSpinEdit).EndInit();
        ((ISupportInitialize)this.imageCollection).EndInit();
        ((ISupportInitialize)this.comboBoxRepositoryItem).EndInit();
        ((ISupportInitialize)this.wrapTextEdit).EndInit();
        ((ISupportInitialize)this.spinRepositoryItem).EndInit();
        ((ISupportInitialize)this.mainPanel).EndInit();
        this.mainPanel.ResumeLayout(false);
        ((ISupportInitialize)this.innerPanel).EndInit();
        this.innerPanel.ResumeLayout(false);
        ((ISupportInitialize)this.viewTabControl).EndInit();
        this.viewTabControl.ResumeLayout(false);
        this.treeTabPage.ResumeLayout(false);
        ((ISupportInitialize)this.loadingPanel).EndInit();
        this.loadingPanel.ResumeLayout(false);
        this.loadingPanel.PerformLayout();
        ((ISupportInitialize)this.treeList).EndInit();
        ((ISupportInitialize)this.valueButtonEdit).EndInit();
        this.textTabPage.ResumeLayout(false);
        this.tableTabPage.ResumeLayout(false);
        ((ISupportInitialize)this.gridControl).EndInit();
        ((ISupportInitialize)this.gridView).EndInit();
        ((ISupportInitialize)this.textRepositoryItem).EndInit();
        ((ISupportInitialize)this.memoRepositoryItem).EndInit();
        ((ISupportInitialize)this.popupMenu).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Orders BSON elements by name through CompareValues for tree building.
    /// </summary>
    private sealed class ElementComparer : IComparer<BsonElement>
    {
        private readonly SortOrder order;
        private readonly List<string> preferredOrder;

        internal ElementComparer(SortOrder order, List<string> preferredOrder)
        {
            if (preferredOrder == null)
            {
                throw new ArgumentNullException(StringLookup.GetString(-1399598915));
            }
            this.order = order;
            this.preferredOrder = preferredOrder;
        }

        public int Compare(BsonElement x, BsonElement y)
        {
            return DocumentBrowser.CompareValues(x.Name, y.Name, order, preferredOrder);
        }
    }

    /// <summary>
    /// Orders table columns for the grid. The back-reference column always sorts first, which keeps
    /// it at index 0 where it is hidden.
    /// </summary>
    private sealed class ColumnComparer : IComparer<DataColumn>
    {
        private readonly SortOrder order;
        private readonly List<string> preferredOrder;

        internal ColumnComparer(SortOrder order, List<string> preferredOrder)
        {
            if (preferredOrder == null)
            {
                throw new ArgumentNullException(StringLookup.GetString(-1399598963));
            }
            this.order = order;
            this.preferredOrder = preferredOrder;
        }

        public int Compare(DataColumn x, DataColumn y)
        {
            if (x.ColumnName == StringLookup.GetString(-1399598960))
            {
                return -1;
            }
            if (y.ColumnName == StringLookup.GetString(-1399598960))
            {
                return 1;
            }
            return DocumentBrowser.CompareValues(x.ColumnName, y.ColumnName, order, preferredOrder);
        }
    }

    /// <summary>
    /// Captures where the new field goes at the moment the add-field command runs. CommitEdit is
    /// handed to queryService as its callback and is invoked with the dialog's result.
    /// </summary>
    private sealed class EditValueContext
    {
        public DocumentBrowser owner;
        public TreeNodeEntry parentNode;
        public TreeRowModel entry;
        public bool isArrayItem;
        public TreeListNode treeNode;

        /// <summary>
        /// Builds the new field's name, key and path. For the Current scope it rejects duplicate
        /// names, notifies subscribers, adds the value to the target and appends the node to each
        /// built view. Other scopes only notify. Any exception becomes the error text.
        /// </summary>
        internal void CommitEdit(out string error)
        {
            string name;
            BsonValue value;
            // Only the Current scope changes the local document and views.
            bool apply = owner.queryService.GetOptions() == SelectionScope.Current;
            int index = -1;
            string path;
            string key;
            try
            {
                if (parentNode == null)
                {
                    name = owner.queryService.GetSessionId();
                    path = name;
                    key = name;
                    if (apply && entry.GetDocument().TryGetElement(name, out _))
                    {
                        throw new Exception(string.Concat(StringLookup.GetString(-1399680745), name, StringLookup.GetString(-1399598220)));
                    }
                }
                else
                {
                    path = string.Concat(parentNode.GetPath(), StringLookup.GetString(-1399670158));
                    if (!isArrayItem)
                    {
                        name = owner.queryService.GetSessionId();
                        key = name;
                        if (apply && parentNode.GetValue().AsBsonDocument.TryGetElement(name, out _))
                        {
                            throw new Exception(string.Concat(StringLookup.GetString(-1399680745), name, StringLookup.GetString(-1399598220)));
                        }
                    }
                    else
                    {
                        // An array item's position is the current count. Example: adding to a
                        // three-item array gives index 3, and the name and key are built from that
                        // index.
                        index = parentNode.GetValue().AsBsonArray.Count;
                        name = DocumentBrowser.FormatIndex(index);
                        key = DocumentBrowser.FormatIndexKey(index);
                    }
                    path += name;
                }
                value = BsonConverter.CreateBsonValue((BsonDataType)owner.queryService.GetSessionType(), owner.queryService.GetContext());
                owner.documentLoadedHandler?.Invoke(owner.currentDocument.Value.GetDocument(), path, value, owner.queryService.GetOptions());
                if (apply)
                {
                    if (parentNode == null)
                    {
                        owner.currentDocument.Value.GetDocument().Add(name, value);
                    }
                    else if (!isArrayItem)
                    {
                        parentNode.GetValue().AsBsonDocument.Add(name, value);
                    }
                    else
                    {
                        parentNode.GetValue().AsBsonArray.Add(value);
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return;
            }
            if (apply)
            {
                owner.BeginViewUpdate();
                owner.isUpdating = true;
                try
                {
                    if (owner.treeLoaded)
                    {
                        // The node goes under the tree node captured at click time, with the
                        // parent entry and index it needs for later edits and deletes.
                        owner.AppendFieldNode(treeNode, name, value, key, parentNode, owner.currentDocument.Value, index);
                    }
                    if (owner.tableLoaded)
                    {
                        owner.RefreshTableRow(owner.currentDocument.Value);
                    }
                    if (owner.textLoaded)
                    {
                        owner.RefreshDocumentText(owner.currentDocument);
                    }
                }
                finally
                {
                    owner.isUpdating = false;
                    owner.EndViewUpdate();
                }
            }
            owner.UpdateCommands();
            error = string.Empty;
        }
    }

    /// <summary>
    /// Kinds of the focused or selected tree entry used to pick captions. ClassifyNode never
    /// returns Document, though GetKindName has a name for it.
    /// </summary>
    private enum NodeKind
    {
        None = 0,
        Document = 1,
        Array = 2,
        ArrayItem = 3,
        SubDocument = 4,
        SubDocumentField = 5,
        Field = 6,
    }
}
