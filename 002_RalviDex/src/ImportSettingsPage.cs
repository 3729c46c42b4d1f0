/*
 * A multi-step import settings view that places six overlapping full-size panels under one
 * toolbar: file type, CSV file options, CSV column mapping, JSON options, import options and a
 * log. Bind shows one panel at a time, and for the CSV and JSON paths it also renumbers the later
 * step titles. The constructor wraps the editors in adapters from a DialogContext, and the getters
 * hand those adapters out, so outside code reads and writes values through the adapters rather
 * than the controls. Mapping edits and format-radio changes go out through the formatHandler and
 * refreshHandler delegates. The suppressEvents flag keeps changes made by code from being reported
 * back as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

internal sealed class ImportSettingsPage : ManagedUserControl, IDataView, IWidget
{
    /// <summary>
    /// Adapters over the four toolbar buttons. They are set only by the DialogContext constructor
    /// and stay null when the parameterless constructor is used.
    /// </summary>
    private readonly IColumnView firstList;
    private readonly IColumnView secondList;
    private readonly IColumnView thirdList;
    private readonly IColumnView fourthList;
    private readonly TextBinding headerView;
    private readonly IFieldList firstButton;
    private readonly IFieldList secondButton;
    private readonly IFieldList thirdField;
    private readonly SpinBinding spinBinding;
    private readonly CheckBinding link;
    private readonly IFieldList firstInput;
    private readonly IFieldList secondInput;
    private readonly CheckBinding label;
    private readonly TextBinding footerView;
    private readonly CheckBinding hint;
    private readonly IFieldList firstStatus;
    private readonly IFieldList secondStatus;
    /// <summary>
    /// Multicast delegate built by AddRefreshHandler and RemoveRefreshHandler. It is raised when
    /// either format radio changes, unless the change comes from code.
    /// </summary>
    private RefreshHandler4 refreshHandler;
    /// <summary>
    /// Raised with a row index and the edited RoleKey when a mapping row really differs from the
    /// values it was loaded with.
    /// </summary>
    private ProgressHandler2 formatHandler;
    /// <summary>
    /// Set while code fills the trees or radios. It makes OnFormatCheckedChanged and
    /// OnMappingCellValueChanged return without raising anything. OnMappingFocusedNodeChanged does
    /// not check it.
    /// </summary>
    private bool suppressEvents;
    /// <summary>
    /// Preview column whose cells OnPreviewCustomDrawNodeCell paints with the selected-row look.
    /// Null means no column is highlighted.
    /// </summary>
    private TreeListColumn highlightedColumn;
    private IContainer components;
    private PanelControl fileTypePanel;
    private BarManager barManager;
    private Bar toolBar;
    private BarDockControl barDockTop;
    private BarDockControl barDockBottom;
    private BarDockControl barDockLeft;
    private BarDockControl barDockRight;
    private PopupMenu popupMenu;
    private ImageCollection toolbarImages;
    private RepositoryItemComboBox repositoryComboBox;
    private RepositoryItemCheckEdit repositoryCheckEdit;
    private BarButtonItem firstBarButton;
    private BarButtonItem secondBarButton;
    private BarButtonItem thirdBarButton;
    private LabelControl jsonDescriptionLabel;
    private CheckEdit jsonCheck;
    private LabelControl csvDescriptionLabel;
    private CheckEdit csvCheck;
    private BarButtonItem fourthBarButton;
    private PanelControl logPanel;
    private PanelControl jsonOptionsPanel;
    private RotatingMessagePanel fileTypeHeader;
    private RotatingMessagePanel jsonHeader;
    private RotatingMessagePanel logHeader;
    private PanelControl csvOptionsPanel;
    private RotatingMessagePanel csvHeader;
    private PanelControl importOptionsPanel;
    private RotatingMessagePanel importHeader;
    private LabelControl filePathLabel;
    private GroupControl csvOptionsGroup;
    private LabelControl csvThirdLabel;
    private LabelControl csvPreviewLabel;
    private TreeList csvPreviewTree;
    private ComboBoxEdit csvSecondCombo;
    private LabelControl csvSecondLabel;
    private CheckEdit csvHeaderCheck;
    private LabelControl csvSpinLabel;
    private SpinEdit csvSpin;
    private GroupControl importOptionsGroup;
    private ComboBoxEdit importFirstCombo;
    private LabelControl importFirstLabel;
    private ComboBoxEdit csvThirdCombo;
    private PathBrowserControl filePathBrowser;
    private ComboBoxEdit csvFirstCombo;
    private LabelControl csvFirstLabel;
    private PanelControl collectionPanel;
    private LabelControl collectionPreviewLabel;
    private TreeList collectionPreviewTree;
    private TreeListColumn previewColumn;
    private RotatingMessagePanel collectionHeader;
    private TreeList mappingTree;
    private TreeListColumn nameColumn;
    private RepositoryItemTextEdit nameEdit;
    private TreeListColumn typeColumn;
    private RepositoryItemComboBox typeCombo;
    private TreeListColumn includeColumn;
    private RepositoryItemCheckEdit includeCheck;
    private CheckEdit importSecondCheck;
    private CheckEdit importFirstCheck;
    private LabelControl tableNameLabel;
    public TextEdit TableNameEdit;
    private ComboBoxEdit importSecondCombo;
    private LabelControl importSecondLabel;
    private OutputEditorPanel logOutput;
    private LabelControl logLabel;
    private GroupControl jsonOptionsGroup;
    private ComboBoxEdit jsonOptionCombo;
    private LabelControl jsonOptionLabel;
    private ComboBoxEdit csvExtraCombo;
    private LabelControl csvExtraLabel;
    private SeparatorLine fileTypeSeparator;
    private SeparatorLine jsonSeparator;
    private SeparatorLine importSeparator;
    private SeparatorLine collectionSeparator;
    private SeparatorLine csvSeparator;
    private SeparatorLine logSeparator;

    /// <summary>
    /// Builds the controls only. Every adapter field stays null, so the getters return null on an
    /// instance made this way.
    /// </summary>
    public ImportSettingsPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each adapter wraps one editor. Only the table-name text and the two import combos are also
    /// paired with a label.
    /// </summary>
    public ImportSettingsPage(DialogContext context)
    {
        InitializeComponent();
        firstList = context.CreateBarItemAdapter((BarItem)firstBarButton);
        secondList = context.CreateBarItemAdapter((BarItem)secondBarButton);
        fourthList = context.CreateBarItemAdapter((BarItem)fourthBarButton);
        thirdList = context.CreateBarItemAdapter((BarItem)thirdBarButton);
        headerView = context.CreateTextAdapter(filePathBrowser.GetPathEditor(), (LabelControl)null);
        firstButton = context.CreateComboAdapter(csvFirstCombo, (LabelControl)null);
        secondButton = context.CreateComboAdapter(csvSecondCombo, (LabelControl)null);
        thirdField = context.CreateComboAdapter(csvThirdCombo, (LabelControl)null);
        spinBinding = context.CreateSpinAdapter(csvSpin, (LabelControl)null);
        link = context.CreateCheckAdapter(csvHeaderCheck, (LabelControl)null);
        firstInput = context.CreateComboAdapter(csvExtraCombo, (LabelControl)null);
        secondInput = context.CreateComboAdapter(jsonOptionCombo, (LabelControl)null);
        label = context.CreateCheckAdapter(importFirstCheck, (LabelControl)null);
        footerView = context.CreateTextAdapter(TableNameEdit, tableNameLabel);
        hint = context.CreateCheckAdapter(importSecondCheck, (LabelControl)null);
        firstStatus = context.CreateComboAdapter(importFirstCombo, importFirstLabel);
        secondStatus = context.CreateComboAdapter(importSecondCombo, importSecondLabel);
    }

    public void Bind(FileTypePage page)
    {
        // All panels are docked Fill over the same area, so bringing one to the front is what
        // shows it.
        switch (page)
        {
            case FileTypePage.FileType:
                fileTypePanel.BringToFront();
                return;
            case FileTypePage.CsvFileOptions:
                // The CSV path has one more step than the JSON path, since it adds the mapping
                // page. Import becomes step 4 and the log step 5 here, against 3 and 4 for JSON.
                UpdateStepTitles(4);
                csvOptionsPanel.BringToFront();
                return;
            case FileTypePage.CsvCollectionOptions:
                collectionPanel.BringToFront();
                return;
            case FileTypePage.JsonFileOptions:
                UpdateStepTitles(3);
                jsonOptionsPanel.BringToFront();
                return;
            case FileTypePage.ImportOptions:
                importOptionsPanel.BringToFront();
                return;
            case FileTypePage.Log:
                logPanel.BringToFront();
                return;
            default:
                // Any value not handled above ends up here and throws.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399743026), page, null);
        }
    }

    /// <summary>
    /// Overwrites the character at index 5 of each title with a digit. For example, step 4 turns
    /// that character into '4' in the import title and into '5' in the log title. Each title must
    /// be at least six characters long, or the StringBuilder indexer throws. Only the first
    /// character of the number is written, so the scheme holds for steps 0 to 9.
    /// </summary>
    private void UpdateStepTitles(int step)
    {
        StringBuilder importTitle = new StringBuilder(importHeader.GetTitle());
        importTitle[5] = step.ToString()[0];
        importHeader.SetTitle(importTitle.ToString());
        StringBuilder logTitle = new StringBuilder(logHeader.GetTitle());
        logTitle[5] = (step + 1).ToString()[0];
        logHeader.SetTitle(logTitle.ToString());
    }

    public void Clear2()
    {
        logOutput.ClearText();
    }

    public void SetValue(string text, bool secondary)
    {
        // The secondary flag picks which of the two append styles is used. Both get the same
        // suffix and then scroll, so the newest line stays in view.
        if (!secondary)
        {
            logOutput.AppendText(text + StringLookup.GetString(-1399676686));
        }
        else
        {
            logOutput.AppendSecondaryText(text + StringLookup.GetString(-1399676686));
        }
        logOutput.ScrollToEnd();
    }

    public void SetCaption(string text)
    {
        logOutput.AppendPrimaryText(text + StringLookup.GetString(-1399676686));
        logOutput.ScrollToEnd();
    }

    public void SetRows(List<List<string>> rows)
    {
        // The CSV header checkbox value decides whether the first row becomes column captions or
        // is shown as data.
        FillTree(csvPreviewTree, rows, GetLink().GetValue());
    }

    public void SetColumns(IEnumerable<string> columns)
    {
        typeCombo.Items.Clear();
        foreach (string column in columns)
        {
            typeCombo.Items.Add(column);
        }
    }

    public void SetItems(List<RoleKey> items)
    {
        // The old highlight is cleared because the new rows may not match it.
        highlightedColumn = null;
        suppressEvents = true;
        mappingTree.BeginUpdate();
        try
        {
            mappingTree.ClearNodes();
            for (int i = 0; i < items.Count; i++)
            {
                // Each node gets a RowTag that stores the item as loaded and its list position.
                // Later edits are compared with that tag and reported by that position.
                TreeListNode node = mappingTree.AppendNode(null, (TreeListNode)null);
                SetNodeValues(node, items[i], i);
            }
        }
        finally
        {
            mappingTree.EndUpdate();
        }
        // Focusing the first row raises FocusedNodeChanged. That handler ignores suppressEvents,
        // so the preview scrolls to and highlights that row's column.
        if (mappingTree.Nodes.FirstNode != null)
        {
            mappingTree.SetFocusedNode(mappingTree.Nodes.FirstNode);
        }
        suppressEvents = false;
    }

    public void SetTable(List<List<string>> rows)
    {
        // The collection preview always treats row 0 as the header. Its captions are what
        // OnMappingFocusedNodeChanged matches against field names.
        FillTree(collectionPreviewTree, rows, true);
    }

    /// <summary>
    /// The same index addresses both the preview column and the mapping row whose RowTag holds that
    /// index. Mapping item i therefore belongs to preview column i. An index past the preview's
    /// column count throws.
    /// </summary>
    public void InsertItem(int index, RoleKey item)
    {
        suppressEvents = true;
        TreeListColumn column = collectionPreviewTree.Columns[index];
        column.Caption = item.GetRoleName();
        // A column is shown only when the item's flag is set. An unflagged field also loses its
        // preview highlight target, because the focus handler skips hidden columns.
        column.Visible = item.IsAdmin();
        foreach (TreeListNode node in mappingTree.Nodes)
        {
            if (((RowTag)node.Tag).GetIndex() == index)
            {
                // A new RowTag replaces the old one, so later edits are compared against this item
                // and not the one first loaded.
                SetNodeValues(node, item, index);
                // Only the first row carrying the index is updated.
                break;
            }
        }
        suppressEvents = false;
    }

    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap16();
    }

    private static void FillTree(TreeList tree, List<List<string>> rows, bool hasHeader)
    {
        // Unbound load mode batches the node changes until EndUnboundLoad in the finally block.
        tree.BeginUnboundLoad();
        try
        {
            tree.ClearNodes();
            tree.Columns.Clear();
            // With no rows the tree ends up with no columns and no nodes. The early return still
            // runs the finally block but skips BestFitColumns.
            if (rows.Count == 0)
            {
                return;
            }
            // The column count comes from the first row. For example, rows [[a,b],[1,2]] with
            // hasHeader true give columns captioned a and b and one node holding 1 and 2. With
            // hasHeader false the same input gives two nodes and hidden column headers.
            for (int i = 0; i < rows[0].Count; i++)
            {
                TreeListColumn column = tree.Columns.Add();
                column.UnboundType = UnboundColumnType.String;
                column.Visible = true;
                if (hasHeader)
                {
                    column.Caption = rows[0][i];
                }
            }
            tree.OptionsView.ShowColumns = hasHeader;
            for (int row = hasHeader ? 1 : 0; row < rows.Count; row++)
            {
                TreeListNode node = tree.AppendNode(null, (TreeListNode)null);
                for (int cell = 0; cell < rows[row].Count; cell++)
                {
                    node.SetValue(cell, rows[row][cell]);
                }
            }
        }
        finally
        {
            tree.EndUnboundLoad();
        }
        tree.BestFitColumns();
    }

    /// <summary>
    /// Writes the three editable cells from the item and attaches the tag that
    /// OnMappingCellValueChanged and InsertItem later read.
    /// </summary>
    private void SetNodeValues(TreeListNode node, RoleKey item, int index)
    {
        node.Tag = new RowTag(item, index);
        node.SetValue(nameColumn, item.GetRoleName());
        node.SetValue(typeColumn, item.GetDatabaseName());
        node.SetValue(includeColumn, item.IsAdmin());
    }

    /// <summary>
    /// Both format radios are wired to this handler. A user switch changes both of them, so
    /// subscribers should expect more than one call per switch.
    /// </summary>
    private void OnFormatCheckedChanged(object sender, EventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }
        refreshHandler?.Invoke();
    }

    private void OnMappingCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        if (suppressEvents)
        {
            return;
        }
        // The three cells are read back into a new RoleKey. The handler fires only when it differs
        // from the tagged original, so a change that puts a cell back to its loaded value reports
        // nothing.
        RowTag tag = (RowTag)e.Node.Tag;
        RoleKey mapping = new RoleKey((string)e.Node.GetValue(nameColumn), (string)e.Node.GetValue(typeColumn), (bool)e.Node.GetValue(includeColumn));
        if (mapping.IsSameAs(tag.GetMapping()))
        {
            return;
        }
        formatHandler?.Invoke(tag.GetIndex(), mapping);
    }

    /// <summary>
    /// Pushes the in-cell editor value into the node at once. This way a combo pick or checkbox
    /// click raises CellValueChanged right away, not only when the cell loses focus.
    /// </summary>
    private void OnRepositoryEditValueChanged(object sender, EventArgs e)
    {
        mappingTree.PostEditor();
    }

    /// <summary>
    /// Scrolls the preview so the column whose caption matches the focused field name sits 200 px
    /// from the left edge, and never before position 0. That column is then highlighted. If no
    /// visible column's caption matches, the previous highlight stays as it was.
    /// </summary>
    private void OnMappingFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        // A null node is possible when the tree has just been cleared.
        if (e.Node == null)
        {
            return;
        }
        string name = (string)e.Node.GetValue(nameColumn);
        foreach (TreeListColumn column in collectionPreviewTree.Columns)
        {
            if (column.Caption == name && column.Visible)
            {
                // The bounds come from the current view info, so they are measured against the
                // preview as it is now scrolled.
                int left = collectionPreviewTree.ViewInfo.ColumnsInfo[column].Bounds.Left;
                collectionPreviewTree.LeftCoord = Math.Max(left - 200, 0);
                highlightedColumn = column;
                collectionPreviewTree.Refresh();
                collectionPreviewTree.InvalidateNodes();
                return;
            }
        }
    }

    /// <summary>
    /// Cells in any other column keep their normal look. When the highlight is null, no column
    /// matches.
    /// </summary>
    private void OnPreviewCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
        if (e.Column == highlightedColumn)
        {
            e.Appearance.Assign(collectionPreviewTree.ViewInfo.PaintAppearance.SelectedRow);
        }
    }

    public IColumnView GetFirstList()
    {
        return firstList;
    }

    public IColumnView GetSecondList()
    {
        return secondList;
    }

    public IColumnView GetThirdList()
    {
        return thirdList;
    }

    public IColumnView GetFourthList()
    {
        return fourthList;
    }

    /// <summary>
    /// The CSV radio is checked first. If neither radio is checked, for example after SetMode was
    /// given some other value, this throws.
    /// </summary>
    public ExportFormat2 GetMode()
    {
        if (csvCheck.Checked)
        {
            return ExportFormat2.Csv;
        }
        if (jsonCheck.Checked)
        {
            return ExportFormat2.Json;
        }
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Events are suppressed so that setting the radios from code does not call the refresh
    /// subscribers. Any value other than Csv or Json clears both radios.
    /// </summary>
    public void SetMode(ExportFormat2 mode)
    {
        suppressEvents = true;
        csvCheck.Checked = mode == ExportFormat2.Csv;
        jsonCheck.Checked = mode == ExportFormat2.Json;
        suppressEvents = false;
    }

    public TextBinding GetHeaderView()
    {
        return headerView;
    }

    public IFieldList GetFirstButton()
    {
        return firstButton;
    }

    public IFieldList GetSecondButton()
    {
        return secondButton;
    }

    public IFieldList GetThirdField()
    {
        return thirdField;
    }

    public SpinBinding GetSpinBinding()
    {
        return spinBinding;
    }

    public CheckBinding GetLink()
    {
        return link;
    }

    public IFieldList GetFirstInput()
    {
        return firstInput;
    }

    public IFieldList GetSecondInput()
    {
        return secondInput;
    }

    public CheckBinding GetLabel()
    {
        return label;
    }

    public TextBinding GetFooterView()
    {
        return footerView;
    }

    public CheckBinding GetHint()
    {
        return hint;
    }

    public IFieldList GetFirstStatus()
    {
        return firstStatus;
    }

    public IFieldList GetSecondStatus()
    {
        return secondStatus;
    }

    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[] { barManager };
    }

    /// <summary>
    /// Standard delegate combination. Removing a handler that was never added leaves the list
    /// unchanged.
    /// </summary>
    public void AddRefreshHandler(RefreshHandler4 handler)
    {
        refreshHandler += handler;
    }

    public void RemoveRefreshHandler(RefreshHandler4 handler)
    {
        refreshHandler -= handler;
    }

    public void AddFormatHandler(ProgressHandler2 handler)
    {
        formatHandler += handler;
    }

    public void RemoveFormatHandler(ProgressHandler2 handler)
    {
        formatHandler -= handler;
    }

    /// <summary>
    /// Disposes the designer's component container, which holds the bar manager and the image
    /// collection, before the base disposal.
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
    /// Creates and lays out every control. The radio pairs share RadioGroupIndex 1 within their
    /// panels. It wires the event handlers above and adds the panels in a stack, with the bar dock
    /// controls added after them.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportSettingsPage));
        fileTypePanel = new PanelControl();
        filePathBrowser = new PathBrowserControl();
        filePathLabel = new LabelControl();
        fileTypeHeader = new RotatingMessagePanel();
        jsonDescriptionLabel = new LabelControl();
        jsonCheck = new CheckEdit();
        barManager = new BarManager();
        toolBar = new Bar();
        thirdBarButton = new BarButtonItem();
        fourthBarButton = new BarButtonItem();
        firstBarButton = new BarButtonItem();
        secondBarButton = new BarButtonItem();
        barDockTop = new BarDockControl();
        barDockBottom = new BarDockControl();
        barDockLeft = new BarDockControl();
        barDockRight = new BarDockControl();
        toolbarImages = new ImageCollection();
        repositoryCheckEdit = new RepositoryItemCheckEdit();
        repositoryComboBox = new RepositoryItemComboBox();
        csvDescriptionLabel = new LabelControl();
        csvCheck = new CheckEdit();
        popupMenu = new PopupMenu();
        jsonOptionsPanel = new PanelControl();
        jsonOptionsGroup = new GroupControl();
        jsonOptionCombo = new ComboBoxEdit();
        jsonOptionLabel = new LabelControl();
        jsonHeader = new RotatingMessagePanel();
        logPanel = new PanelControl();
        logOutput = new OutputEditorPanel();
        logLabel = new LabelControl();
        logHeader = new RotatingMessagePanel();
        csvOptionsPanel = new PanelControl();
        csvPreviewLabel = new LabelControl();
        csvPreviewTree = new TreeList();
        csvOptionsGroup = new GroupControl();
        csvExtraCombo = new ComboBoxEdit();
        csvExtraLabel = new LabelControl();
        csvFirstCombo = new ComboBoxEdit();
        csvFirstLabel = new LabelControl();
        csvThirdCombo = new ComboBoxEdit();
        csvSecondCombo = new ComboBoxEdit();
        csvSecondLabel = new LabelControl();
        csvHeaderCheck = new CheckEdit();
        csvSpinLabel = new LabelControl();
        csvSpin = new SpinEdit();
        csvThirdLabel = new LabelControl();
        csvHeader = new RotatingMessagePanel();
        importOptionsPanel = new PanelControl();
        importOptionsGroup = new GroupControl();
        importSecondCombo = new ComboBoxEdit();
        importSecondLabel = new LabelControl();
        tableNameLabel = new LabelControl();
        TableNameEdit = new TextEdit();
        importSecondCheck = new CheckEdit();
        importFirstCheck = new CheckEdit();
        importFirstCombo = new ComboBoxEdit();
        importFirstLabel = new LabelControl();
        importHeader = new RotatingMessagePanel();
        collectionPanel = new PanelControl();
        mappingTree = new TreeList();
        nameColumn = new TreeListColumn();
        nameEdit = new RepositoryItemTextEdit();
        typeColumn = new TreeListColumn();
        typeCombo = new RepositoryItemComboBox();
        includeColumn = new TreeListColumn();
        includeCheck = new RepositoryItemCheckEdit();
        collectionPreviewLabel = new LabelControl();
        collectionPreviewTree = new TreeList();
        previewColumn = new TreeListColumn();
        collectionHeader = new RotatingMessagePanel();
        collectionSeparator = new SeparatorLine();
        csvSeparator = new SeparatorLine();
        fileTypeSeparator = new SeparatorLine();
        logSeparator = new SeparatorLine();
        importSeparator = new SeparatorLine();
        jsonSeparator = new SeparatorLine();
        ((ISupportInitialize)fileTypePanel).BeginInit();
        fileTypePanel.SuspendLayout();
        ((ISupportInitialize)jsonCheck.Properties).BeginInit();
        ((ISupportInitialize)barManager).BeginInit();
        ((ISupportInitialize)toolbarImages).BeginInit();
        ((ISupportInitialize)repositoryCheckEdit).BeginInit();
        ((ISupportInitialize)repositoryComboBox).BeginInit();
        ((ISupportInitialize)csvCheck.Properties).BeginInit();
        ((ISupportInitialize)popupMenu).BeginInit();
        ((ISupportInitialize)jsonOptionsPanel).BeginInit();
        jsonOptionsPanel.SuspendLayout();
        ((ISupportInitialize)jsonOptionsGroup).BeginInit();
        jsonOptionsGroup.SuspendLayout();
        ((ISupportInitialize)jsonOptionCombo.Properties).BeginInit();
        ((ISupportInitialize)logPanel).BeginInit();
        logPanel.SuspendLayout();
        ((ISupportInitialize)csvOptionsPanel).BeginInit();
        csvOptionsPanel.SuspendLayout();
        ((ISupportInitialize)csvPreviewTree).BeginInit();
        ((ISupportInitialize)csvOptionsGroup).BeginInit();
        csvOptionsGroup.SuspendLayout();
        ((ISupportInitialize)csvExtraCombo.Properties).BeginInit();
        ((ISupportInitialize)csvFirstCombo.Properties).BeginInit();
        ((ISupportInitialize)csvThirdCombo.Properties).BeginInit();
        ((ISupportInitialize)csvSecondCombo.Properties).BeginInit();
        ((ISupportInitialize)csvHeaderCheck.Properties).BeginInit();
        ((ISupportInitialize)csvSpin.Properties).BeginInit();
        ((ISupportInitialize)importOptionsPanel).BeginInit();
        importOptionsPanel.SuspendLayout();
        ((ISupportInitialize)importOptionsGroup).BeginInit();
        importOptionsGroup.SuspendLayout();
        ((ISupportInitialize)importSecondCombo.Properties).BeginInit();
        ((ISupportInitialize)TableNameEdit.Properties).BeginInit();
        ((ISupportInitialize)importSecondCheck.Properties).BeginInit();
        ((ISupportInitialize)importFirstCheck.Properties).BeginInit();
        ((ISupportInitialize)importFirstCombo.Properties).BeginInit();
        ((ISupportInitialize)collectionPanel).BeginInit();
        collectionPanel.SuspendLayout();
        ((ISupportInitialize)mappingTree).BeginInit();
        ((ISupportInitialize)nameEdit).BeginInit();
        ((ISupportInitialize)typeCombo).BeginInit();
        ((ISupportInitialize)includeCheck).BeginInit();
        ((ISupportInitialize)collectionPreviewTree).BeginInit();
        SuspendLayout();
        // fileTypePanel
        fileTypePanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        fileTypePanel.Appearance.Options.UseFont = true;
        fileTypePanel.BorderStyle = BorderStyles.NoBorder;
        fileTypePanel.Controls.Add(fileTypeSeparator);
        fileTypePanel.Controls.Add(filePathBrowser);
        fileTypePanel.Controls.Add(filePathLabel);
        fileTypePanel.Controls.Add(fileTypeHeader);
        fileTypePanel.Controls.Add(jsonDescriptionLabel);
        fileTypePanel.Controls.Add(jsonCheck);
        fileTypePanel.Controls.Add(csvDescriptionLabel);
        fileTypePanel.Controls.Add(csvCheck);
        fileTypePanel.Dock = DockStyle.Fill;
        fileTypePanel.Location = new Point(0, 26);
        fileTypePanel.Name = StringLookup.GetString(-1399743023);
        fileTypePanel.Size = new Size(765, 464);
        fileTypePanel.TabIndex = 0;
        // filePathBrowser
        filePathBrowser.BackColor = SystemColors.ControlLightLight;
        filePathBrowser.SetPath(string.Empty);
        filePathBrowser.SetFilter(StringLookup.GetString(-1399742996));
        filePathBrowser.SetInitialDirectory(string.Empty);
        filePathBrowser.Location = new Point(101, 202);
        filePathBrowser.Margin = new Padding(4);
        filePathBrowser.Name = StringLookup.GetString(-1399659431);
        filePathBrowser.SetSaveMode(false);
        filePathBrowser.Size = new Size(397, 25);
        filePathBrowser.TabIndex = 37;
        // filePathLabel
        filePathLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        filePathLabel.Location = new Point(17, 205);
        filePathLabel.Margin = new Padding(4);
        filePathLabel.Name = StringLookup.GetString(-1399659120);
        filePathLabel.Size = new Size(56, 16);
        filePathLabel.TabIndex = 36;
        filePathLabel.Text = StringLookup.GetString(-1399659103);
        // fileTypeHeader
        fileTypeHeader.BackColor = SystemColors.ControlLightLight;
        fileTypeHeader.SetTitle(StringLookup.GetString(-1399743189));
        fileTypeHeader.SetTitleFont(new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold));
        fileTypeHeader.SetMessageText(StringLookup.GetString(-1399743155));
        fileTypeHeader.SetMessageFont(new Font(StringLookup.GetString(-1399672646), 10f));
        fileTypeHeader.Dock = DockStyle.Top;
        fileTypeHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        fileTypeHeader.Location = new Point(0, 0);
        fileTypeHeader.Margin = new Padding(5);
        fileTypeHeader.Name = StringLookup.GetString(-1399745893);
        fileTypeHeader.SetCurrentIndex(0);
        fileTypeHeader.Size = new Size(765, 68);
        fileTypeHeader.TabIndex = 34;
        // jsonDescriptionLabel
        jsonDescriptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonDescriptionLabel.Location = new Point(32, 156);
        jsonDescriptionLabel.Name = StringLookup.GetString(-1399745859);
        jsonDescriptionLabel.Size = new Size(376, 16);
        jsonDescriptionLabel.TabIndex = 33;
        jsonDescriptionLabel.Text = StringLookup.GetString(-1399745842);
        // jsonCheck
        jsonCheck.Location = new Point(15, 129);
        jsonCheck.MenuManager = barManager;
        jsonCheck.Name = StringLookup.GetString(-1399743655);
        jsonCheck.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold);
        jsonCheck.Properties.Appearance.Options.UseFont = true;
        jsonCheck.Properties.Caption = StringLookup.GetString(-1399746027);
        jsonCheck.Properties.CheckStyle = CheckStyles.Radio;
        jsonCheck.Properties.RadioGroupIndex = 1;
        jsonCheck.Size = new Size(289, 21);
        jsonCheck.TabIndex = 32;
        jsonCheck.TabStop = false;
        jsonCheck.CheckedChanged += new EventHandler(OnFormatCheckedChanged);
        // barManager
        barManager.AllowCustomization = false;
        barManager.AllowQuickCustomization = false;
        barManager.Bars.AddRange(new Bar[] { toolBar });
        barManager.DockControls.Add(barDockTop);
        barManager.DockControls.Add(barDockBottom);
        barManager.DockControls.Add(barDockLeft);
        barManager.DockControls.Add(barDockRight);
        barManager.Form = this;
        barManager.Images = toolbarImages;
        barManager.Items.AddRange(new BarItem[] { firstBarButton, secondBarButton, thirdBarButton, fourthBarButton });
        barManager.MaxItemId = 13;
        barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryCheckEdit, repositoryComboBox });
        // toolBar
        toolBar.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        toolBar.Appearance.Options.UseFont = true;
        toolBar.BarName = StringLookup.GetString(-1399664020);
        toolBar.CanDockStyle = BarCanDockStyle.Top;
        toolBar.DockCol = 0;
        toolBar.DockRow = 0;
        toolBar.DockStyle = BarDockStyle.Top;
        toolBar.FloatLocation = new Point(49, 167);
        toolBar.FloatSize = new Size(46, 24);
        toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(thirdBarButton, true), new LinkPersistInfo(fourthBarButton, true), new LinkPersistInfo(firstBarButton, true), new LinkPersistInfo(secondBarButton) });
        toolBar.OptionsBar.AllowQuickCustomization = false;
        toolBar.OptionsBar.DisableClose = true;
        toolBar.OptionsBar.DisableCustomization = true;
        toolBar.OptionsBar.DrawDragBorder = false;
        toolBar.OptionsBar.UseWholeRow = true;
        toolBar.Text = StringLookup.GetString(-1399664020);
        // thirdBarButton
        thirdBarButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        thirdBarButton.Appearance.Options.UseFont = true;
        thirdBarButton.Caption = StringLookup.GetString(-1399664014);
        thirdBarButton.Hint = StringLookup.GetString(-1399663739);
        thirdBarButton.Id = 11;
        thirdBarButton.ImageIndex = 2;
        thirdBarButton.Name = StringLookup.GetString(-1399663727);
        thirdBarButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // fourthBarButton
        fourthBarButton.Caption = StringLookup.GetString(-1399660529);
        fourthBarButton.Hint = StringLookup.GetString(-1399663706);
        fourthBarButton.Id = 12;
        fourthBarButton.ImageIndex = 3;
        fourthBarButton.Name = StringLookup.GetString(-1399663690);
        fourthBarButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // firstBarButton
        firstBarButton.Caption = StringLookup.GetString(-1399663685);
        firstBarButton.Hint = StringLookup.GetString(-1399663685);
        firstBarButton.Id = 7;
        firstBarButton.ImageIndex = 0;
        firstBarButton.ItemShortcut = new BarShortcut(Keys.F5);
        firstBarButton.Name = StringLookup.GetString(-1399663671);
        firstBarButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // secondBarButton
        secondBarButton.Caption = StringLookup.GetString(-1399671547);
        secondBarButton.Hint = StringLookup.GetString(-1399663655);
        secondBarButton.Id = 10;
        secondBarButton.ImageIndex = 1;
        secondBarButton.Name = StringLookup.GetString(-1399663626);
        secondBarButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        // barDockTop
        barDockTop.CausesValidation = false;
        barDockTop.Dock = DockStyle.Top;
        barDockTop.Location = new Point(0, 0);
        barDockTop.Size = new Size(765, 26);
        // barDockBottom
        barDockBottom.CausesValidation = false;
        barDockBottom.Dock = DockStyle.Bottom;
        barDockBottom.Location = new Point(0, 490);
        barDockBottom.Size = new Size(765, 0);
        // barDockLeft
        barDockLeft.CausesValidation = false;
        barDockLeft.Dock = DockStyle.Left;
        barDockLeft.Location = new Point(0, 26);
        barDockLeft.Size = new Size(0, 464);
        // barDockRight
        barDockRight.CausesValidation = false;
        barDockRight.Dock = DockStyle.Right;
        barDockRight.Location = new Point(765, 26);
        barDockRight.Size = new Size(0, 464);
        // toolbarImages
        toolbarImages.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        toolbarImages.Images.SetKeyName(0, StringLookup.GetString(-1399663843));
        toolbarImages.Images.SetKeyName(1, StringLookup.GetString(-1399660480));
        toolbarImages.Images.SetKeyName(2, StringLookup.GetString(-1399663825));
        toolbarImages.Images.SetKeyName(3, StringLookup.GetString(-1399663810));
        // repositoryCheckEdit
        repositoryCheckEdit.AutoHeight = false;
        repositoryCheckEdit.Name = StringLookup.GetString(-1399663795);
        // repositoryComboBox
        repositoryComboBox.AutoHeight = false;
        repositoryComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryComboBox.ImmediatePopup = true;
        repositoryComboBox.Name = StringLookup.GetString(-1399663764);
        repositoryComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
        // csvDescriptionLabel
        csvDescriptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvDescriptionLabel.Location = new Point(32, 107);
        csvDescriptionLabel.Name = StringLookup.GetString(-1399746011);
        csvDescriptionLabel.Size = new Size(362, 16);
        csvDescriptionLabel.TabIndex = 31;
        csvDescriptionLabel.Text = StringLookup.GetString(-1399745995);
        // csvCheck
        csvCheck.EditValue = true;
        csvCheck.Location = new Point(15, 80);
        csvCheck.MenuManager = barManager;
        csvCheck.Name = StringLookup.GetString(-1399745930);
        csvCheck.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold);
        csvCheck.Properties.Appearance.Options.UseFont = true;
        csvCheck.Properties.Caption = StringLookup.GetString(-1399745926);
        csvCheck.Properties.CheckStyle = CheckStyles.Radio;
        csvCheck.Properties.RadioGroupIndex = 1;
        csvCheck.Size = new Size(289, 21);
        csvCheck.TabIndex = 30;
        csvCheck.CheckedChanged += new EventHandler(OnFormatCheckedChanged);
        // popupMenu
        popupMenu.Manager = barManager;
        popupMenu.Name = StringLookup.GetString(-1399664391);
        // jsonOptionsPanel
        jsonOptionsPanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonOptionsPanel.Appearance.Options.UseFont = true;
        jsonOptionsPanel.BorderStyle = BorderStyles.NoBorder;
        jsonOptionsPanel.Controls.Add(jsonSeparator);
        jsonOptionsPanel.Controls.Add(jsonOptionsGroup);
        jsonOptionsPanel.Controls.Add(jsonHeader);
        jsonOptionsPanel.Dock = DockStyle.Fill;
        jsonOptionsPanel.Location = new Point(0, 26);
        jsonOptionsPanel.Name = StringLookup.GetString(-1399745655);
        jsonOptionsPanel.Size = new Size(765, 464);
        jsonOptionsPanel.TabIndex = 5;
        // jsonOptionsGroup
        jsonOptionsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        jsonOptionsGroup.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonOptionsGroup.Appearance.Options.UseFont = true;
        jsonOptionsGroup.AppearanceCaption.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonOptionsGroup.AppearanceCaption.Options.UseFont = true;
        jsonOptionsGroup.Controls.Add(jsonOptionCombo);
        jsonOptionsGroup.Controls.Add(jsonOptionLabel);
        jsonOptionsGroup.Location = new Point(12, 74);
        jsonOptionsGroup.Name = StringLookup.GetString(-1399745627);
        jsonOptionsGroup.Size = new Size(741, 62);
        jsonOptionsGroup.TabIndex = 36;
        jsonOptionsGroup.Text = StringLookup.GetString(-1399655124);
        // jsonOptionCombo
        jsonOptionCombo.Location = new Point(120, 25);
        jsonOptionCombo.Name = StringLookup.GetString(-1399745615);
        jsonOptionCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonOptionCombo.Properties.Appearance.Options.UseFont = true;
        jsonOptionCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonOptionCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        jsonOptionCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        jsonOptionCombo.Properties.DropDownRows = 15;
        jsonOptionCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        jsonOptionCombo.Size = new Size(267, 25);
        jsonOptionCombo.TabIndex = 8;
        // jsonOptionLabel
        jsonOptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonOptionLabel.Location = new Point(12, 29);
        jsonOptionLabel.Name = StringLookup.GetString(-1399745590);
        jsonOptionLabel.Size = new Size(75, 16);
        jsonOptionLabel.TabIndex = 7;
        jsonOptionLabel.Text = StringLookup.GetString(-1399662022);
        // jsonHeader
        jsonHeader.BackColor = SystemColors.ControlLightLight;
        jsonHeader.SetTitle(StringLookup.GetString(-1399745565));
        jsonHeader.SetTitleFont(new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold));
        jsonHeader.SetMessageText(StringLookup.GetString(-1399745786));
        jsonHeader.SetMessageFont(new Font(StringLookup.GetString(-1399672646), 10f));
        jsonHeader.Dock = DockStyle.Top;
        jsonHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        jsonHeader.Location = new Point(0, 0);
        jsonHeader.Margin = new Padding(5);
        jsonHeader.Name = StringLookup.GetString(-1399745767);
        jsonHeader.SetCurrentIndex(0);
        jsonHeader.Size = new Size(765, 68);
        jsonHeader.TabIndex = 35;
        // logPanel
        logPanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        logPanel.Appearance.Options.UseFont = true;
        logPanel.BorderStyle = BorderStyles.NoBorder;
        logPanel.ContentImageAlignment = ContentAlignment.BottomCenter;
        logPanel.Controls.Add(logSeparator);
        logPanel.Controls.Add(logOutput);
        logPanel.Controls.Add(logLabel);
        logPanel.Controls.Add(logHeader);
        logPanel.Dock = DockStyle.Fill;
        logPanel.Location = new Point(0, 26);
        logPanel.Name = StringLookup.GetString(-1399664304);
        logPanel.Size = new Size(765, 464);
        logPanel.TabIndex = 7;
        // logOutput
        logOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        logOutput.BackColor = SystemColors.ControlLightLight;
        logOutput.Font = new Font(StringLookup.GetString(-1399670926), 10f);
        logOutput.Location = new Point(12, 97);
        logOutput.Margin = new Padding(4);
        logOutput.Name = StringLookup.GetString(-1399662614);
        logOutput.SetReadOnly(true);
        logOutput.Size = new Size(739, 354);
        logOutput.TabIndex = 38;
        // logLabel
        logLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        logLabel.Location = new Point(12, 74);
        logLabel.Name = StringLookup.GetString(-1399662597);
        logLabel.Size = new Size(59, 16);
        logLabel.TabIndex = 37;
        logLabel.Text = StringLookup.GetString(-1399745730);
        // logHeader
        logHeader.BackColor = SystemColors.ControlLightLight;
        logHeader.SetTitle(StringLookup.GetString(-1399662823));
        logHeader.SetTitleFont(new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold));
        logHeader.SetMessageText(StringLookup.GetString(-1399662785));
        logHeader.SetMessageFont(new Font(StringLookup.GetString(-1399672646), 10f));
        logHeader.Dock = DockStyle.Top;
        logHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        logHeader.Location = new Point(0, 0);
        logHeader.Margin = new Padding(5);
        logHeader.Name = StringLookup.GetString(-1399745713);
        logHeader.SetCurrentIndex(0);
        logHeader.Size = new Size(765, 68);
        logHeader.TabIndex = 36;
        // csvOptionsPanel
        csvOptionsPanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvOptionsPanel.Appearance.Options.UseFont = true;
        csvOptionsPanel.BorderStyle = BorderStyles.NoBorder;
        csvOptionsPanel.Controls.Add(csvSeparator);
        csvOptionsPanel.Controls.Add(csvPreviewLabel);
        csvOptionsPanel.Controls.Add(csvPreviewTree);
        csvOptionsPanel.Controls.Add(csvOptionsGroup);
        csvOptionsPanel.Controls.Add(csvHeader);
        csvOptionsPanel.Dock = DockStyle.Fill;
        csvOptionsPanel.Location = new Point(0, 26);
        csvOptionsPanel.Name = StringLookup.GetString(-1399745692);
        csvOptionsPanel.Size = new Size(765, 464);
        csvOptionsPanel.TabIndex = 17;
        // csvPreviewLabel
        csvPreviewLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvPreviewLabel.Location = new Point(15, 242);
        csvPreviewLabel.Name = StringLookup.GetString(-1399745677);
        csvPreviewLabel.Size = new Size(163, 16);
        csvPreviewLabel.TabIndex = 4;
        csvPreviewLabel.Text = StringLookup.GetString(-1399746422);
        // csvPreviewTree
        csvPreviewTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        csvPreviewTree.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvPreviewTree.Appearance.HeaderPanel.Options.UseFont = true;
        csvPreviewTree.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvPreviewTree.Appearance.Row.Options.UseFont = true;
        csvPreviewTree.Location = new Point(12, 264);
        csvPreviewTree.Name = StringLookup.GetString(-1399746377);
        csvPreviewTree.OptionsBehavior.Editable = false;
        csvPreviewTree.OptionsMenu.EnableColumnMenu = false;
        csvPreviewTree.OptionsMenu.EnableFooterMenu = false;
        csvPreviewTree.OptionsView.AutoWidth = false;
        csvPreviewTree.OptionsView.ShowRoot = false;
        csvPreviewTree.Size = new Size(740, 189);
        csvPreviewTree.TabIndex = 0;
        // csvOptionsGroup
        csvOptionsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        csvOptionsGroup.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvOptionsGroup.Appearance.Options.UseFont = true;
        csvOptionsGroup.AppearanceCaption.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvOptionsGroup.AppearanceCaption.Options.UseFont = true;
        csvOptionsGroup.Controls.Add(csvExtraCombo);
        csvOptionsGroup.Controls.Add(csvExtraLabel);
        csvOptionsGroup.Controls.Add(csvFirstCombo);
        csvOptionsGroup.Controls.Add(csvFirstLabel);
        csvOptionsGroup.Controls.Add(csvThirdCombo);
        csvOptionsGroup.Controls.Add(csvSecondCombo);
        csvOptionsGroup.Controls.Add(csvSecondLabel);
        csvOptionsGroup.Controls.Add(csvHeaderCheck);
        csvOptionsGroup.Controls.Add(csvSpinLabel);
        csvOptionsGroup.Controls.Add(csvSpin);
        csvOptionsGroup.Controls.Add(csvThirdLabel);
        csvOptionsGroup.Location = new Point(12, 74);
        csvOptionsGroup.Name = StringLookup.GetString(-1399746354);
        csvOptionsGroup.Size = new Size(741, 155);
        csvOptionsGroup.TabIndex = 0;
        csvOptionsGroup.Text = StringLookup.GetString(-1399655124);
        // csvExtraCombo
        csvExtraCombo.Location = new Point(543, 25);
        csvExtraCombo.Name = StringLookup.GetString(-1399746330);
        csvExtraCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvExtraCombo.Properties.Appearance.Options.UseFont = true;
        csvExtraCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvExtraCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        csvExtraCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        csvExtraCombo.Properties.DropDownRows = 15;
        csvExtraCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        csvExtraCombo.Size = new Size(146, 25);
        csvExtraCombo.TabIndex = 10;
        // csvExtraLabel
        csvExtraLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvExtraLabel.Location = new Point(435, 30);
        csvExtraLabel.Name = StringLookup.GetString(-1399746318);
        csvExtraLabel.Size = new Size(75, 16);
        csvExtraLabel.TabIndex = 9;
        csvExtraLabel.Text = StringLookup.GetString(-1399746546);
        // csvFirstCombo
        csvFirstCombo.Location = new Point(120, 25);
        csvFirstCombo.Name = StringLookup.GetString(-1399746535);
        csvFirstCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvFirstCombo.Properties.Appearance.Options.UseFont = true;
        csvFirstCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvFirstCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        csvFirstCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        csvFirstCombo.Properties.DropDownRows = 15;
        csvFirstCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        csvFirstCombo.Size = new Size(146, 25);
        csvFirstCombo.TabIndex = 1;
        // csvFirstLabel
        csvFirstLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvFirstLabel.Location = new Point(12, 30);
        csvFirstLabel.Name = StringLookup.GetString(-1399746509);
        csvFirstLabel.Size = new Size(87, 16);
        csvFirstLabel.TabIndex = 0;
        csvFirstLabel.Text = StringLookup.GetString(-1399662215);
        // csvThirdCombo
        csvThirdCombo.Location = new Point(120, 56);
        csvThirdCombo.Name = StringLookup.GetString(-1399746485);
        csvThirdCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvThirdCombo.Properties.Appearance.Options.UseFont = true;
        csvThirdCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvThirdCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        csvThirdCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        csvThirdCombo.Properties.DropDownRows = 15;
        csvThirdCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        csvThirdCombo.Size = new Size(70, 25);
        csvThirdCombo.TabIndex = 3;
        // csvSecondCombo
        csvSecondCombo.Location = new Point(120, 118);
        csvSecondCombo.Name = StringLookup.GetString(-1399746464);
        csvSecondCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvSecondCombo.Properties.Appearance.Options.UseFont = true;
        csvSecondCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvSecondCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        csvSecondCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        csvSecondCombo.Properties.DropDownRows = 15;
        csvSecondCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        csvSecondCombo.Size = new Size(267, 25);
        csvSecondCombo.TabIndex = 8;
        // csvSecondLabel
        csvSecondLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvSecondLabel.Location = new Point(12, 122);
        csvSecondLabel.Name = StringLookup.GetString(-1399662110);
        csvSecondLabel.Size = new Size(75, 16);
        csvSecondLabel.TabIndex = 7;
        csvSecondLabel.Text = StringLookup.GetString(-1399662022);
        // csvHeaderCheck
        csvHeaderCheck.Location = new Point(207, 88);
        csvHeaderCheck.MenuManager = barManager;
        csvHeaderCheck.Name = StringLookup.GetString(-1399746440);
        csvHeaderCheck.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvHeaderCheck.Properties.Appearance.Options.UseFont = true;
        csvHeaderCheck.Properties.Caption = StringLookup.GetString(-1399746150);
        csvHeaderCheck.Size = new Size(202, 21);
        csvHeaderCheck.TabIndex = 6;
        // csvSpinLabel
        csvSpinLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvSpinLabel.Location = new Point(12, 91);
        csvSpinLabel.Name = StringLookup.GetString(-1399746112);
        csvSpinLabel.Size = new Size(80, 16);
        csvSpinLabel.TabIndex = 4;
        csvSpinLabel.Text = StringLookup.GetString(-1399746083);
        // csvSpin
        csvSpin.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        csvSpin.Location = new Point(120, 87);
        csvSpin.MenuManager = barManager;
        csvSpin.Name = StringLookup.GetString(-1399746060);
        csvSpin.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvSpin.Properties.Appearance.Options.UseFont = true;
        csvSpin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        csvSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        csvSpin.Properties.MaxValue = new decimal(new int[] { 10000, 0, 0, 0 });
        csvSpin.Size = new Size(70, 25);
        csvSpin.TabIndex = 5;
        // csvThirdLabel
        csvThirdLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvThirdLabel.Location = new Point(12, 60);
        csvThirdLabel.Name = StringLookup.GetString(-1399746303);
        csvThirdLabel.Size = new Size(70, 16);
        csvThirdLabel.TabIndex = 2;
        csvThirdLabel.Text = StringLookup.GetString(-1399746286);
        // csvHeader
        csvHeader.BackColor = SystemColors.ControlLightLight;
        csvHeader.SetTitle(StringLookup.GetString(-1399746259));
        csvHeader.SetTitleFont(new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold));
        csvHeader.SetMessageText(StringLookup.GetString(-1399746233));
        csvHeader.SetMessageFont(new Font(StringLookup.GetString(-1399672646), 10f));
        csvHeader.Dock = DockStyle.Top;
        csvHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        csvHeader.Location = new Point(0, 0);
        csvHeader.Margin = new Padding(5);
        csvHeader.Name = StringLookup.GetString(-1399746202);
        csvHeader.SetCurrentIndex(0);
        csvHeader.Size = new Size(765, 68);
        csvHeader.TabIndex = 35;
        // importOptionsPanel
        importOptionsPanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importOptionsPanel.Appearance.Options.UseFont = true;
        importOptionsPanel.BorderStyle = BorderStyles.NoBorder;
        importOptionsPanel.Controls.Add(importSeparator);
        importOptionsPanel.Controls.Add(importOptionsGroup);
        importOptionsPanel.Controls.Add(importHeader);
        importOptionsPanel.Dock = DockStyle.Fill;
        importOptionsPanel.Location = new Point(0, 26);
        importOptionsPanel.Name = StringLookup.GetString(-1399746182);
        importOptionsPanel.Size = new Size(765, 464);
        importOptionsPanel.TabIndex = 22;
        // importOptionsGroup
        importOptionsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        importOptionsGroup.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importOptionsGroup.Appearance.Options.UseFont = true;
        importOptionsGroup.AppearanceCaption.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importOptionsGroup.AppearanceCaption.Options.UseFont = true;
        importOptionsGroup.Controls.Add(importSecondCombo);
        importOptionsGroup.Controls.Add(importSecondLabel);
        importOptionsGroup.Controls.Add(tableNameLabel);
        importOptionsGroup.Controls.Add(TableNameEdit);
        importOptionsGroup.Controls.Add(importSecondCheck);
        importOptionsGroup.Controls.Add(importFirstCheck);
        importOptionsGroup.Controls.Add(importFirstCombo);
        importOptionsGroup.Controls.Add(importFirstLabel);
        importOptionsGroup.Location = new Point(12, 75);
        importOptionsGroup.Name = StringLookup.GetString(-1399739954);
        importOptionsGroup.Size = new Size(740, 187);
        importOptionsGroup.TabIndex = 37;
        importOptionsGroup.Text = StringLookup.GetString(-1399655124);
        // importSecondCombo
        importSecondCombo.Location = new Point(148, 148);
        importSecondCombo.Name = StringLookup.GetString(-1399744880);
        importSecondCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importSecondCombo.Properties.Appearance.Options.UseFont = true;
        importSecondCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importSecondCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        importSecondCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        importSecondCombo.Properties.DropDownRows = 15;
        importSecondCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        importSecondCombo.Size = new Size(261, 25);
        importSecondCombo.TabIndex = 4;
        // importSecondLabel
        importSecondLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importSecondLabel.Location = new Point(30, 152);
        importSecondLabel.Name = StringLookup.GetString(-1399744861);
        importSecondLabel.Size = new Size(79, 16);
        importSecondLabel.TabIndex = 31;
        importSecondLabel.Text = StringLookup.GetString(-1399744834);
        // tableNameLabel
        tableNameLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        tableNameLabel.AutoSizeMode = LabelAutoSizeMode.None;
        tableNameLabel.Location = new Point(30, 57);
        tableNameLabel.Name = StringLookup.GetString(-1399744824);
        tableNameLabel.Size = new Size(112, 20);
        tableNameLabel.TabIndex = 28;
        tableNameLabel.Text = StringLookup.GetString(-1399736502);
        // TableNameEdit
        TableNameEdit.Location = new Point(148, 56);
        TableNameEdit.Name = StringLookup.GetString(-1399744798);
        TableNameEdit.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        TableNameEdit.Properties.Appearance.Options.UseFont = true;
        TableNameEdit.Size = new Size(333, 25);
        TableNameEdit.TabIndex = 1;
        // importSecondCheck
        importSecondCheck.Location = new Point(6, 90);
        importSecondCheck.MenuManager = barManager;
        importSecondCheck.Name = StringLookup.GetString(-1399745020);
        importSecondCheck.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importSecondCheck.Properties.Appearance.Options.UseFont = true;
        importSecondCheck.Properties.Caption = StringLookup.GetString(-1399744997);
        importSecondCheck.Properties.CheckStyle = CheckStyles.Radio;
        importSecondCheck.Properties.RadioGroupIndex = 1;
        importSecondCheck.Size = new Size(306, 21);
        importSecondCheck.TabIndex = 2;
        importSecondCheck.TabStop = false;
        // importFirstCheck
        importFirstCheck.EditValue = true;
        importFirstCheck.Location = new Point(10, 32);
        importFirstCheck.MenuManager = barManager;
        importFirstCheck.Name = StringLookup.GetString(-1399744956);
        importFirstCheck.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importFirstCheck.Properties.Appearance.Options.UseFont = true;
        importFirstCheck.Properties.Caption = StringLookup.GetString(-1399744930);
        importFirstCheck.Properties.CheckStyle = CheckStyles.Radio;
        importFirstCheck.Properties.RadioGroupIndex = 1;
        importFirstCheck.Size = new Size(306, 21);
        importFirstCheck.TabIndex = 0;
        // importFirstCombo
        importFirstCombo.Location = new Point(148, 117);
        importFirstCombo.Name = StringLookup.GetString(-1399744897);
        importFirstCombo.Properties.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importFirstCombo.Properties.Appearance.Options.UseFont = true;
        importFirstCombo.Properties.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importFirstCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        importFirstCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        importFirstCombo.Properties.DropDownRows = 15;
        importFirstCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        importFirstCombo.Size = new Size(333, 25);
        importFirstCombo.TabIndex = 3;
        // importFirstLabel
        importFirstLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importFirstLabel.Location = new Point(30, 121);
        importFirstLabel.Name = StringLookup.GetString(-1399744610);
        importFirstLabel.Size = new Size(91, 16);
        importFirstLabel.TabIndex = 0;
        importFirstLabel.Text = StringLookup.GetString(-1399736502);
        // importHeader
        importHeader.BackColor = SystemColors.ControlLightLight;
        importHeader.SetTitle(StringLookup.GetString(-1399744579));
        importHeader.SetTitleFont(new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold));
        importHeader.SetMessageText(StringLookup.GetString(-1399744558));
        importHeader.SetMessageFont(new Font(StringLookup.GetString(-1399672646), 10f));
        importHeader.Dock = DockStyle.Top;
        importHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        importHeader.Location = new Point(0, 0);
        importHeader.Margin = new Padding(5);
        importHeader.Name = StringLookup.GetString(-1399744732);
        importHeader.SetCurrentIndex(0);
        importHeader.Size = new Size(765, 68);
        importHeader.TabIndex = 36;
        // collectionPanel
        collectionPanel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        collectionPanel.Appearance.Options.UseFont = true;
        collectionPanel.BorderStyle = BorderStyles.NoBorder;
        collectionPanel.Controls.Add(collectionSeparator);
        collectionPanel.Controls.Add(mappingTree);
        collectionPanel.Controls.Add(collectionPreviewLabel);
        collectionPanel.Controls.Add(collectionPreviewTree);
        collectionPanel.Controls.Add(collectionHeader);
        collectionPanel.Dock = DockStyle.Fill;
        collectionPanel.Location = new Point(0, 26);
        collectionPanel.Name = StringLookup.GetString(-1399744709);
        collectionPanel.Size = new Size(765, 464);
        collectionPanel.TabIndex = 27;
        // mappingTree
        mappingTree.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        mappingTree.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        mappingTree.Appearance.HeaderPanel.Options.UseFont = true;
        mappingTree.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        mappingTree.Appearance.Row.Options.UseFont = true;
        mappingTree.Columns.AddRange(new TreeListColumn[] { nameColumn, typeColumn, includeColumn });
        mappingTree.Location = new Point(12, 82);
        mappingTree.Name = StringLookup.GetString(-1399744680);
        mappingTree.OptionsBehavior.AllowIndeterminateCheckState = true;
        mappingTree.OptionsMenu.EnableColumnMenu = false;
        mappingTree.OptionsMenu.EnableFooterMenu = false;
        mappingTree.OptionsView.ShowRoot = false;
        mappingTree.RepositoryItems.AddRange(new RepositoryItem[] { nameEdit, includeCheck, typeCombo });
        mappingTree.Size = new Size(740, 147);
        mappingTree.TabIndex = 36;
        mappingTree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(OnMappingFocusedNodeChanged);
        mappingTree.CellValueChanged += new CellValueChangedEventHandler(OnMappingCellValueChanged);
        // nameColumn
        nameColumn.AppearanceCell.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        nameColumn.AppearanceCell.Options.UseFont = true;
        nameColumn.Caption = StringLookup.GetString(-1399744653);
        nameColumn.ColumnEdit = nameEdit;
        nameColumn.FieldName = StringLookup.GetString(-1399716211);
        nameColumn.Name = StringLookup.GetString(-1399745396);
        nameColumn.OptionsColumn.AllowMove = false;
        nameColumn.OptionsColumn.AllowSort = false;
        nameColumn.UnboundType = UnboundColumnType.String;
        nameColumn.Visible = true;
        nameColumn.VisibleIndex = 0;
        nameColumn.Width = 172;
        // nameEdit
        nameEdit.AutoHeight = false;
        nameEdit.Name = StringLookup.GetString(-1399599767);
        // typeColumn
        typeColumn.AppearanceCell.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        typeColumn.AppearanceCell.Options.UseFont = true;
        typeColumn.Caption = StringLookup.GetString(-1399745382);
        typeColumn.ColumnEdit = typeCombo;
        typeColumn.FieldName = StringLookup.GetString(-1399745366);
        typeColumn.Name = StringLookup.GetString(-1399745351);
        typeColumn.OptionsColumn.AllowMove = false;
        typeColumn.OptionsColumn.AllowSort = false;
        typeColumn.UnboundType = UnboundColumnType.String;
        typeColumn.Visible = true;
        typeColumn.VisibleIndex = 1;
        typeColumn.Width = 160;
        // typeCombo
        typeCombo.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        typeCombo.Appearance.Options.UseFont = true;
        typeCombo.AppearanceDropDown.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        typeCombo.AppearanceDropDown.Options.UseFont = true;
        typeCombo.AutoHeight = false;
        typeCombo.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        typeCombo.DropDownRows = 15;
        typeCombo.Name = StringLookup.GetString(-1399745321);
        typeCombo.ShowDropDown = ShowDropDown.DoubleClick;
        typeCombo.TextEditStyle = TextEditStyles.DisableTextEditor;
        typeCombo.EditValueChanged += new EventHandler(OnRepositoryEditValueChanged);
        // includeColumn
        includeColumn.Caption = StringLookup.GetString(-1399745284);
        includeColumn.ColumnEdit = includeCheck;
        includeColumn.FieldName = StringLookup.GetString(-1399745284);
        includeColumn.Name = StringLookup.GetString(-1399745535);
        includeColumn.OptionsColumn.AllowMove = false;
        includeColumn.OptionsColumn.AllowSort = false;
        includeColumn.UnboundType = UnboundColumnType.Boolean;
        includeColumn.Visible = true;
        includeColumn.VisibleIndex = 2;
        includeColumn.Width = 50;
        // includeCheck
        includeCheck.AutoHeight = false;
        includeCheck.Name = StringLookup.GetString(-1399745511);
        includeCheck.EditValueChanged += new EventHandler(OnRepositoryEditValueChanged);
        // collectionPreviewLabel
        collectionPreviewLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        collectionPreviewLabel.Location = new Point(15, 242);
        collectionPreviewLabel.Name = StringLookup.GetString(-1399745480);
        collectionPreviewLabel.Size = new Size(163, 16);
        collectionPreviewLabel.TabIndex = 4;
        collectionPreviewLabel.Text = StringLookup.GetString(-1399746422);
        // collectionPreviewTree
        collectionPreviewTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        collectionPreviewTree.Appearance.HeaderPanel.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        collectionPreviewTree.Appearance.HeaderPanel.Options.UseFont = true;
        collectionPreviewTree.Appearance.Row.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        collectionPreviewTree.Appearance.Row.Options.UseFont = true;
        collectionPreviewTree.Columns.AddRange(new TreeListColumn[] { previewColumn });
        collectionPreviewTree.Location = new Point(12, 264);
        collectionPreviewTree.Name = StringLookup.GetString(-1399745447);
        collectionPreviewTree.OptionsBehavior.Editable = false;
        collectionPreviewTree.OptionsMenu.EnableColumnMenu = false;
        collectionPreviewTree.OptionsMenu.EnableFooterMenu = false;
        collectionPreviewTree.OptionsView.AutoWidth = false;
        collectionPreviewTree.OptionsView.ShowRoot = false;
        collectionPreviewTree.Size = new Size(740, 189);
        collectionPreviewTree.TabIndex = 0;
        collectionPreviewTree.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(OnPreviewCustomDrawNodeCell);
        // previewColumn
        previewColumn.Caption = StringLookup.GetString(-1399660442);
        previewColumn.FieldName = StringLookup.GetString(-1399660442);
        previewColumn.Name = StringLookup.GetString(-1399745410);
        previewColumn.Visible = true;
        previewColumn.VisibleIndex = 0;
        previewColumn.Width = 113;
        // collectionHeader
        collectionHeader.BackColor = SystemColors.ControlLightLight;
        collectionHeader.SetTitle(StringLookup.GetString(-1399745132));
        collectionHeader.SetTitleFont(new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold));
        collectionHeader.SetMessageText(StringLookup.GetString(-1399745091));
        collectionHeader.SetMessageFont(new Font(StringLookup.GetString(-1399672646), 10f));
        collectionHeader.Dock = DockStyle.Top;
        collectionHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f);
        collectionHeader.Location = new Point(0, 0);
        collectionHeader.Margin = new Padding(5);
        collectionHeader.Name = StringLookup.GetString(-1399745050);
        collectionHeader.SetCurrentIndex(0);
        collectionHeader.Size = new Size(765, 68);
        collectionHeader.TabIndex = 35;
        // collectionSeparator
        collectionSeparator.BackColor = SystemColors.Control;
        collectionSeparator.Dock = DockStyle.Top;
        collectionSeparator.SetLineColor(SystemColors.ScrollBar);
        collectionSeparator.Location = new Point(0, 68);
        collectionSeparator.Margin = new Padding(4, 4, 4, 4);
        collectionSeparator.Name = StringLookup.GetString(-1399672767);
        collectionSeparator.Size = new Size(765, 2);
        collectionSeparator.TabIndex = 37;
        // csvSeparator
        csvSeparator.BackColor = SystemColors.Control;
        csvSeparator.Dock = DockStyle.Top;
        csvSeparator.SetLineColor(SystemColors.ScrollBar);
        csvSeparator.Location = new Point(0, 68);
        csvSeparator.Margin = new Padding(4, 4, 4, 4);
        csvSeparator.Name = StringLookup.GetString(-1399664608);
        csvSeparator.Size = new Size(765, 2);
        csvSeparator.TabIndex = 36;
        // fileTypeSeparator
        fileTypeSeparator.BackColor = SystemColors.Control;
        fileTypeSeparator.Dock = DockStyle.Top;
        fileTypeSeparator.SetLineColor(SystemColors.ScrollBar);
        fileTypeSeparator.Location = new Point(0, 68);
        fileTypeSeparator.Margin = new Padding(4, 4, 4, 4);
        fileTypeSeparator.Name = StringLookup.GetString(-1399663998);
        fileTypeSeparator.Size = new Size(765, 2);
        fileTypeSeparator.TabIndex = 38;
        // logSeparator
        logSeparator.BackColor = SystemColors.Control;
        logSeparator.Dock = DockStyle.Top;
        logSeparator.SetLineColor(SystemColors.ScrollBar);
        logSeparator.Location = new Point(0, 68);
        logSeparator.Margin = new Padding(4, 4, 4, 4);
        logSeparator.Name = StringLookup.GetString(-1399664284);
        logSeparator.Size = new Size(765, 2);
        logSeparator.TabIndex = 39;
        // importSeparator
        importSeparator.BackColor = SystemColors.Control;
        importSeparator.Dock = DockStyle.Top;
        importSeparator.SetLineColor(SystemColors.ScrollBar);
        importSeparator.Location = new Point(0, 68);
        importSeparator.Margin = new Padding(4, 4, 4, 4);
        importSeparator.Name = StringLookup.GetString(-1399663286);
        importSeparator.Size = new Size(765, 2);
        importSeparator.TabIndex = 38;
        // jsonSeparator
        jsonSeparator.BackColor = SystemColors.Control;
        jsonSeparator.Dock = DockStyle.Top;
        jsonSeparator.SetLineColor(SystemColors.ScrollBar);
        jsonSeparator.Location = new Point(0, 68);
        jsonSeparator.Margin = new Padding(4, 4, 4, 4);
        jsonSeparator.Name = StringLookup.GetString(-1399664177);
        jsonSeparator.Size = new Size(765, 2);
        jsonSeparator.TabIndex = 37;
        // ImportSettingsPage
        Controls.Add(jsonOptionsPanel);
        Controls.Add(importOptionsPanel);
        Controls.Add(collectionPanel);
        Controls.Add(csvOptionsPanel);
        Controls.Add(logPanel);
        Controls.Add(fileTypePanel);
        Controls.Add(barDockLeft);
        Controls.Add(barDockRight);
        Controls.Add(barDockBottom);
        Controls.Add(barDockTop);
        Font = new Font(StringLookup.GetString(-1399670926), 10f);
        Name = StringLookup.GetString(-1399745029);
        Size = new Size(765, 490);
        ((ISupportInitialize)fileTypePanel).EndInit();
        fileTypePanel.ResumeLayout(false);
        fileTypePanel.PerformLayout();
        ((ISupportInitialize)jsonCheck.Properties).EndInit();
        ((ISupportInitialize)barManager).EndInit();
        ((ISupportInitialize)toolbarImages).EndInit();
        ((ISupportInitialize)repositoryCheckEdit).EndInit();
        ((ISupportInitialize)repositoryComboBox).EndInit();
        ((ISupportInitialize)csvCheck.Properties).EndInit();
        ((ISupportInitialize)popupMenu).EndInit();
        ((ISupportInitialize)jsonOptionsPanel).EndInit();
        jsonOptionsPanel.ResumeLayout(false);
        ((ISupportInitialize)jsonOptionsGroup).EndInit();
        jsonOptionsGroup.ResumeLayout(false);
        jsonOptionsGroup.PerformLayout();
        ((ISupportInitialize)jsonOptionCombo.Properties).EndInit();
        ((ISupportInitialize)logPanel).EndInit();
        logPanel.ResumeLayout(false);
        logPanel.PerformLayout();
        ((ISupportInitialize)csvOptionsPanel).EndInit();
        csvOptionsPanel.ResumeLayout(false);
        csvOptionsPanel.PerformLayout();
        ((ISupportInitialize)csvPreviewTree).EndInit();
        ((ISupportInitialize)csvOptionsGroup).EndInit();
        csvOptionsGroup.ResumeLayout(false);
        csvOptionsGroup.PerformLayout();
        ((ISupportInitialize)csvExtraCombo.Properties).EndInit();
        ((ISupportInitialize)csvFirstCombo.Properties).EndInit();
        ((ISupportInitialize)csvThirdCombo.Properties).EndInit();
        ((ISupportInitialize)csvSecondCombo.Properties).EndInit();
        ((ISupportInitialize)csvHeaderCheck.Properties).EndInit();
        ((ISupportInitialize)csvSpin.Properties).EndInit();
        ((ISupportInitialize)importOptionsPanel).EndInit();
        importOptionsPanel.ResumeLayout(false);
        ((ISupportInitialize)importOptionsGroup).EndInit();
        importOptionsGroup.ResumeLayout(false);
        importOptionsGroup.PerformLayout();
        ((ISupportInitialize)importSecondCombo.Properties).EndInit();
        ((ISupportInitialize)TableNameEdit.Properties).EndInit();
        ((ISupportInitialize)importSecondCheck.Properties).EndInit();
        ((ISupportInitialize)importFirstCheck.Properties).EndInit();
        ((ISupportInitialize)importFirstCombo.Properties).EndInit();
        ((ISupportInitialize)collectionPanel).EndInit();
        collectionPanel.ResumeLayout(false);
        collectionPanel.PerformLayout();
        ((ISupportInitialize)mappingTree).EndInit();
        ((ISupportInitialize)nameEdit).EndInit();
        ((ISupportInitialize)typeCombo).EndInit();
        ((ISupportInitialize)includeCheck).EndInit();
        ((ISupportInitialize)collectionPreviewTree).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Tag stored on each mapping row: the RoleKey as last loaded into that row and its position in
    /// the item list, which is also the matching preview column index.
    /// </summary>
    internal sealed class RowTag
    {
        private readonly RoleKey mapping;
        private readonly int index;

        internal RowTag(RoleKey mapping, int index)
        {
            this.mapping = mapping;
            this.index = index;
        }

        internal RoleKey GetMapping()
        {
            return mapping;
        }

        internal int GetIndex()
        {
            return index;
        }
    }
}
