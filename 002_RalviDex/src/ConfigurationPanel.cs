/*
 * A DevExpress user control that stacks seven full-size pages (general, parameters, database,
 * selection, mapping, options, progress) and shows one at a time. AddEntry brings a page to the
 * front and records it, and HelpTopicId uses that record to pick a help topic. The DialogContext
 * constructor wraps toolbar buttons, check boxes and spin editors in adapters that the getters
 * hand out. RemoveNames builds the progress rows and a name-to-row dictionary, and AddItems then
 * looks up rows by name to update status and counts while writing lines to the output editor, so
 * RemoveNames must run first. Callers subscribe through the Add/Remove handler pairs to hear about
 * dual-list moves and mapping edits, and updateDepth silences the list callbacks while AddNames
 * refills the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Every page panel is docked Fill in the same spot, so the page that was brought to the front last
/// is the only one visible.
/// </summary>
internal sealed class ConfigurationPanel : ManagedUserControl, IPageCatalogWriter, IWidget
{
    /// <summary>
    /// The adapter fields are set only by the DialogContext constructor; with the parameterless
    /// constructor they stay null, and the getters return null.
    /// </summary>
    private IColumnView firstIndex;
    private IColumnView secondIndex;
    private IColumnView thirdIndex;
    private IColumnView fourthIndex;
    private CheckBinding firstTable;
    private CheckBinding secondTable;
    private CheckBinding thirdTable;
    private CheckBinding fourthTable;
    private SpinBinding firstStore;
    private SpinBinding secondStore;
    private CheckBinding fifthTable;
    /// <summary>
    /// Multicast delegates fed by the Add/Remove handler methods; each stays null until something
    /// subscribes.
    /// </summary>
    private KeyCallback itemRemovedHandlers;
    private NotifyHandler3 itemReturnedHandlers;
    private StringPairHandler mappingChangedHandlers;
    /// <summary>
    /// Built by RemoveNames and read by AddItems. If a name repeats, the later row replaces the
    /// earlier one, so only the last row with that name gets updates.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> progressNodes;
    /// <summary>
    /// Counts nested AddNames calls in progress. While it is above zero, the dual-list callbacks do
    /// not forward events to subscribers.
    /// </summary>
    private decimal updateDepth;
    /// <summary>
    /// Last page passed to AddEntry; HelpTopicId switches on it.
    /// </summary>
    private ConnectionState currentPage;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl panel_general;
    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar bar;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu popupMenu;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_refresh;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_fourth;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_first;
    private DevExpress.XtraEditors.LabelControl labelControl_general_second;
    private DevExpress.XtraEditors.CheckEdit checkEdit_general_second;
    private DevExpress.XtraEditors.LabelControl labelControl_general_first;
    private DevExpress.XtraEditors.CheckEdit checkEdit_general_first;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_second;
    private DevExpress.XtraEditors.PanelControl panel_progress;
    private DevExpress.XtraEditors.PanelControl panel_selection;
    private DevExpress.XtraEditors.PanelControl panel_parameters;
    private ParameterSettingsPanel parameterSettingsPanel;
    private DevExpress.XtraEditors.PanelControl panel_options;
    private DualListBox dualListBox;
    private RotatingMessagePanel title_general;
    private RotatingMessagePanel title_parameters;
    private RotatingMessagePanel title_selection;
    private RotatingMessagePanel title_progress;
    private RotatingMessagePanel title_options;
    private DevExpress.XtraEditors.SplitContainerControl splitContainer_progress;
    private OutputEditorPanel outputEditor;
    private DevExpress.XtraEditors.LabelControl labelControl_output;
    private DevExpress.XtraEditors.GroupControl groupControl_options;
    public DevExpress.XtraEditors.SpinEdit ThreadCountSpin;
    private DevExpress.XtraEditors.LabelControl labelControl_threadCount;
    public DevExpress.XtraEditors.SpinEdit BufferSizeSpin;
    private DevExpress.XtraEditors.LabelControl labelControl_bufferSize;
    private DevExpress.XtraEditors.GroupControl groupControl_confirm;
    private DevExpress.XtraEditors.CheckEdit checkEdit_confirm;
    private DevExpress.XtraEditors.PanelControl panel_database;
    private RotatingMessagePanel title_database;
    private DatabaseSettingsPanel databaseSettingsPanel;
    private DevExpress.XtraEditors.PanelControl panel_mapping;
    private RotatingMessagePanel title_mapping;
    private DevExpress.XtraTreeList.TreeList treeList_mapping;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_mapping_key;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_mapping_value;
    private SeparatorLine separator_general;
    private SeparatorLine separator_mapping;
    private SeparatorLine separator_options;
    private SeparatorLine separator_selection;
    private SeparatorLine separator_database;
    private SeparatorLine separator_progress;
    private SeparatorLine separator_parameters;
    private DevExpress.XtraEditors.CheckEdit checkEdit_options;
    private DevExpress.XtraTreeList.TreeList treeList_progress;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_progress_name;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_progress_status;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_progress_total;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_progress_current;
    private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar;
    private DevExpress.XtraEditors.PanelControl panel_progress_options;
    private DevExpress.XtraEditors.CheckEdit checkEdit_autoScroll;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.XtraTreeList.Columns.TreeListColumn column_progress_message;

    public ConfigurationPanel()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Builds the panel and then binds its controls through the context. Note the crossed pairing:
    /// barButtonItem_second goes into firstIndex and barButtonItem_first into secondIndex.
    /// </summary>
    public ConfigurationPanel(DialogContext context)
    {
        this.InitializeComponent();
        this.thirdIndex = context.CreateBarItemAdapter(this.barButtonItem_refresh);
        this.fourthIndex = context.CreateBarItemAdapter(this.barButtonItem_fourth);
        this.firstIndex = context.CreateBarItemAdapter(this.barButtonItem_second);
        this.secondIndex = context.CreateBarItemAdapter(this.barButtonItem_first);
        this.firstTable = context.CreateCheckAdapter(this.checkEdit_general_first, null);
        this.secondTable = context.CreateCheckAdapter(this.checkEdit_general_second, null);
        this.fourthTable = context.CreateCheckAdapter(this.checkEdit_options, null);
        // Only the buffer-size spin is paired with its label; the thread-count spin gets null for
        // the label.
        this.firstStore = context.CreateSpinAdapter(this.BufferSizeSpin, this.labelControl_bufferSize);
        this.secondStore = context.CreateSpinAdapter(this.ThreadCountSpin, null);
        this.fifthTable = context.CreateCheckAdapter(this.checkEdit_confirm, null);
        this.parameterSettingsPanel.BindControls(context);
        this.databaseSettingsPanel.LoadSettings(context);
    }

    /// <summary>
    /// Shows the page for the given state. currentPage is assigned before the switch, so an unknown
    /// value is still stored before the throw, and HelpTopicId then falls to its default of 430.
    /// </summary>
    public void AddEntry(ConnectionState state)
    {
        this.currentPage = state;
        switch (state)
        {
            case ConnectionState.General:
                this.panel_general.BringToFront();
                return;
            case ConnectionState.Parameters:
                this.panel_parameters.BringToFront();
                return;
            case ConnectionState.Database:
                this.panel_database.BringToFront();
                return;
            case ConnectionState.Selection:
                this.panel_selection.BringToFront();
                return;
            case ConnectionState.Mapping:
                this.panel_mapping.BringToFront();
                return;
            case ConnectionState.Options:
                this.panel_options.BringToFront();
                return;
            case ConnectionState.Progress:
                this.panel_progress.BringToFront();
                return;
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399661316));
        }
    }

    /// <summary>
    /// Refills the left side of the dual list, giving each name its position as an index (0, 1, 2,
    /// …). Increment and decrement updateDepth around the work so that list events raised while
    /// clearing and adding are not passed to subscribers. The finally block restores both the
    /// update state and the counter even if enumerating names throws.
    /// </summary>
    public void AddNames(IEnumerable<string> names)
    {
        this.updateDepth++;
        this.dualListBox.BeginUpdate2();
        try
        {
            this.dualListBox.ClearNodes2();
            int index = 0;
            foreach (string name in names)
            {
                this.dualListBox.AddLeftNode(name, 0, index++);
            }
        }
        finally
        {
            this.dualListBox.EndUpdate2();
            this.updateDepth--;
        }
    }

    /// <summary>
    /// Rebuilds the mapping grid so that row i holds keys[i] and values[i]. Both sequences are
    /// copied to lists first so they can be indexed. values needs at least as many items as keys,
    /// or the indexer throws. Extra values are ignored.
    /// </summary>
    public void AddNamePairs(IEnumerable<string> keys, IEnumerable<string> values)
    {
        List<string> keyList = new List<string>(keys);
        List<string> valueList = new List<string>(values);
        this.treeList_mapping.BeginUpdate();
        try
        {
            this.treeList_mapping.ClearNodes();
            for (int i = 0; i < keyList.Count; i++)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList_mapping.AppendNode(null, (DevExpress.XtraTreeList.Nodes.TreeListNode)null);
                node.SetValue(this.column_mapping_key, keyList[i]);
                node.SetValue(this.column_mapping_value, valueList[i]);
            }
        }
        finally
        {
            this.treeList_mapping.EndUpdate();
        }
    }

    /// <summary>
    /// Starts a new run: replaces the name-to-row dictionary, adds one progress row per name with
    /// the initial status text and an empty message, and clears the output editor. It must be
    /// called before AddItems, which reads progressNodes.
    /// </summary>
    public void RemoveNames(IEnumerable<string> names)
    {
        this.progressNodes = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();
        this.treeList_progress.BeginUnboundLoad();
        try
        {
            this.treeList_progress.ClearNodes();
            foreach (string name in names)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList_progress.AppendNode(null, (DevExpress.XtraTreeList.Nodes.TreeListNode)null);
                node.SetValue(this.column_progress_name, name);
                node.SetValue(this.column_progress_status, StringLookup.GetString(-1399671493));
                node.SetValue(this.column_progress_message, string.Empty);
                this.progressNodes[name] = node;
            }
            this.outputEditor.GetEditor().Clear();
        }
        finally
        {
            this.treeList_progress.EndUnboundLoad();
        }
    }

    /// <summary>
    /// Maps the current page to a help topic. Parameters and Database share 730, and any other
    /// value returns 430.
    /// </summary>
    protected override int HelpTopicId()
    {
        switch (this.currentPage)
        {
            case ConnectionState.General:
                return 700;
            case ConnectionState.Parameters:
            case ConnectionState.Database:
                return 730;
            case ConnectionState.Selection:
                return 740;
            case ConnectionState.Mapping:
                return 750;
            case ConnectionState.Options:
                return 760;
            case ConnectionState.Progress:
                return 770;
            default:
                return 430;
        }
    }

    /// <summary>
    /// Applies a batch of hits. There are three cases, checked in this order. Case-sensitive hits
    /// write primary text and copy their text into the row's message. Hidden or whole hits that
    /// have a row update that row's status and counters. Every other hit, including a hidden or
    /// whole hit whose label has no row, is written as secondary text if it matches, or as plain
    /// text if not. Both controls are held in update mode for the whole batch.
    /// </summary>
    public void AddItems(IEnumerable<SearchHit> hits)
    {
        this.treeList_progress.BeginUpdate();
        this.outputEditor.GetEditor().BeginUpdate();
        DevExpress.XtraTreeList.Nodes.TreeListNode focusNode = null;
        try
        {
            foreach (SearchHit hit in hits)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node;
                // node stays null when the label has no row. The branches below check for that.
                this.progressNodes.TryGetValue(hit.GetLabel(), out node);
                if (hit.IsCaseSensitive())
                {
                    this.outputEditor.AppendPrimaryText(hit.GetText() + StringLookup.GetString(-1399676686));
                    if (this.checkEdit_autoScroll.Checked)
                    {
                        this.outputEditor.ScrollToEnd();
                    }
                    if (node != null)
                    {
                        node.SetValue(this.column_progress_message, hit.GetText());
                    }
                    continue;
                }

                // This branch needs a row. Without one, a hidden or whole hit falls through and is
                // printed like an ordinary line.
                if ((hit.IsHidden() || hit.IsWhole()) && node != null)
                {
                    if (hit.IsHidden())
                    {
                        node.SetValue(this.column_progress_status, hit.GetTag());
                        // A row whose new tag equals this lookup string becomes the focus target.
                        // If several rows qualify in one batch, the last one wins because each
                        // match overwrites focusNode.
                        if (hit.GetTag() == StringLookup.GetString(-1399679049))
                        {
                            focusNode = node;
                        }
                    }
                    if (hit.IsWhole())
                    {
                        node.SetValue(this.column_progress_current, hit.GetStart());
                        // A negative end means the total is unknown, so the total column keeps its
                        // earlier value. Current is always written.
                        if (hit.GetEnd() >= 0L)
                        {
                            node.SetValue(this.column_progress_total, hit.GetEnd());
                        }
                    }
                    continue;
                }

                if (hit.IsMatch())
                {
                    this.outputEditor.AppendSecondaryText(hit.GetText() + StringLookup.GetString(-1399676686));
                }
                else
                {
                    this.outputEditor.AppendText(hit.GetText() + StringLookup.GetString(-1399676686));
                }
                if (this.checkEdit_autoScroll.Checked)
                {
                    this.outputEditor.ScrollToEnd();
                }
            }
        }
        finally
        {
            this.outputEditor.GetEditor().EndUpdate();
            this.treeList_progress.EndUpdate();
        }
        // Focus moves only after both EndUpdate calls and only while auto-scroll is checked, so
        // unchecking the box stops the grid from jumping to rows.
        if (this.checkEdit_autoScroll.Checked && focusNode != null)
        {
            this.treeList_progress.SetFocusedNode(focusNode);
        }
    }

    /// <summary>
    /// Forwards a returned item to subscribers unless AddNames is refilling the list. The
    /// item-removed lambda in InitializeComponent uses the same guard.
    /// </summary>
    private void dualListBox_ItemReturned(string name)
    {
        if (this.updateDepth != 0)
        {
            return;
        }
        this.itemReturnedHandlers?.Invoke(name);
    }

    /// <summary>
    /// Custom-draws only the current-progress and status columns; every other cell keeps default
    /// drawing.
    /// </summary>
    private void treeList_progress_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
        if (e.Column == this.column_progress_current)
        {
            this.DrawProgressCell(e);
            return;
        }
        if (e.Column == this.column_progress_status)
        {
            this.DrawStatusCell(e);
        }
    }

    /// <summary>
    /// Highlights the status text when it equals the same lookup string that the tooltip handler
    /// checks.
    /// </summary>
    private void DrawStatusCell(DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
        if (e.Node.GetValue(this.column_progress_status) as string == StringLookup.GetString(-1399679018))
        {
            e.Appearance.ForeColor = ThemedForm.GetEmphasisColor();
        }
    }

    /// <summary>
    /// Draws the current-count cell as a bar filled in proportion to current/total. Example: a
    /// 200-pixel cell with current 30 and total 120 gives 200*30/120 = 50 filled pixels. The
    /// multiplication happens in long before the division, so small ratios are not truncated to
    /// zero too early. A missing or non-positive value gives an empty bar.
    /// </summary>
    private void DrawProgressCell(DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
        long total = 0L;
        object totalValue = e.Node.GetValue(this.column_progress_total);
        if (totalValue != null)
        {
            total = (long)totalValue;
        }
        long current = 0L;
        object currentValue = e.Node.GetValue(this.column_progress_current);
        if (currentValue != null)
        {
            current = (long)currentValue;
        }
        Rectangle bounds = e.Bounds;
        // Stored cell values are unboxed as long above, so these columns must hold boxed long
        // values.
        int filled = (current <= 0L || total <= 0L) ? 0 : (int)(bounds.Width * current / total);
        if (filled != 0)
        {
            SolidBrush doneBrush = new SolidBrush(Color.Green);
            e.Graphics.FillRectangle(doneBrush, new Rectangle(bounds.X, bounds.Y, filled, bounds.Height));
        }
        SolidBrush restBrush = new SolidBrush(ThemedForm.GetWindowColor());
        e.Graphics.FillRectangle(restBrush, new Rectangle(bounds.X + filled, bounds.Y, bounds.Width - filled, bounds.Height));
        SolidBrush textBrush = new SolidBrush(ThemedForm.GetTextColor());
        e.Graphics.DrawString(e.CellText, e.Appearance.Font, textBrush, bounds, e.Appearance.GetStringFormat());
        // Handled = true stops the grid from drawing its own content over the custom bar and text.
        e.Handled = true;
    }

    /// <summary>
    /// Reports the edited row's key and value. The key column is read-only, so edits come from the
    /// value column.
    /// </summary>
    private void treeList_mapping_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
    {
        this.mappingChangedHandlers.Invoke((string)e.Node.GetValue(this.column_mapping_key), (string)e.Node.GetValue(this.column_mapping_value));
    }

    /// <summary>
    /// Only switching the box on asks for confirmation. Answering no cancels the change, so the box
    /// stays unchecked. Switching it off never prompts.
    /// </summary>
    private void checkEdit_confirm_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
        if ((bool)e.NewValue && !new MessageDialog2(null).ConfirmYesNo(StringLookup.GetString(-1399661561)))
        {
            e.Cancel = true;
        }
    }

    protected override Image GetIcon()
    {
        return RalviDex.ImageResources5.GetImage14();
    }

    public IColumnView GetFirstIndex()
    {
        return this.firstIndex;
    }

    public IColumnView GetSecondIndex()
    {
        return this.secondIndex;
    }

    public IColumnView GetThirdIndex()
    {
        return this.thirdIndex;
    }

    public IColumnView GetFourthIndex()
    {
        return this.fourthIndex;
    }

    public CheckBinding GetFirstTable()
    {
        return this.firstTable;
    }

    public CheckBinding GetSecondTable()
    {
        return this.secondTable;
    }

    public CheckBinding GetThirdTable()
    {
        return this.thirdTable;
    }

    public CheckBinding GetFourthTable()
    {
        return this.fourthTable;
    }

    public SpinBinding GetFirstStore()
    {
        return this.firstStore;
    }

    public SpinBinding GetSecondStore()
    {
        return this.secondStore;
    }

    public CheckBinding GetFifthTable()
    {
        return this.fifthTable;
    }

    public IFieldSet GetCursor()
    {
        return this.parameterSettingsPanel;
    }

    public IPageStore2 GetStore()
    {
        return this.databaseSettingsPanel;
    }

    /// <summary>
    /// Inserts the given name into the confirm caption, the mapping page title (with its first
    /// letter capitalized), the mapping message and the value column header. Each string is built
    /// from two lookup strings around the name.
    /// </summary>
    public void SetName(string name)
    {
        this.checkEdit_confirm.Properties.Caption = StringLookup.GetString(-1399661093) + name + StringLookup.GetString(-1399661069);
        this.title_mapping.SetTitle(StringLookup.GetString(-1399661061) + TextHelpers2.CapitalizeFirst(name) + StringLookup.GetString(-1399661302));
        this.title_mapping.SetMessageText(StringLookup.GetString(-1399661281) + name + StringLookup.GetString(-1399661263));
        this.column_mapping_value.Caption = StringLookup.GetString(-1399661240) + name + StringLookup.GetString(-1399661221);
    }

    /// <summary>
    /// Shows a row's progress message as a tooltip, but only when the cell under the mouse holds
    /// the same highlighted status string that DrawStatusCell colors. It returns without setting
    /// e.Info for other controls, non-cell areas, other values or rows with no message.
    /// </summary>
    private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        DevExpress.XtraTreeList.TreeList treeList = e.SelectedControl as DevExpress.XtraTreeList.TreeList;
        if (treeList == null)
        {
            return;
        }
        DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.ControlMousePosition);
        if (hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell)
        {
            return;
        }
        if (hitInfo.Node.GetValue(hitInfo.Column) as string != StringLookup.GetString(-1399679018))
        {
            return;
        }
        string message = hitInfo.Node.GetValue(this.column_progress_message) as string;
        if (message != null)
        {
            // The tooltip object is tied to the node and column, so the controller treats moves
            // within the same cell as the same object.
            object cellInfo = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
            e.Info = new DevExpress.Utils.ToolTipControlInfo(cellInfo, message);
        }
    }

    /// <summary>
    /// Gives the base class the single toolbar manager owned by this control.
    /// </summary>
    protected override DevExpress.XtraBars.BarManager[] GetBarManagers()
    {
        return new DevExpress.XtraBars.BarManager[] { this.barManager };
    }

    /// <summary>
    /// The handler pairs use delegate += and -=. Removing a handler that was never added leaves the
    /// list unchanged.
    /// </summary>
    public void AddHandler(KeyCallback handler)
    {
        this.itemRemovedHandlers += handler;
    }

    public void RemoveHandler(KeyCallback handler)
    {
        this.itemRemovedHandlers -= handler;
    }

    public void AddStateHandler(NotifyHandler3 handler)
    {
        this.itemReturnedHandlers += handler;
    }

    public void RemoveStateHandler(NotifyHandler3 handler)
    {
        this.itemReturnedHandlers -= handler;
    }

    public void AddLoadHandler(StringPairHandler handler)
    {
        this.mappingChangedHandlers += handler;
    }

    public void RemoveLoadHandler(StringPairHandler handler)
    {
        this.mappingChangedHandlers -= handler;
    }

    /// <summary>
    /// Disposes the designer container, which owns the bar manager, image collection, popup menu
    /// and tooltip controller.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Builds every page, the toolbar and the grids. It also wires the custom-draw, tooltip,
    /// cell-change and confirm-changing events, and registers the two dual-list callbacks, both
    /// guarded by updateDepth.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPanel));
        string defaultFont = StringLookup.GetString(-1399672646);
        string editorFont = StringLookup.GetString(-1399670926);
        this.panel_general = new DevExpress.XtraEditors.PanelControl();
        this.separator_general = new SeparatorLine();
        this.title_general = new RotatingMessagePanel();
        this.labelControl_general_second = new DevExpress.XtraEditors.LabelControl();
        this.checkEdit_general_second = new DevExpress.XtraEditors.CheckEdit();
        this.barManager = new DevExpress.XtraBars.BarManager(this.components);
        this.bar = new DevExpress.XtraBars.Bar();
        this.barButtonItem_first = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem_second = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem_refresh = new DevExpress.XtraBars.BarButtonItem();
        this.barButtonItem_fourth = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.labelControl_general_first = new DevExpress.XtraEditors.LabelControl();
        this.checkEdit_general_first = new DevExpress.XtraEditors.CheckEdit();
        this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
        this.panel_parameters = new DevExpress.XtraEditors.PanelControl();
        this.separator_parameters = new SeparatorLine();
        this.title_parameters = new RotatingMessagePanel();
        this.parameterSettingsPanel = new ParameterSettingsPanel();
        this.panel_selection = new DevExpress.XtraEditors.PanelControl();
        this.separator_selection = new SeparatorLine();
        this.title_selection = new RotatingMessagePanel();
        this.dualListBox = new DualListBox();
        this.panel_progress = new DevExpress.XtraEditors.PanelControl();
        this.separator_progress = new SeparatorLine();
        this.splitContainer_progress = new DevExpress.XtraEditors.SplitContainerControl();
        this.treeList_progress = new DevExpress.XtraTreeList.TreeList();
        this.column_progress_name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.column_progress_status = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.column_progress_total = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.column_progress_current = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.column_progress_message = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
        this.panel_progress_options = new DevExpress.XtraEditors.PanelControl();
        this.checkEdit_autoScroll = new DevExpress.XtraEditors.CheckEdit();
        this.outputEditor = new OutputEditorPanel();
        this.labelControl_output = new DevExpress.XtraEditors.LabelControl();
        this.title_progress = new RotatingMessagePanel();
        this.panel_options = new DevExpress.XtraEditors.PanelControl();
        this.title_options = new RotatingMessagePanel();
        this.separator_options = new SeparatorLine();
        this.groupControl_confirm = new DevExpress.XtraEditors.GroupControl();
        this.checkEdit_confirm = new DevExpress.XtraEditors.CheckEdit();
        this.groupControl_options = new DevExpress.XtraEditors.GroupControl();
        this.checkEdit_options = new DevExpress.XtraEditors.CheckEdit();
        this.ThreadCountSpin = new DevExpress.XtraEditors.SpinEdit();
        this.labelControl_threadCount = new DevExpress.XtraEditors.LabelControl();
        this.BufferSizeSpin = new DevExpress.XtraEditors.SpinEdit();
        this.labelControl_bufferSize = new DevExpress.XtraEditors.LabelControl();
        this.panel_database = new DevExpress.XtraEditors.PanelControl();
        this.separator_database = new SeparatorLine();
        this.databaseSettingsPanel = new DatabaseSettingsPanel();
        this.title_database = new RotatingMessagePanel();
        this.panel_mapping = new DevExpress.XtraEditors.PanelControl();
        this.separator_mapping = new SeparatorLine();
        this.title_mapping = new RotatingMessagePanel();
        this.treeList_mapping = new DevExpress.XtraTreeList.TreeList();
        this.column_mapping_key = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.column_mapping_value = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(this.panel_general)).BeginInit();
        this.panel_general.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_general_second.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_general_first.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_parameters)).BeginInit();
        this.panel_parameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panel_selection)).BeginInit();
        this.panel_selection.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panel_progress)).BeginInit();
        this.panel_progress.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer_progress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer_progress.Panel1)).BeginInit();
        this.splitContainer_progress.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer_progress.Panel2)).BeginInit();
        this.splitContainer_progress.Panel2.SuspendLayout();
        this.splitContainer_progress.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.treeList_progress)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_progress_options)).BeginInit();
        this.panel_progress_options.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_autoScroll.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_options)).BeginInit();
        this.panel_options.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl_confirm)).BeginInit();
        this.groupControl_confirm.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_confirm.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl_options)).BeginInit();
        this.groupControl_options.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_options.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThreadCountSpin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BufferSizeSpin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_database)).BeginInit();
        this.panel_database.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panel_mapping)).BeginInit();
        this.panel_mapping.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.treeList_mapping)).BeginInit();
        this.SuspendLayout();
        // 
        // panel_general
        // 
        this.panel_general.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_general.Appearance.Options.UseFont = true;
        this.panel_general.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_general.Controls.Add(this.separator_general);
        this.panel_general.Controls.Add(this.title_general);
        this.panel_general.Controls.Add(this.labelControl_general_second);
        this.panel_general.Controls.Add(this.checkEdit_general_second);
        this.panel_general.Controls.Add(this.labelControl_general_first);
        this.panel_general.Controls.Add(this.checkEdit_general_first);
        this.panel_general.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_general.Location = new System.Drawing.Point(0, 30);
        this.panel_general.Name = StringLookup.GetString(-1399661201);
        this.panel_general.Size = new System.Drawing.Size(765, 435);
        this.panel_general.TabIndex = 0;
        // 
        // separator_general
        // 
        this.separator_general.BackColor = System.Drawing.SystemColors.Control;
        this.separator_general.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_general.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_general.Location = new System.Drawing.Point(0, 68);
        this.separator_general.Margin = new System.Windows.Forms.Padding(4);
        this.separator_general.Name = StringLookup.GetString(-1399663998);
        this.separator_general.Size = new System.Drawing.Size(765, 2);
        this.separator_general.TabIndex = 35;
        // 
        // title_general
        // 
        this.title_general.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_general.SetTitle(StringLookup.GetString(-1399663981));
        this.title_general.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_general.SetMessageText(StringLookup.GetString(-1399663938));
        this.title_general.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_general.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_general.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_general.Location = new System.Drawing.Point(0, 0);
        this.title_general.Margin = new System.Windows.Forms.Padding(5);
        this.title_general.Name = StringLookup.GetString(-1399663873);
        this.title_general.SetCurrentIndex(0);
        this.title_general.Size = new System.Drawing.Size(765, 68);
        this.title_general.TabIndex = 34;
        // 
        // labelControl_general_second
        // 
        this.labelControl_general_second.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.labelControl_general_second.Appearance.Options.UseFont = true;
        this.labelControl_general_second.Location = new System.Drawing.Point(32, 156);
        this.labelControl_general_second.Name = StringLookup.GetString(-1399664115);
        this.labelControl_general_second.Size = new System.Drawing.Size(278, 21);
        this.labelControl_general_second.TabIndex = 33;
        this.labelControl_general_second.Text = StringLookup.GetString(-1399664097);
        // 
        // checkEdit_general_second
        // 
        this.checkEdit_general_second.Location = new System.Drawing.Point(15, 129);
        this.checkEdit_general_second.MenuManager = this.barManager;
        this.checkEdit_general_second.Name = StringLookup.GetString(-1399664063);
        this.checkEdit_general_second.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold);
        this.checkEdit_general_second.Properties.Appearance.Options.UseFont = true;
        this.checkEdit_general_second.Properties.Caption = StringLookup.GetString(-1399664041);
        this.checkEdit_general_second.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
        this.checkEdit_general_second.Size = new System.Drawing.Size(289, 25);
        this.checkEdit_general_second.TabIndex = 32;
        // 
        // barManager
        // 
        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.bar});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.imageCollection;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.barButtonItem_refresh,
        this.barButtonItem_fourth,
        this.barButtonItem_first,
        this.barButtonItem_second});
        this.barManager.MaxItemId = 13;
        this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit,
        this.repositoryItemComboBox});
        // 
        // bar
        // 
        this.bar.BarAppearance.Normal.Font = new System.Drawing.Font(defaultFont, 10F);
        this.bar.BarAppearance.Normal.Options.UseFont = true;
        this.bar.BarName = StringLookup.GetString(-1399664020);
        this.bar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this.bar.DockCol = 0;
        this.bar.DockRow = 0;
        this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar.FloatLocation = new System.Drawing.Point(49, 167);
        this.bar.FloatSize = new System.Drawing.Size(46, 24);
        this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_first, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_second, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_refresh, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_fourth)});
        this.bar.OptionsBar.AllowQuickCustomization = false;
        this.bar.OptionsBar.DisableClose = true;
        this.bar.OptionsBar.DisableCustomization = true;
        this.bar.OptionsBar.DrawDragBorder = false;
        this.bar.OptionsBar.UseWholeRow = true;
        this.bar.Text = StringLookup.GetString(-1399664020);
        // 
        // barButtonItem_first
        // 
        this.barButtonItem_first.Caption = StringLookup.GetString(-1399664014);
        this.barButtonItem_first.Hint = StringLookup.GetString(-1399663739);
        this.barButtonItem_first.Id = 11;
        this.barButtonItem_first.ImageOptions.ImageIndex = 2;
        this.barButtonItem_first.ItemAppearance.Normal.Font = new System.Drawing.Font(defaultFont, 10F);
        this.barButtonItem_first.ItemAppearance.Normal.Options.UseFont = true;
        this.barButtonItem_first.Name = StringLookup.GetString(-1399663727);
        this.barButtonItem_first.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barButtonItem_second
        // 
        this.barButtonItem_second.Caption = StringLookup.GetString(-1399660529);
        this.barButtonItem_second.Hint = StringLookup.GetString(-1399663706);
        this.barButtonItem_second.Id = 12;
        this.barButtonItem_second.ImageOptions.ImageIndex = 3;
        this.barButtonItem_second.Name = StringLookup.GetString(-1399663690);
        this.barButtonItem_second.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barButtonItem_refresh
        // 
        this.barButtonItem_refresh.Caption = StringLookup.GetString(-1399663685);
        this.barButtonItem_refresh.Hint = StringLookup.GetString(-1399663685);
        this.barButtonItem_refresh.Id = 7;
        this.barButtonItem_refresh.ImageOptions.ImageIndex = 0;
        this.barButtonItem_refresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
        this.barButtonItem_refresh.Name = StringLookup.GetString(-1399663671);
        this.barButtonItem_refresh.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barButtonItem_fourth
        // 
        this.barButtonItem_fourth.Caption = StringLookup.GetString(-1399671547);
        this.barButtonItem_fourth.Hint = StringLookup.GetString(-1399663655);
        this.barButtonItem_fourth.Id = 10;
        this.barButtonItem_fourth.ImageOptions.ImageIndex = 1;
        this.barButtonItem_fourth.Name = StringLookup.GetString(-1399663626);
        this.barButtonItem_fourth.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Manager = this.barManager;
        this.barDockControlTop.Size = new System.Drawing.Size(765, 30);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 465);
        this.barDockControlBottom.Manager = this.barManager;
        this.barDockControlBottom.Size = new System.Drawing.Size(765, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 30);
        this.barDockControlLeft.Manager = this.barManager;
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 435);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(765, 30);
        this.barDockControlRight.Manager = this.barManager;
        this.barDockControlRight.Size = new System.Drawing.Size(0, 435);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.GetString(-1399663868))));
        this.imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399663843));
        this.imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399660480));
        this.imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399663825));
        this.imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399663810));
        // 
        // repositoryItemCheckEdit
        // 
        this.repositoryItemCheckEdit.AutoHeight = false;
        this.repositoryItemCheckEdit.Name = StringLookup.GetString(-1399663795);
        // 
        // repositoryItemComboBox
        // 
        this.repositoryItemComboBox.AutoHeight = false;
        this.repositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox.ImmediatePopup = true;
        this.repositoryItemComboBox.Name = StringLookup.GetString(-1399663764);
        this.repositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // labelControl_general_first
        // 
        this.labelControl_general_first.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.labelControl_general_first.Appearance.Options.UseFont = true;
        this.labelControl_general_first.Location = new System.Drawing.Point(32, 107);
        this.labelControl_general_first.Name = StringLookup.GetString(-1399664510);
        this.labelControl_general_first.Size = new System.Drawing.Size(336, 21);
        this.labelControl_general_first.TabIndex = 31;
        this.labelControl_general_first.Text = StringLookup.GetString(-1399664488);
        // 
        // checkEdit_general_first
        // 
        this.checkEdit_general_first.EditValue = true;
        this.checkEdit_general_first.Location = new System.Drawing.Point(15, 80);
        this.checkEdit_general_first.MenuManager = this.barManager;
        this.checkEdit_general_first.Name = StringLookup.GetString(-1399664438);
        this.checkEdit_general_first.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold);
        this.checkEdit_general_first.Properties.Appearance.Options.UseFont = true;
        this.checkEdit_general_first.Properties.Caption = StringLookup.GetString(-1399664412);
        this.checkEdit_general_first.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
        this.checkEdit_general_first.Size = new System.Drawing.Size(289, 25);
        this.checkEdit_general_first.TabIndex = 30;
        // 
        // popupMenu
        // 
        this.popupMenu.Manager = this.barManager;
        this.popupMenu.Name = StringLookup.GetString(-1399664391);
        // 
        // panel_parameters
        // 
        this.panel_parameters.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_parameters.Appearance.Options.UseFont = true;
        this.panel_parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_parameters.Controls.Add(this.separator_parameters);
        this.panel_parameters.Controls.Add(this.title_parameters);
        this.panel_parameters.Controls.Add(this.parameterSettingsPanel);
        this.panel_parameters.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_parameters.Location = new System.Drawing.Point(0, 30);
        this.panel_parameters.Name = StringLookup.GetString(-1399664626);
        this.panel_parameters.Size = new System.Drawing.Size(765, 435);
        this.panel_parameters.TabIndex = 5;
        // 
        // separator_parameters
        // 
        this.separator_parameters.BackColor = System.Drawing.SystemColors.Control;
        this.separator_parameters.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_parameters.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_parameters.Location = new System.Drawing.Point(0, 68);
        this.separator_parameters.Margin = new System.Windows.Forms.Padding(4);
        this.separator_parameters.Name = StringLookup.GetString(-1399664608);
        this.separator_parameters.Size = new System.Drawing.Size(765, 2);
        this.separator_parameters.TabIndex = 36;
        // 
        // title_parameters
        // 
        this.title_parameters.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_parameters.SetTitle(StringLookup.GetString(-1399664591));
        this.title_parameters.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_parameters.SetMessageText(StringLookup.GetString(-1399664553));
        this.title_parameters.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_parameters.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_parameters.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_parameters.Location = new System.Drawing.Point(0, 0);
        this.title_parameters.Margin = new System.Windows.Forms.Padding(5);
        this.title_parameters.Name = StringLookup.GetString(-1399664254);
        this.title_parameters.SetCurrentIndex(0);
        this.title_parameters.Size = new System.Drawing.Size(765, 68);
        this.title_parameters.TabIndex = 35;
        // 
        // parameterSettingsPanel
        // 
        this.parameterSettingsPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.parameterSettingsPanel.Font = new System.Drawing.Font(editorFont, 10F);
        this.parameterSettingsPanel.Location = new System.Drawing.Point(15, 77);
        this.parameterSettingsPanel.Margin = new System.Windows.Forms.Padding(4);
        this.parameterSettingsPanel.Name = StringLookup.GetString(-1399664240);
        this.parameterSettingsPanel.Size = new System.Drawing.Size(369, 211);
        this.parameterSettingsPanel.TabIndex = 30;
        // 
        // panel_selection
        // 
        this.panel_selection.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_selection.Appearance.Options.UseFont = true;
        this.panel_selection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_selection.Controls.Add(this.separator_selection);
        this.panel_selection.Controls.Add(this.title_selection);
        this.panel_selection.Controls.Add(this.dualListBox);
        this.panel_selection.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_selection.Location = new System.Drawing.Point(0, 30);
        this.panel_selection.Name = StringLookup.GetString(-1399664207);
        this.panel_selection.Size = new System.Drawing.Size(765, 435);
        this.panel_selection.TabIndex = 6;
        // 
        // separator_selection
        // 
        this.separator_selection.BackColor = System.Drawing.SystemColors.Control;
        this.separator_selection.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_selection.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_selection.Location = new System.Drawing.Point(0, 68);
        this.separator_selection.Margin = new System.Windows.Forms.Padding(4);
        this.separator_selection.Name = StringLookup.GetString(-1399664177);
        this.separator_selection.Size = new System.Drawing.Size(765, 2);
        this.separator_selection.TabIndex = 37;
        // 
        // title_selection
        // 
        this.title_selection.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_selection.SetTitle(StringLookup.GetString(-1399664168));
        this.title_selection.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_selection.SetMessageText(StringLookup.GetString(-1399664139));
        this.title_selection.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_selection.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_selection.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_selection.Location = new System.Drawing.Point(0, 0);
        this.title_selection.Margin = new System.Windows.Forms.Padding(5);
        this.title_selection.Name = StringLookup.GetString(-1399664356);
        this.title_selection.SetCurrentIndex(0);
        this.title_selection.Size = new System.Drawing.Size(765, 68);
        this.title_selection.TabIndex = 36;
        // 
        // dualListBox
        // 
        this.dualListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.dualListBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.dualListBox.Font = new System.Drawing.Font(defaultFont, 10F);
        this.dualListBox.SelectImageList = null;
        this.dualListBox.LeftCaption = StringLookup.GetString(-1399664350);
        this.dualListBox.Location = new System.Drawing.Point(15, 78);
        this.dualListBox.Margin = new System.Windows.Forms.Padding(0);
        this.dualListBox.Name = StringLookup.GetString(-1399664334);
        this.dualListBox.ReadOnly = false;
        this.dualListBox.RightCaption = StringLookup.GetString(-1399664319);
        this.dualListBox.Size = new System.Drawing.Size(735, 348);
        this.dualListBox.TabIndex = 30;
        this.dualListBox.AddItemRemovedHandler(new MessageHandler((string name) =>
        {
            if (this.updateDepth != 0)
            {
                return;
            }
            this.itemRemovedHandlers?.Invoke(name);
        }));
        this.dualListBox.AddItemReturnedHandler(new StringOnlyHandler(this.dualListBox_ItemReturned));
        // 
        // panel_progress
        // 
        this.panel_progress.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_progress.Appearance.Options.UseFont = true;
        this.panel_progress.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_progress.ContentImageAlignment = System.Drawing.ContentAlignment.BottomCenter;
        this.panel_progress.Controls.Add(this.separator_progress);
        this.panel_progress.Controls.Add(this.splitContainer_progress);
        this.panel_progress.Controls.Add(this.title_progress);
        this.panel_progress.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_progress.Location = new System.Drawing.Point(0, 30);
        this.panel_progress.Name = StringLookup.GetString(-1399664304);
        this.panel_progress.Size = new System.Drawing.Size(765, 435);
        this.panel_progress.TabIndex = 7;
        // 
        // separator_progress
        // 
        this.separator_progress.BackColor = System.Drawing.SystemColors.Control;
        this.separator_progress.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_progress.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_progress.Location = new System.Drawing.Point(0, 68);
        this.separator_progress.Margin = new System.Windows.Forms.Padding(4);
        this.separator_progress.Name = StringLookup.GetString(-1399664284);
        this.separator_progress.Size = new System.Drawing.Size(765, 2);
        this.separator_progress.TabIndex = 38;
        // 
        // splitContainer_progress
        // 
        this.splitContainer_progress.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer_progress.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        this.splitContainer_progress.Horizontal = false;
        this.splitContainer_progress.Location = new System.Drawing.Point(0, 68);
        this.splitContainer_progress.Name = StringLookup.GetString(-1399664267);
        this.splitContainer_progress.Panel1.Controls.Add(this.treeList_progress);
        this.splitContainer_progress.Panel1.Controls.Add(this.panel_progress_options);
        this.splitContainer_progress.Panel1.MinSize = 50;
        this.splitContainer_progress.Panel1.Text = StringLookup.GetString(-1399664263);
        this.splitContainer_progress.Panel2.Controls.Add(this.outputEditor);
        this.splitContainer_progress.Panel2.Controls.Add(this.labelControl_output);
        this.splitContainer_progress.Panel2.MinSize = 50;
        this.splitContainer_progress.Panel2.Text = StringLookup.GetString(-1399662962);
        this.splitContainer_progress.Size = new System.Drawing.Size(765, 367);
        this.splitContainer_progress.SplitterPosition = 206;
        this.splitContainer_progress.TabIndex = 37;
        this.splitContainer_progress.Text = StringLookup.GetString(-1399662957);
        // 
        // treeList_progress
        // 
        this.treeList_progress.Appearance.HeaderPanel.Font = new System.Drawing.Font(defaultFont, 10F);
        this.treeList_progress.Appearance.HeaderPanel.Options.UseFont = true;
        this.treeList_progress.Appearance.Row.Font = new System.Drawing.Font(defaultFont, 10F);
        this.treeList_progress.Appearance.Row.Options.UseFont = true;
        this.treeList_progress.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.column_progress_name,
        this.column_progress_status,
        this.column_progress_total,
        this.column_progress_current,
        this.column_progress_message});
        this.treeList_progress.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeList_progress.Location = new System.Drawing.Point(0, 0);
        this.treeList_progress.Name = StringLookup.GetString(-1399662928);
        this.treeList_progress.OptionsBehavior.Editable = false;
        this.treeList_progress.OptionsMenu.EnableColumnMenu = false;
        this.treeList_progress.OptionsMenu.EnableFooterMenu = false;
        this.treeList_progress.OptionsView.ShowRoot = false;
        this.treeList_progress.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemProgressBar});
        this.treeList_progress.Size = new System.Drawing.Size(765, 121);
        this.treeList_progress.TabIndex = 25;
        this.treeList_progress.ToolTipController = this.toolTipController;
        this.treeList_progress.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_progress_CustomDrawNodeCell);
        // 
        // column_progress_name
        // 
        this.column_progress_name.Caption = StringLookup.GetString(-1399662908);
        this.column_progress_name.FieldName = StringLookup.GetString(-1399662908);
        this.column_progress_name.Name = StringLookup.GetString(-1399662891);
        this.column_progress_name.Visible = true;
        this.column_progress_name.VisibleIndex = 0;
        this.column_progress_name.Width = 316;
        // 
        // column_progress_status
        // 
        this.column_progress_status.Caption = StringLookup.GetString(-1399662875);
        this.column_progress_status.FieldName = StringLookup.GetString(-1399662875);
        this.column_progress_status.Name = StringLookup.GetString(-1399662870);
        this.column_progress_status.OptionsColumn.FixedWidth = true;
        this.column_progress_status.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.column_progress_status.Visible = true;
        this.column_progress_status.VisibleIndex = 1;
        this.column_progress_status.Width = 120;
        // 
        // column_progress_total
        // 
        this.column_progress_total.AppearanceCell.Options.UseTextOptions = true;
        this.column_progress_total.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.column_progress_total.Caption = StringLookup.GetString(-1399663100);
        this.column_progress_total.FieldName = StringLookup.GetString(-1399663083);
        this.column_progress_total.Name = StringLookup.GetString(-1399663067);
        this.column_progress_total.OptionsColumn.FixedWidth = true;
        this.column_progress_total.Visible = true;
        this.column_progress_total.VisibleIndex = 2;
        this.column_progress_total.Width = 110;
        // 
        // column_progress_current
        // 
        this.column_progress_current.AppearanceCell.Options.UseTextOptions = true;
        this.column_progress_current.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.column_progress_current.Caption = StringLookup.GetString(-1399663054);
        this.column_progress_current.FieldName = StringLookup.GetString(-1399663025);
        this.column_progress_current.Name = StringLookup.GetString(-1399663010);
        this.column_progress_current.OptionsColumn.FixedWidth = true;
        this.column_progress_current.Visible = true;
        this.column_progress_current.VisibleIndex = 3;
        this.column_progress_current.Width = 110;
        // 
        // column_progress_message
        // 
        this.column_progress_message.Caption = StringLookup.GetString(-1399662998);
        this.column_progress_message.FieldName = StringLookup.GetString(-1399662998);
        this.column_progress_message.Name = StringLookup.GetString(-1399662998);
        this.column_progress_message.UnboundDataType = typeof(string);
        // 
        // repositoryItemProgressBar
        // 
        this.repositoryItemProgressBar.Name = StringLookup.GetString(-1399662714);
        this.repositoryItemProgressBar.PercentView = false;
        this.repositoryItemProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
        this.repositoryItemProgressBar.ShowTitle = true;
        // 
        // toolTipController
        // 
        this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
        // 
        // panel_progress_options
        // 
        this.panel_progress_options.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_progress_options.Controls.Add(this.checkEdit_autoScroll);
        this.panel_progress_options.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel_progress_options.Location = new System.Drawing.Point(0, 121);
        this.panel_progress_options.Name = StringLookup.GetString(-1399662681);
        this.panel_progress_options.Size = new System.Drawing.Size(765, 36);
        this.panel_progress_options.TabIndex = 24;
        // 
        // checkEdit_autoScroll
        // 
        this.checkEdit_autoScroll.EditValue = true;
        this.checkEdit_autoScroll.Location = new System.Drawing.Point(13, 6);
        this.checkEdit_autoScroll.MenuManager = this.barManager;
        this.checkEdit_autoScroll.Name = StringLookup.GetString(-1399662670);
        this.checkEdit_autoScroll.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.checkEdit_autoScroll.Properties.Appearance.Options.UseFont = true;
        this.checkEdit_autoScroll.Properties.Caption = StringLookup.GetString(-1399662643);
        this.checkEdit_autoScroll.Size = new System.Drawing.Size(248, 25);
        this.checkEdit_autoScroll.TabIndex = 0;
        // 
        // outputEditor
        // 
        this.outputEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.outputEditor.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.outputEditor.Font = new System.Drawing.Font(editorFont, 10F);
        this.outputEditor.Location = new System.Drawing.Point(13, 29);
        this.outputEditor.Margin = new System.Windows.Forms.Padding(4);
        this.outputEditor.Name = StringLookup.GetString(-1399662614);
        this.outputEditor.SetReadOnly(true);
        this.outputEditor.Size = new System.Drawing.Size(739, 164);
        this.outputEditor.TabIndex = 24;
        // 
        // labelControl_output
        // 
        this.labelControl_output.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.labelControl_output.Appearance.Options.UseFont = true;
        this.labelControl_output.Location = new System.Drawing.Point(12, 6);
        this.labelControl_output.Name = StringLookup.GetString(-1399662597);
        this.labelControl_output.Size = new System.Drawing.Size(26, 21);
        this.labelControl_output.TabIndex = 23;
        this.labelControl_output.Text = StringLookup.GetString(-1399662825);
        // 
        // title_progress
        // 
        this.title_progress.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_progress.SetTitle(StringLookup.GetString(-1399662823));
        this.title_progress.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_progress.SetMessageText(StringLookup.GetString(-1399662785));
        this.title_progress.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_progress.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_progress.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_progress.Location = new System.Drawing.Point(0, 0);
        this.title_progress.Margin = new System.Windows.Forms.Padding(5);
        this.title_progress.Name = StringLookup.GetString(-1399662755);
        this.title_progress.SetCurrentIndex(0);
        this.title_progress.Size = new System.Drawing.Size(765, 68);
        this.title_progress.TabIndex = 36;
        // 
        // panel_options
        // 
        this.panel_options.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_options.Appearance.Options.UseFont = true;
        this.panel_options.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_options.Controls.Add(this.title_options);
        this.panel_options.Controls.Add(this.separator_options);
        this.panel_options.Controls.Add(this.groupControl_confirm);
        this.panel_options.Controls.Add(this.groupControl_options);
        this.panel_options.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_options.Location = new System.Drawing.Point(0, 30);
        this.panel_options.Name = StringLookup.GetString(-1399662739);
        this.panel_options.Size = new System.Drawing.Size(765, 435);
        this.panel_options.TabIndex = 12;
        // 
        // title_options
        // 
        this.title_options.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_options.SetTitle(StringLookup.GetString(-1399662728));
        this.title_options.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_options.SetMessageText(StringLookup.GetString(-1399663466));
        this.title_options.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_options.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_options.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_options.Location = new System.Drawing.Point(0, 2);
        this.title_options.Margin = new System.Windows.Forms.Padding(5);
        this.title_options.Name = StringLookup.GetString(-1399663416);
        this.title_options.SetCurrentIndex(0);
        this.title_options.Size = new System.Drawing.Size(765, 68);
        this.title_options.TabIndex = 37;
        // 
        // separator_options
        // 
        this.separator_options.BackColor = System.Drawing.SystemColors.Control;
        this.separator_options.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_options.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_options.Location = new System.Drawing.Point(0, 0);
        this.separator_options.Margin = new System.Windows.Forms.Padding(4);
        this.separator_options.Name = StringLookup.GetString(-1399672767);
        this.separator_options.Size = new System.Drawing.Size(765, 2);
        this.separator_options.TabIndex = 40;
        // 
        // groupControl_confirm
        // 
        this.groupControl_confirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupControl_confirm.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.groupControl_confirm.Appearance.Options.UseFont = true;
        this.groupControl_confirm.AppearanceCaption.Font = new System.Drawing.Font(defaultFont, 10F);
        this.groupControl_confirm.AppearanceCaption.Options.UseFont = true;
        this.groupControl_confirm.Controls.Add(this.checkEdit_confirm);
        this.groupControl_confirm.Location = new System.Drawing.Point(17, 218);
        this.groupControl_confirm.Name = StringLookup.GetString(-1399663394);
        this.groupControl_confirm.Size = new System.Drawing.Size(735, 62);
        this.groupControl_confirm.TabIndex = 39;
        this.groupControl_confirm.Text = StringLookup.GetString(-1399663372);
        // 
        // checkEdit_confirm
        // 
        this.checkEdit_confirm.Location = new System.Drawing.Point(15, 28);
        this.checkEdit_confirm.MenuManager = this.barManager;
        this.checkEdit_confirm.Name = StringLookup.GetString(-1399663609);
        this.checkEdit_confirm.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.checkEdit_confirm.Properties.Appearance.Options.UseFont = true;
        this.checkEdit_confirm.Properties.Caption = StringLookup.GetString(-1399663582);
        this.checkEdit_confirm.Size = new System.Drawing.Size(306, 25);
        this.checkEdit_confirm.TabIndex = 0;
        this.checkEdit_confirm.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.checkEdit_confirm_EditValueChanging);
        // 
        // groupControl_options
        // 
        this.groupControl_options.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupControl_options.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.groupControl_options.Appearance.Options.UseFont = true;
        this.groupControl_options.AppearanceCaption.Font = new System.Drawing.Font(defaultFont, 10F);
        this.groupControl_options.AppearanceCaption.Options.UseFont = true;
        this.groupControl_options.Controls.Add(this.checkEdit_options);
        this.groupControl_options.Controls.Add(this.ThreadCountSpin);
        this.groupControl_options.Controls.Add(this.labelControl_threadCount);
        this.groupControl_options.Controls.Add(this.BufferSizeSpin);
        this.groupControl_options.Controls.Add(this.labelControl_bufferSize);
        this.groupControl_options.Location = new System.Drawing.Point(15, 76);
        this.groupControl_options.Name = StringLookup.GetString(-1399663539);
        this.groupControl_options.Size = new System.Drawing.Size(735, 136);
        this.groupControl_options.TabIndex = 0;
        this.groupControl_options.Text = StringLookup.GetString(-1399663520);
        // 
        // checkEdit_options
        // 
        this.checkEdit_options.Location = new System.Drawing.Point(15, 32);
        this.checkEdit_options.MenuManager = this.barManager;
        this.checkEdit_options.Name = StringLookup.GetString(-1399663494);
        this.checkEdit_options.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.checkEdit_options.Properties.Appearance.Options.UseFont = true;
        this.checkEdit_options.Properties.Caption = StringLookup.GetString(-1399663221);
        this.checkEdit_options.Size = new System.Drawing.Size(306, 25);
        this.checkEdit_options.TabIndex = 0;
        // 
        // ThreadCountSpin
        // 
        this.ThreadCountSpin.EditValue = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.ThreadCountSpin.Location = new System.Drawing.Point(299, 96);
        this.ThreadCountSpin.Margin = new System.Windows.Forms.Padding(4);
        this.ThreadCountSpin.Name = StringLookup.GetString(-1399663198);
        this.ThreadCountSpin.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.ThreadCountSpin.Properties.Appearance.Options.UseFont = true;
        this.ThreadCountSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.ThreadCountSpin.Properties.IsFloatValue = false;
        this.ThreadCountSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        this.ThreadCountSpin.Properties.MaxValue = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.ThreadCountSpin.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.ThreadCountSpin.Size = new System.Drawing.Size(67, 28);
        this.ThreadCountSpin.TabIndex = 2;
        // 
        // labelControl_threadCount
        // 
        this.labelControl_threadCount.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.labelControl_threadCount.Appearance.Options.UseFont = true;
        this.labelControl_threadCount.Location = new System.Drawing.Point(17, 99);
        this.labelControl_threadCount.Name = StringLookup.GetString(-1399663162);
        this.labelControl_threadCount.Size = new System.Drawing.Size(275, 21);
        this.labelControl_threadCount.TabIndex = 28;
        this.labelControl_threadCount.Text = StringLookup.GetString(-1399663149);
        // 
        // BufferSizeSpin
        // 
        this.BufferSizeSpin.EditValue = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.BufferSizeSpin.Location = new System.Drawing.Point(113, 64);
        this.BufferSizeSpin.Margin = new System.Windows.Forms.Padding(4);
        this.BufferSizeSpin.Name = StringLookup.GetString(-1399663353);
        this.BufferSizeSpin.Properties.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.BufferSizeSpin.Properties.Appearance.Options.UseFont = true;
        this.BufferSizeSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.BufferSizeSpin.Properties.IsFloatValue = false;
        this.BufferSizeSpin.Properties.Mask.EditMask = StringLookup.GetString(-1399663170);
        this.BufferSizeSpin.Properties.MaxValue = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this.BufferSizeSpin.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.BufferSizeSpin.Size = new System.Drawing.Size(97, 28);
        this.BufferSizeSpin.TabIndex = 1;
        // 
        // labelControl_bufferSize
        // 
        this.labelControl_bufferSize.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.labelControl_bufferSize.Appearance.Options.UseFont = true;
        this.labelControl_bufferSize.Location = new System.Drawing.Point(36, 68);
        this.labelControl_bufferSize.Name = StringLookup.GetString(-1399663343);
        this.labelControl_bufferSize.Size = new System.Drawing.Size(76, 21);
        this.labelControl_bufferSize.TabIndex = 25;
        this.labelControl_bufferSize.Text = StringLookup.GetString(-1399663325);
        // 
        // panel_database
        // 
        this.panel_database.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_database.Appearance.Options.UseFont = true;
        this.panel_database.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_database.Controls.Add(this.separator_database);
        this.panel_database.Controls.Add(this.databaseSettingsPanel);
        this.panel_database.Controls.Add(this.title_database);
        this.panel_database.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_database.Location = new System.Drawing.Point(0, 30);
        this.panel_database.Name = StringLookup.GetString(-1399663300);
        this.panel_database.Size = new System.Drawing.Size(765, 435);
        this.panel_database.TabIndex = 17;
        // 
        // separator_database
        // 
        this.separator_database.BackColor = System.Drawing.SystemColors.Control;
        this.separator_database.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_database.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_database.Location = new System.Drawing.Point(0, 68);
        this.separator_database.Margin = new System.Windows.Forms.Padding(4);
        this.separator_database.Name = StringLookup.GetString(-1399663286);
        this.separator_database.Size = new System.Drawing.Size(765, 2);
        this.separator_database.TabIndex = 37;
        // 
        // databaseSettingsPanel
        // 
        this.databaseSettingsPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.databaseSettingsPanel.SetTimeoutSeconds(null);
        this.databaseSettingsPanel.Font = new System.Drawing.Font(editorFont, 10F);
        this.databaseSettingsPanel.Location = new System.Drawing.Point(15, 77);
        this.databaseSettingsPanel.Margin = new System.Windows.Forms.Padding(4);
        this.databaseSettingsPanel.Name = StringLookup.GetString(-1399663269);
        this.databaseSettingsPanel.Size = new System.Drawing.Size(369, 199);
        this.databaseSettingsPanel.TabIndex = 36;
        // 
        // title_database
        // 
        this.title_database.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_database.SetTitle(StringLookup.GetString(-1399664591));
        this.title_database.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_database.SetMessageText(StringLookup.GetString(-1399664553));
        this.title_database.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_database.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_database.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_database.Location = new System.Drawing.Point(0, 0);
        this.title_database.Margin = new System.Windows.Forms.Padding(5);
        this.title_database.Name = StringLookup.GetString(-1399663240);
        this.title_database.SetCurrentIndex(0);
        this.title_database.Size = new System.Drawing.Size(765, 68);
        this.title_database.TabIndex = 35;
        // 
        // panel_mapping
        // 
        this.panel_mapping.Appearance.Font = new System.Drawing.Font(defaultFont, 10F);
        this.panel_mapping.Appearance.Options.UseFont = true;
        this.panel_mapping.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panel_mapping.Controls.Add(this.separator_mapping);
        this.panel_mapping.Controls.Add(this.title_mapping);
        this.panel_mapping.Controls.Add(this.treeList_mapping);
        this.panel_mapping.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel_mapping.Location = new System.Drawing.Point(0, 30);
        this.panel_mapping.Name = StringLookup.GetString(-1399666025);
        this.panel_mapping.Size = new System.Drawing.Size(765, 435);
        this.panel_mapping.TabIndex = 22;
        // 
        // separator_mapping
        // 
        this.separator_mapping.BackColor = System.Drawing.SystemColors.Control;
        this.separator_mapping.Dock = System.Windows.Forms.DockStyle.Top;
        this.separator_mapping.SetLineColor(System.Drawing.SystemColors.ScrollBar);
        this.separator_mapping.Location = new System.Drawing.Point(0, 68);
        this.separator_mapping.Margin = new System.Windows.Forms.Padding(4);
        this.separator_mapping.Name = StringLookup.GetString(-1399666002);
        this.separator_mapping.Size = new System.Drawing.Size(765, 2);
        this.separator_mapping.TabIndex = 38;
        // 
        // title_mapping
        // 
        this.title_mapping.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.title_mapping.SetTitle(StringLookup.GetString(-1399665985));
        this.title_mapping.SetTitleFont(new System.Drawing.Font(defaultFont, 10F, System.Drawing.FontStyle.Bold));
        this.title_mapping.SetMessageText(StringLookup.GetString(-1399665954));
        this.title_mapping.SetMessageFont(new System.Drawing.Font(defaultFont, 10F));
        this.title_mapping.Dock = System.Windows.Forms.DockStyle.Top;
        this.title_mapping.Font = new System.Drawing.Font(defaultFont, 10F);
        this.title_mapping.Location = new System.Drawing.Point(0, 0);
        this.title_mapping.Margin = new System.Windows.Forms.Padding(5);
        this.title_mapping.Name = StringLookup.GetString(-1399666166);
        this.title_mapping.SetCurrentIndex(0);
        this.title_mapping.Size = new System.Drawing.Size(765, 68);
        this.title_mapping.TabIndex = 36;
        // 
        // treeList_mapping
        // 
        this.treeList_mapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.treeList_mapping.Appearance.HeaderPanel.Font = new System.Drawing.Font(defaultFont, 10F);
        this.treeList_mapping.Appearance.HeaderPanel.Options.UseFont = true;
        this.treeList_mapping.Appearance.Row.Font = new System.Drawing.Font(defaultFont, 10F);
        this.treeList_mapping.Appearance.Row.Options.UseFont = true;
        this.treeList_mapping.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.column_mapping_key,
        this.column_mapping_value});
        this.treeList_mapping.Location = new System.Drawing.Point(15, 78);
        this.treeList_mapping.Name = StringLookup.GetString(-1399666157);
        this.treeList_mapping.OptionsLayout.AddNewColumns = false;
        this.treeList_mapping.OptionsMenu.EnableColumnMenu = false;
        this.treeList_mapping.OptionsMenu.EnableFooterMenu = false;
        this.treeList_mapping.OptionsView.ShowRoot = false;
        this.treeList_mapping.Size = new System.Drawing.Size(735, 348);
        this.treeList_mapping.TabIndex = 37;
        this.treeList_mapping.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_mapping_CellValueChanged);
        // 
        // column_mapping_key
        // 
        this.column_mapping_key.Caption = StringLookup.GetString(-1399666134);
        this.column_mapping_key.FieldName = StringLookup.GetString(-1399666134);
        this.column_mapping_key.Name = StringLookup.GetString(-1399666110);
        this.column_mapping_key.OptionsColumn.AllowEdit = false;
        this.column_mapping_key.OptionsColumn.AllowMove = false;
        this.column_mapping_key.OptionsColumn.AllowMoveToCustomizationForm = false;
        this.column_mapping_key.OptionsColumn.ReadOnly = true;
        this.column_mapping_key.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.column_mapping_key.Visible = true;
        this.column_mapping_key.VisibleIndex = 0;
        // 
        // column_mapping_value
        // 
        this.column_mapping_value.Caption = StringLookup.GetString(-1399666086);
        this.column_mapping_value.FieldName = StringLookup.GetString(-1399666056);
        this.column_mapping_value.Name = StringLookup.GetString(-1399665774);
        this.column_mapping_value.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.column_mapping_value.Visible = true;
        this.column_mapping_value.VisibleIndex = 1;
        // 
        // ConfigurationPanel
        // 
        this.Controls.Add(this.panel_progress);
        this.Controls.Add(this.panel_mapping);
        this.Controls.Add(this.panel_options);
        this.Controls.Add(this.panel_selection);
        this.Controls.Add(this.panel_database);
        this.Controls.Add(this.panel_parameters);
        this.Controls.Add(this.panel_general);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font(editorFont, 10F);
        this.Margin = new System.Windows.Forms.Padding(5);
        this.Name = StringLookup.GetString(-1399665738);
        this.Size = new System.Drawing.Size(765, 465);
        ((System.ComponentModel.ISupportInitialize)(this.panel_general)).EndInit();
        this.panel_general.ResumeLayout(false);
        this.panel_general.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_general_second.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_general_first.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_parameters)).EndInit();
        this.panel_parameters.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panel_selection)).EndInit();
        this.panel_selection.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panel_progress)).EndInit();
        this.panel_progress.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer_progress.Panel1)).EndInit();
        this.splitContainer_progress.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer_progress.Panel2)).EndInit();
        this.splitContainer_progress.Panel2.ResumeLayout(false);
        this.splitContainer_progress.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer_progress)).EndInit();
        this.splitContainer_progress.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.treeList_progress)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_progress_options)).EndInit();
        this.panel_progress_options.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_autoScroll.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_options)).EndInit();
        this.panel_options.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl_confirm)).EndInit();
        this.groupControl_confirm.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_confirm.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl_options)).EndInit();
        this.groupControl_options.ResumeLayout(false);
        this.groupControl_options.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit_options.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ThreadCountSpin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BufferSizeSpin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panel_database)).EndInit();
        this.panel_database.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panel_mapping)).EndInit();
        this.panel_mapping.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.treeList_mapping)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
