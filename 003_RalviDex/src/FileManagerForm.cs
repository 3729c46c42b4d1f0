/*
 * Shows a list of stored files in a DevExpress tree list. Each row holds an id, name, upload date,
 * content type and formatted size, and its Tag holds a FileEntry with the id and a BsonDocument.
 * Callers bracket a batch of Load calls between Activate and Deactivate, and look rows up or focus
 * them by file id. When the focused row changes, handlers added through AddDocumentSaved are
 * called with EventKind.Select. The counter _disableFileSelectEvents is shared by every method
 * that changes focus, so changes made from code raise no notification.
 */
using System;
using MongoDB.Driver.Builders;
using MongoDB.Bson;
using System.IO;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

internal class FileManagerForm : BaseChildForm, IRecordDocument, IWidget
{
    /// <summary>
    /// Nesting counter, not a flag: each suppressing caller adds one and later removes one, and
    /// focus events pass through only while it is zero.
    /// </summary>
    int _disableFileSelectEvents;

    //raised when the user selects a file node
    private ActionRequestedHandler Connected;

    /// <summary>
    /// Leaves every button and combo binding null, so the Get...Button and GetFormatBinding
    /// accessors return null.
    /// </summary>
    public FileManagerForm() {
        InitializeComponent();
    }

    public FileManagerForm(IControlBinder barItems) {

        this.InitializeComponent();

        // The binding fields wrap bar items whose names differ: saveButton wraps bbAddFiles,
        // cancelButton wraps bbRemoveFile, previousButton wraps bbOpenFile and nextButton wraps
        // bbSaveToDisk.
        this.refreshButton = barItems.CreateBarItemBinding(this.bbRefresh);
        this.saveButton = barItems.CreateBarItemBinding(bbAddFiles);
        this.cancelButton = barItems.CreateBarItemBinding(bbRemoveFile);
        this.previousButton = barItems.CreateBarItemBinding(bbOpenFile);
        this.nextButton = barItems.CreateBarItemBinding(bbSaveToDisk);
        this.formatBinding = barItems.CreateBarComboEditBinding(beCollectionName);

        // Right-clicking the list shows pmFiles, which links the same buttons as the toolbar but
        // not the collection combo.
        this.barManager1.SetPopupContextMenu(this.tlFiles, this.pmFiles);

    }

    /// <summary>
    /// Handles the FocusedNodeChanged event of the tlFiles control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="DevExpress.XtraTreeList.FocusedNodeChangedEventArgs"/> instance containing the event data.</param>
    private void tlFiles_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
        // Skipped while loading, deleting or focusing from code, so only user-driven focus changes
        // reach the handlers.
        if (this._disableFileSelectEvents != 0)
            return;
        this.FileSelect(EventKind.Select);
    }

    /// <summary>
    /// Handles the MouseDoubleClick event of the tlFiles control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
    private void tlFiles_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        DevExpress.XtraTreeList.TreeListHitInfo hit = this.tlFiles.CalcHitInfo(e.Location);
        // Clicks on headers or empty space give no node or a non-cell hit and are ignored. Clear
        // is only called while the binding that wraps bbOpenFile reports enabled.
        if ((hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell) && (hit.Node != null))
            if (this.previousButton.IsEnabled())
                this.previousButton.Clear();
    }

    /// <summary>
    /// Must be followed by Deactivate. Until then the list does not repaint, and nodes added by
    /// Load raise no select notification.
    /// </summary>
    public void Activate() {
        this._disableFileSelectEvents++;
        this.tlFiles.BeginUpdate();
        this.tlFiles.BeginUnboundLoad();
    }

    public void Deactivate() {
        this.tlFiles.EndUnboundLoad();
        this.tlFiles.EndUpdate();
        // The guard keeps an extra Deactivate from taking the counter below zero, which would
        // block select events.
        if (this._disableFileSelectEvents > 0)
            this._disableFileSelectEvents--;
    }

    /// <summary>
    /// Removes every file row.
    /// </summary>
    public void Reset() {
        this.tlFiles.ClearNodes();
    }

    /// <summary>
    /// Appends a top-level row. Call it between Activate and Deactivate when adding many rows.
    /// </summary>
    public void Load(string id, string filename, string uploaddate, string contenttype, int filesize, BsonDocument doc) {

        TreeListNode node = this.tlFiles.AppendNode(null, null);

        node.SetValue(this.tlcFileId, id);
        node.SetValue(this.tlcFilename, filename);
        node.SetValue(this.tlcUploadDate, uploaddate);
        node.SetValue(this.tlcContentType, contenttype);

        string strsize;
        // Sizes under 2048 bytes show as a bare number, sizes above 2097152 show whole MB, and the
        // rest show whole KB, all rounded down by integer division. For example, 1500 gives
        // "1500", 5000 gives "4KB", 3000000 gives "2MB", and exactly 2097152 gives "2048KB".
        if (filesize < 2048)
            strsize = filesize.ToString();
        else
            if (filesize > 2097152) //>2M = MB
                strsize = string.Format("{0}MB", filesize / 1024 / 1024);
            else
                strsize = string.Format("{0}KB", filesize / 1024);
        
        node.SetValue(this.tlcFileSize, strsize);

        // FindNode and GetDocumentText cast every node's Tag to FileEntry, so each node must be
        // created here.
        FileEntry data = new FileEntry(id, doc);
        node.Tag = data;


    }

    /// <summary>
    /// Removes the row with the given id. Nothing happens when no row matches.
    /// </summary>
    public void ShowError(string id) {

        TreeListNode node = this.FindNode(id);
        if (node != null) {
            // Deleting the focused row moves focus. The counter hides that change from handlers,
            // and finally restores the counter even if DeleteNode throws.
            this._disableFileSelectEvents++;
            try {
                this.tlFiles.DeleteNode(node);
            }
            finally {
                this._disableFileSelectEvents--;
            }
        }
    }

    private IColumnView saveButton;
    private IColumnView cancelButton;
    private IColumnView previousButton;
    private IColumnView nextButton;
    private IColumnView refreshButton;
    private ITaggable formatBinding;

    public IColumnView GetSaveButton() {
        return this.saveButton;
    }

    public IColumnView GetCancelButton() {
        return this.cancelButton;
    }

    public IColumnView GetPreviousButton() {
        return this.previousButton;
    }

    public IColumnView GetNextButton() {
        return this.nextButton;
    }

    public IColumnView GetRefreshButton() {
        return this.refreshButton;
    }

    public ITaggable GetFormatBinding() {
        return this.formatBinding;
    }

    public void AddDocumentSaved(ActionRequestedHandler handler) {
        this.Connected += handler;
    }

    public void RemoveDocumentSaved(ActionRequestedHandler handler) {
        this.Connected -= handler;
    }

    /// <summary>
    /// Returns the focused row's file id, or null when no row has focus.
    /// </summary>
    public string GetDocumentText() {
        if (this.tlFiles.FocusedNode == null) return null;
        return ((FileEntry)this.tlFiles.FocusedNode.Tag).FileId();
    }

    /// <summary>
    /// A null value clears the focus. An id that matches no row leaves the focus as it is.
    /// </summary>
    public void SetDocumentText(string value) {
        TreeListNode node; //null value = deselect
        if (value == null)
            node = null;
        else {
            node = FindNode(value);
            if (node == null)
                return;
        }

        // Focusing from code is not reported to handlers, so they are not called back for a change
        // the caller made itself.
        this._disableFileSelectEvents++;
        try {
            this.tlFiles.SetFocusedNode(node);
        }
        finally {
            this._disableFileSelectEvents--;
        }
    }

    protected override int GetHelpTopicId()
    {
        return 340;
    }

    protected override System.Drawing.Image GetIconImage()
    {
        return ImageResources2.GetFilesManagerIcon();
    }

    private void FileSelect(EventKind type) {
        if (Connected != null)
            Connected(type);
    }

    private TreeListNode FindNode(string id) {
        // Searches top-level rows one by one and returns the first match, or null. With duplicate
        // ids, later rows are never found.
        return this.tlFiles.Nodes.Cast<TreeListNode>().FirstOrDefault(t => ((FileEntry)t.Tag).FileId() == id);
    }

    /// <summary>
    /// Gets the bar managers.
    /// </summary>
    protected override DevExpress.XtraBars.BarManager[] GetBarManagers() {
        return new DevExpress.XtraBars.BarManager[] {
            this.barManager1
        };
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null))
            components.Dispose();
        
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileManagerForm));
            this.paMain = new DevExpress.XtraEditors.PanelControl();
            this.tlFiles = new DevExpress.XtraTreeList.TreeList();
            this.tlcFilename = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUploadDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcContentType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.beCollectionName = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bbAddFiles = new DevExpress.XtraBars.BarButtonItem();
            this.bbRemoveFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.bbSaveToDisk = new DevExpress.XtraBars.BarButtonItem();
            this.bbRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pmFiles = new DevExpress.XtraBars.PopupMenu();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
            this.paMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // paMain
            // 
            this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.paMain.Controls.Add(this.tlFiles);
            this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paMain.Location = new System.Drawing.Point(0, 27);
            this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.paMain.Margin = new System.Windows.Forms.Padding(4);
            this.paMain.Name = "paMain";
            this.paMain.Size = new System.Drawing.Size(821, 367);
            this.paMain.TabIndex = 0;
            // 
            // tlFiles
            // 
            this.tlFiles.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tlFiles.Appearance.HeaderPanel.Options.UseFont = true;
            this.tlFiles.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            this.tlFiles.Appearance.Row.Options.UseFont = true;
            this.tlFiles.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFilename,
            this.tlcFileSize,
            this.tlcUploadDate,
            this.tlcContentType,
            this.tlcFileId});
            this.tlFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlFiles.Location = new System.Drawing.Point(0, 0);
            this.tlFiles.Margin = new System.Windows.Forms.Padding(4);
            this.tlFiles.Name = "tlFiles";
            this.tlFiles.OptionsBehavior.Editable = false;
            this.tlFiles.OptionsView.AutoWidth = false;
            this.tlFiles.OptionsView.ShowRoot = false;
            this.tlFiles.Size = new System.Drawing.Size(821, 367);
            this.tlFiles.TabIndex = 0;
            this.tlFiles.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlFiles_FocusedNodeChanged);
            this.tlFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlFiles_MouseDoubleClick);
            // 
            // tlcFilename
            // 
            this.tlcFilename.Caption = "File Name";
            this.tlcFilename.FieldName = "Filename";
            this.tlcFilename.Name = "tlcFilename";
            this.tlcFilename.Visible = true;
            this.tlcFilename.VisibleIndex = 0;
            this.tlcFilename.Width = 383;
            // 
            // tlcFileSize
            // 
            this.tlcFileSize.AppearanceCell.Options.UseTextOptions = true;
            this.tlcFileSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcFileSize.Caption = "File Size";
            this.tlcFileSize.FieldName = "FileSize";
            this.tlcFileSize.Name = "tlcFileSize";
            this.tlcFileSize.OptionsColumn.FixedWidth = true;
            this.tlcFileSize.Visible = true;
            this.tlcFileSize.VisibleIndex = 1;
            this.tlcFileSize.Width = 84;
            // 
            // tlcFileId
            // 
            this.tlcFileId.Caption = "File Id";
            this.tlcFileId.FieldName = "File Id";
            this.tlcFileId.Name = "tlcFileId";
            this.tlcFileId.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.tlcFileId.Visible = true;
            this.tlcFileId.VisibleIndex = 4;
            this.tlcFileId.Width = 219;
            // 
            // tlcUploadDate
            // 
            this.tlcUploadDate.Caption = "Upload Date";
            this.tlcUploadDate.FieldName = "UploadDate";
            this.tlcUploadDate.Name = "tlcUploadDate";
            this.tlcUploadDate.OptionsColumn.FixedWidth = true;
            this.tlcUploadDate.Visible = true;
            this.tlcUploadDate.VisibleIndex = 2;
            this.tlcUploadDate.Width = 168;
            // 
            // tlcContentType
            // 
            this.tlcContentType.Caption = "Content Type";
            this.tlcContentType.FieldName = "ContentType";
            this.tlcContentType.Name = "tlcContentType";
            this.tlcContentType.OptionsColumn.FixedWidth = true;
            this.tlcContentType.Visible = true;
            this.tlcContentType.VisibleIndex = 3;
            this.tlcContentType.Width = 219;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbAddFiles,
            this.bbRemoveFile,
            this.bbOpenFile,
            this.bbRefresh,
            this.bbSaveToDisk,
            this.beCollectionName});
            this.barManager1.MaxItemId = 7;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
            // 
            // bar1
            // 
            this.bar1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.bar1.Appearance.Options.UseFont = true;
            this.bar1.BarName = "Toolbar";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(49, 167);
            this.bar1.FloatSize = new System.Drawing.Size(46, 24);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.beCollectionName),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAddFiles, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRemoveFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbOpenFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSaveToDisk),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRefresh, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Toolbar";
            // 
            // beCollectionName
            // 
            this.beCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.beCollectionName.Appearance.Options.UseFont = true;
            this.beCollectionName.Caption = "Collection name";
            this.beCollectionName.Edit = this.repositoryItemComboBox1;
            this.beCollectionName.Id = 6;
            this.beCollectionName.Name = "beCollectionName";
            this.beCollectionName.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.beCollectionName.Width = 186;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.repositoryItemComboBox1.Appearance.Options.UseFont = true;
            this.repositoryItemComboBox1.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.repositoryItemComboBox1.AppearanceDropDown.Options.UseFont = true;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.ImmediatePopup = true;
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // bbAddFiles
            // 
            this.bbAddFiles.Caption = "Add Files";
            this.bbAddFiles.Hint = "Add Files";
            this.bbAddFiles.Id = 0;
            this.bbAddFiles.ImageIndex = 0;
            this.bbAddFiles.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.bbAddFiles.Name = "bbAddFiles";
            // 
            // bbRemoveFile
            // 
            this.bbRemoveFile.Caption = "Remove File";
            this.bbRemoveFile.Hint = "Remove File";
            this.bbRemoveFile.Id = 1;
            this.bbRemoveFile.ImageIndex = 2;
            this.bbRemoveFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.bbRemoveFile.Name = "bbRemoveFile";
            // 
            // bbOpenFile
            // 
            this.bbOpenFile.Caption = "Open File";
            this.bbOpenFile.Id = 2;
            this.bbOpenFile.ImageIndex = 9;
            this.bbOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
            this.bbOpenFile.Name = "bbOpenFile";
            // 
            // bbSaveToDisk
            // 
            this.bbSaveToDisk.Caption = "Save File to Disk";
            this.bbSaveToDisk.Hint = "Save File to Disk";
            this.bbSaveToDisk.Id = 4;
            this.bbSaveToDisk.ImageIndex = 8;
            this.bbSaveToDisk.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control);
            this.bbSaveToDisk.Name = "bbSaveToDisk";
            // 
            // bbRefresh
            // 
            this.bbRefresh.Caption = "Refresh";
            this.bbRefresh.Hint = "Refresh";
            this.bbRefresh.Id = 3;
            this.bbRefresh.ImageIndex = 5;
            this.bbRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbRefresh.Name = "bbRefresh";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControl1.Size = new System.Drawing.Size(821, 27);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 394);
            this.barDockControl2.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControl2.Size = new System.Drawing.Size(821, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 27);
            this.barDockControl3.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControl3.Size = new System.Drawing.Size(0, 367);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(821, 27);
            this.barDockControl4.Margin = new System.Windows.Forms.Padding(4);
            this.barDockControl4.Size = new System.Drawing.Size(0, 367);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "gridFS_add.png");
            this.imageCollection1.Images.SetKeyName(1, "gridFS_edit.png");
            this.imageCollection1.Images.SetKeyName(2, "gridFS_delete.png");
            this.imageCollection1.Images.SetKeyName(3, "refresh_blue.png");
            this.imageCollection1.Images.SetKeyName(4, "Button Forward.png");
            this.imageCollection1.Images.SetKeyName(5, "refresh.png");
            this.imageCollection1.Images.SetKeyName(6, "Symbol Cancel.png");
            this.imageCollection1.Images.SetKeyName(7, "Symbol OK.png");
            this.imageCollection1.Images.SetKeyName(8, "gridFS_save.png");
            this.imageCollection1.Images.SetKeyName(9, "gridFS_open.png");
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pmFiles
            // 
            this.pmFiles.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAddFiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRemoveFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbOpenFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSaveToDisk),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRefresh, true)});
            this.pmFiles.Manager = this.barManager1;
            this.pmFiles.Name = "pmFiles";
            // 
            // FileManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paMain);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FileManagerForm";
            this.Size = new System.Drawing.Size(821, 394);
            ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
            this.paMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmFiles)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds designer components disposed by Dispose. It is never assigned here, so the null
        /// check there skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl paMain; private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControl1;
    private DevExpress.XtraBars.BarDockControl barDockControl2;
    private DevExpress.XtraBars.BarDockControl barDockControl3;
    private DevExpress.XtraBars.BarDockControl barDockControl4;
    private DevExpress.XtraBars.PopupMenu pmFiles; private DevExpress.XtraTreeList.TreeList tlFiles;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFilename; private DevExpress.XtraBars.BarButtonItem bbAddFiles; private DevExpress.XtraBars.BarButtonItem bbRemoveFile; private DevExpress.XtraBars.BarButtonItem bbOpenFile; private DevExpress.Utils.ImageCollection imageCollection1; private DevExpress.XtraBars.BarButtonItem bbRefresh;
        private DevExpress.XtraBars.BarButtonItem bbSaveToDisk;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileSize;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUploadDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcContentType; private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarEditItem beCollectionName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileId;
    }
/// <summary>
/// Per-row payload kept in the node's Tag, pairing the file id used for lookup with its
/// BsonDocument.
/// </summary>
internal class FileEntry
{
    /// <summary>
    /// The id compared by FindNode and returned by GetDocumentText.
    /// </summary>
    string _id;
    /// <summary>
    /// Stored as given; Load passes the doc argument through unchanged.
    /// </summary>
    MongoDB.Bson.BsonDocument _doc;

    public FileEntry(string id, BsonDocument doc) {
        this.SetFileId(id);
        this.SetMetadata(doc);
    }

    public string FileId() {
        return this._id;
    }

    public void SetFileId(string value) {
        this._id = value;
    }

    public MongoDB.Bson.BsonDocument Metadata() {
        return this._doc;
    }

    public void SetMetadata(MongoDB.Bson.BsonDocument value) {
        this._doc = value;
    }
}
