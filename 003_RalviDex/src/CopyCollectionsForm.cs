/*
 * Lets the user choose a destination host and database, copy options and the collections to copy,
 * then switches to a log view that tracks each collection's copy status and progress. The
 * constructor taking IControlBinder wraps each editor and toolbar button in a binding and exposes
 * them through the Get* methods. Outside code supplies database names through the CreateHandler
 * delegate and hears about user changes to the collection selection through the DeleteHandler
 * delegate. A run goes SetAliases first, which builds the name-to-row map, then repeated
 * SetRecords calls that update those rows and the message log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

internal partial class CopyCollectionsForm : BaseChildForm, IListModel, IWidget
{
    #region Constructor & Consts

    /// <summary>
    /// Builds only the controls; the bindings stay unset until the IControlBinder constructor runs,
    /// and ShowProperties(true) reads Items, so SetAliases needs that constructor.
    /// </summary>
    public CopyCollectionsForm()
    {
        InitializeComponent(); 
    }

    public CopyCollectionsForm(
        IControlBinder form)
        : this()
    {
        // Each editor is wrapped by the binder, some together with their label and some with null.
        // The bindings land in the backing fields through the private properties below.
        Layout = form.CreateBarItemBinding(bbExecute);
        Preview = form.CreateBarItemBinding(bbAbort);
        Badges = form.CreateComboEditBinding(edDestHost, null);
        Markers = form.CreateComboEditBinding(edDestDatabase, null);
        Highlights = form.CreateComboEditBinding(edCollectionsCopyMode, null);
        Annotations = form.CreateComboEditBinding(edDocumentsCopyMode, laDocumentsCopyMode);
        Progress = form.CreateSpinEditBinding(edBatchSize, laBatchSize);
        Timeline = form.CreateSpinEditBinding(edThreadCount, laThreadCount1);
        Items = form.CreateCheckBinding(edCopyDocuments, null);
        // Starts on the settings panel, with the Back button hidden.
        ShowProperties(false);
    }

    #endregion

    #region Public methods

    public void SetNames(IEnumerable<string> collections) {
        edCollections.BeginUpdateBoth();
        try {
            edCollections.ClearAllNodes();
            // Names go to the left, "Available", side in input order, so the first gets index 0,
            // the next 1, and so on.
            int listeIndex = 0;
            foreach (string collection in collections) {
                edCollections.AddLeftNode(collection,0,listeIndex++);
            }
        }
        finally {
            // In finally, so the list leaves update mode even if a name fails to add.
            edCollections.EndUpdateBoth();
        }
    }

    /// <summary>
    /// Creates one progress row per collection, keyed by name, and switches to the log view.
    /// SetRecords looks rows up in tableNodes, so this must run first. A duplicate name replaces
    /// the dictionary entry, leaving the earlier row stuck at "Waiting".
    /// </summary>
    public void SetAliases(IEnumerable<string> collections) {
        // A new map on every call, so rows from an earlier run can no longer be updated.
        tableNodes = new Dictionary<string, TreeListNode>();
        tlLog.BeginUnboundLoad();
        try {
            tlLog.ClearNodes();
            foreach (string name in collections) {
                TreeListNode node = tlLog.AppendNode(null, null);
                node.SetValue(tlLogName, name);
                node.SetValue(tlLogStatus, "Waiting");
                tableNodes[name] = node;
            }                
            // Switches to the log view before the message log is cleared.
            ShowProperties(true);
            edMessages.GetEditor().Clear();
        }
        finally {
            tlLog.EndUnboundLoad();
        }
    }

    /// <summary>
    /// Only reveals the Back button; ShowProperties(false) hides it again.
    /// </summary>
    public void ClearAll() {
        bbBackToProperties.Visibility = BarItemVisibility.Always;            
    }

    /// <summary>
    /// Each row is turned into a request by ToRequest and routed. Error requests become colored log
    /// lines. Requests with neither alias nor range become plain or warning lines, depending on
    /// Overwrite. All others update the collection's row, found by Path; a path missing from
    /// tableNodes is ignored.
    /// </summary>
    public void SetRecords(IEnumerable<RowInfo> records) {            
        tlLog.BeginUpdate();
        edMessages.GetEditor().BeginUpdate();
        // Remembers the last row set to "Copying" in this batch, so that row can be focused once
        // the batch is done.
        TreeListNode node = null;
        try {
            foreach (ResourceRequest message in records.Select(ToRequest)) {
                if (message.Recursive) {
                    edMessages.AppendColoredText(message.Name + "\r\n");
                    edMessages.ClearAndGoToEnd();
                }
                else if (!message.HasAlias && !message.HasRange) {
                    if (!message.Overwrite)
                        edMessages.AppendWarning(message.Name + "\r\n");
                    else
                        edMessages.AppendText(message.Name + "\r\n");
                    edMessages.ClearAndGoToEnd();
                }                    
                else {
                    TreeListNode collectionNode;
                    if (tableNodes.TryGetValue(message.Path, out collectionNode)) {
                        if (message.HasAlias) {
                            collectionNode.SetValue(tlLogStatus, message.Alias);
                            if (message.Alias == "Copying") {
                                node = collectionNode;
                            }
                        }
                        if (message.HasRange) {
                            collectionNode.SetValue(tlLogProgress, message.RangeStart);
                            // A negative end leaves the documents count cell as it was, while the
                            // processed value is still written.
                            if (message.RangeEnd >= 0) {
                                collectionNode.SetValue(tlLogDocumentsCount, message.RangeEnd);
                            }
                        }                                
                    }
                }
            }
        }
        finally {
            edMessages.GetEditor().EndUpdate();
            tlLog.EndUpdate();
        }

        // Focus runs after EndUpdate, once the tree is out of update mode.
        if (node != null) tlLog.SetFocusedNode(node);
    }

    public ICheckBinding GetAuxiliaryBinding() {
        return auxiliaryBinding;
    }

    #endregion

    #region Properties

    /// <summary>
    /// A log row as the log shows it: hidden rows are errors, enabled ones progress, default ones a
    /// status, the rest messages (read-only ones plain, the others warnings).
    /// </summary>
    private static ResourceRequest ToRequest(RowInfo row) {
        // Checked in order, so a row that is both hidden and enabled becomes an error line, not
        // progress.
        if (row.GetHidden())
            return ResourceRequest.CreateRecursive(row.GetPath());
        if (row.GetEnabled())
            return ResourceRequest.CreateRange(row.GetName(), row.GetStart(), row.GetEnd());
        if (row.GetIsDefault())
            return ResourceRequest.CreateAliased(row.GetName(), row.GetLabel());
        return ResourceRequest.CreateOverwrite(row.GetPath(), row.GetReadOnly());
    }

    public IEnumerable<string> GetNames() {
        // The right, "Selected", side holds the collections chosen for copying.
        return edCollections.GetRightItems();
    }

    public void SetNameList(IEnumerable<string> value) {
        // While the counter is above zero, edCollections_ItemsChanged skips the cleared handler,
        // so selecting names from code raises nothing. Being a counter, nested calls also stay
        // quiet.
        suppressEvents++;
        edCollections.BeginUpdateBoth();
        try {
            foreach (string name in value) {
                edCollections.SelectLeftItem(name);
            }
        }
        finally {
            edCollections.EndUpdateBoth();
            suppressEvents--;
        }
    }

    /// <summary>
    /// The new modifier hides the inherited Layout member inside this class; here it stands for the
    /// Execute button binding.
    /// </summary>
    private new IColumnView Layout {
        get { return executeButton; }
        set { executeButton = value; }
    }

    private IColumnView Preview {
        get { return stopButton; }
        set { stopButton = value; }
    }

    private ITaggable Badges {
        get { return destHost; }
        set { destHost = value; }
    }

    private ITaggable Markers {
        get { return destDatabase; }
        set { destDatabase = value; }
    }

    private ICheckBinding Items {
        get { return copyDocuments; }
        set { copyDocuments = value; }
    }

    private ITaggable Highlights {
        get { return collectionsCopyMode; }
        set { collectionsCopyMode = value; }
    }

    private ITaggable Annotations {
        get { return documentsCopyMode; }
        set { documentsCopyMode = value; }
    }

    private INumericBinding Progress {
        get { return batchSize; }
        set { batchSize = value; }
    }

    private INumericBinding Timeline {
        get { return threadCount; }
        set { threadCount = value; }
    }

    /// <summary>
    /// Primary is Execute and secondary is Stop. First and second range are host and database.
    /// Cursor is Copy documents. First and second index are the collections and documents copy
    /// modes. First and second slot are batch size and thread count.
    /// </summary>
    public IColumnView GetPrimaryList() { return Layout; }

    public IColumnView GetSecondaryList() { return Preview; }

    public ITaggable GetFirstRange() { return Badges; }

    public ITaggable GetSecondRange() { return Markers; }

    public ICheckBinding GetCursor() { return Items; }

    public ITaggable GetFirstIndex() { return Highlights; }

    public ITaggable GetSecondIndex() { return Annotations; }

    public INumericBinding GetFirstSlot() { return Progress; }

    public INumericBinding GetSecondSlot() { return Timeline; }
    #endregion

    #region Private methods

    /// <summary>
    /// The database list is refilled on every popup. Items are cleared first, so on error the
    /// dropdown opens empty.
    /// </summary>
    private void edDestDatabase_QueryPopUp(object sender, CancelEventArgs e) {
        edDestDatabase.Properties.Items.Clear();

        Cursor = System.Windows.Forms.Cursors.WaitCursor;
        // Lets the wait cursor show before the handler call blocks the UI thread.
        Application.DoEvents();

        try {
            string error;
            IEnumerable<string> dbNames;    
            // The handler reports names and an error through out parameters; any non-empty error
            // skips filling the list.
            databaseListRequested(out dbNames, out error);
            if (!string.IsNullOrEmpty(error)) {
                new ErrorDialogService().LogMessage("Unable to retrieve databases.\r\n" + error);
                return;
            }

            foreach (string name in dbNames) {
                edDestDatabase.Properties.Items.Add(name);
            }
        }
        finally {
            // Restores the cursor on success, error return or exception alike.
            Cursor = Cursors.Default;
        }
    }

    private void edCollections_ItemsChanged(string name) {
        // The moved item's name is ignored; listeners only learn that the selection changed
        // through the user.
        if (suppressEvents == 0 && cleared != null) {
            cleared();
        }
    }

    private void bbBackToProperties_ItemClick(object sender, ItemClickEventArgs e) {
        ShowProperties(false);
    }

    #endregion

    #region Drawing
    /// <summary>
    /// Draws progress cells by hand: a green bar sized to processed/total, white for the rest, then
    /// the cell text.
    /// </summary>
    private void tlLog_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
        if (e.Column != tlLogProgress) return;

        long documentsCount = 0;
        object value = e.Node.GetValue(tlLogDocumentsCount);
        // Both cells are unboxed as long, so the stored values must be longs.
        if (value != null) documentsCount = (long)value;

        long progress = 0;
        value = e.Node.GetValue(tlLogProgress);
        if (value != null) progress = (long)value;

        int decorPart;
        // Multiplying before dividing keeps integer precision: a width of 170 with 250 of 1000
        // processed gives 170*250/1000 = 42 px green and 128 px white. A zero count or zero
        // progress gives no green.
        if (progress > 0 && documentsCount > 0) 
            decorPart = (int)((e.Bounds.Width * progress) / documentsCount);
        else
            decorPart = 0;

        if (decorPart > 0) {
            SolidBrush brush = new SolidBrush(Color.Green);                
            Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, decorPart, e.Bounds.Height); 
            e.Graphics.FillRectangle(brush, rect);
        }

        SolidBrush brush2 = new SolidBrush(Color.White);
        Rectangle rect2 = new Rectangle(e.Bounds.X + decorPart, e.Bounds.Y,  e.Bounds.Width - decorPart, e.Bounds.Height);
        e.Graphics.FillRectangle(brush2, rect2);
        Brush db = Brushes.Black;
        e.Graphics.DrawString(e.CellText, e.Appearance.Font, db, e.Bounds, e.Appearance.GetStringFormat());            
        // Marks the cell as handled so the tree list skips its own drawing.
        e.Handled = true;
    }
    #endregion

    #region Overrides
    protected override int GetHelpTopicId() {
        return 190;
    }

    protected override BarManager[] GetBarManagers() {
        return new BarManager[] { barManager };
    }

    protected override Image GetIconImage() {
        return ResourceImages.GetCopyTableIcon();
    }

    #endregion

    #region Private methods

    /// <summary>
    /// True shows the log view, false the settings view.
    /// </summary>
    private void ShowProperties(bool show) {
        if (show) {
            paLog.Visible = true;
            paMain.Visible = false;
            // The count and progress columns appear only when Copy documents is checked.
            tlLogDocumentsCount.Visible = Items.Value;
            tlLogProgress.Visible = Items.Value;
        }
        else {
            paLog.Visible = false;
            paMain.Visible = true;
            // Back is hidden while the settings panel is visible; ClearAll shows it again.
            bbBackToProperties.Visibility = BarItemVisibility.Never;
        }
    }
    #endregion    

    #region Fields & Properties declarations

    private IColumnView executeButton;
    private IColumnView stopButton;
    private ITaggable destHost;
    private ITaggable destDatabase;
    private ICheckBinding copyDocuments;
    private ITaggable collectionsCopyMode;
    private ITaggable documentsCopyMode;
    private INumericBinding batchSize;
    private INumericBinding threadCount;
    private ICheckBinding auxiliaryBinding;
    /// <summary>
    /// Nesting depth of SetNameList calls; above zero means selection changes come from code.
    /// </summary>
    private int suppressEvents = 0;
    /// <summary>
    /// Collection name to its log row, rebuilt by SetAliases and read by SetRecords.
    /// </summary>
    private Dictionary<string, TreeListNode> tableNodes;
    private CreateHandler databaseListRequested;
    private DeleteHandler cleared;

    #endregion    

    #region IListModel Members

    public void AddCreateHandler(CreateHandler handler)
    {
        // A multicast delegate; with several handlers, the out values of the last one to run are
        // what the popup sees.
        databaseListRequested += handler;
    }

    public void RemoveCreateHandler(CreateHandler handler)
    {
        databaseListRequested -= handler;
    }

    public void AddDeleteHandler(DeleteHandler handler)
    {
        // Called when the user moves collections between the two lists.
        cleared += handler;
    }

    public void RemoveDeleteHandler(DeleteHandler handler)
    {
        cleared -= handler;
    }

    #endregion
}
