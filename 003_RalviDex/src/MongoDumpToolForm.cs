/*
 * Holds the options for a mongodump run: the constructor wraps each check box, combo box and the
 * spin edit in a binding, and callers read and set options through the bindings the accessors
 * return. A dual list moves collection names between Available and Selected. ShowTitleText and
 * ShowStatusText fill it, and user moves raise the Refreshed and Loaded events. suppressEventCount
 * silences those events while the form selects items itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public class MongoDumpToolForm : ConsoleToolBaseForm, ITimedOperation, IServerView, IWidget {
    private readonly ITaggable outDirBinding;

    private readonly ICheckBinding repairBinding;

    private readonly ICheckBinding forceTableScanBinding;

    private readonly ICheckBinding dumpDbUsersAndRolesBinding;

    private readonly ITaggable dbPathBinding;

    private readonly ICheckBinding directoryPerDbBinding;

    private readonly ICheckBinding useGZipBinding;

    private readonly ITaggable archiveBinding;

    private readonly INumericBinding numParallelCollectionsBinding;

    private event RefreshedHandler Refreshed;

    private event LoadedHandler Loaded;

    /// <summary>
    /// Above zero while the form itself moves items, so OnCollectionAdded and OnCollectionRemoved
    /// stay silent; a counter rather than a flag stays correct under nested increments.
    /// </summary>
    private int suppressEventCount;

    private IContainer formComponents;

    private CheckEdit edDumpDbUsersAndRoles;

    private CheckEdit edForceTableScan;

    private CheckEdit edRepair;

    private LabelControl laOutputDirectory;

    private LabelControl laCollections;

    private DualList edCollections;

    private FolderBrowserDialog folderBrowserDialog;

    private CheckEdit edDirectoryperDb;

    private LabelControl laDbPath;

    private SimpleButton bOpenDir;

    private ComboBoxEdit edOutDir;

    private ComboBoxEdit edDbPath;

    private CheckEdit edUseGZip;

    private SimpleButton bOpenArchive;

    private ComboBoxEdit edArchive;

    private LabelControl laArchive;

    private SpinEdit edNumParallelCollections;

    private LabelControl laNumParallelCollections;

    private SaveFileDialog saveFileDialog;

    /// <summary>
    /// Builds only the controls; no binding is created, so every accessor returns null.
    /// </summary>
    public MongoDumpToolForm() {
        InitializeComponent();
    }

    public MongoDumpToolForm(IControlBinder controlFactory)
        : base(controlFactory) {
        InitializeComponent();
        // Overrides the position and size InitializeComponent set (25 to 27, 129 to 131), so this
        // must come after that call.
        edCollections.Location = new Point(12, 27);
        edCollections.Size = new Size(771, 131);
        edCollections.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        outDirBinding = controlFactory.CreateComboEditBinding(edOutDir, null);
        repairBinding = controlFactory.CreateCheckBinding(edRepair, null);
        forceTableScanBinding = controlFactory.CreateCheckBinding(edForceTableScan, null);
        dumpDbUsersAndRolesBinding = controlFactory.CreateCheckBinding(edDumpDbUsersAndRoles, null);
        dbPathBinding = controlFactory.CreateComboEditBinding(edDbPath, laDbPath);
        directoryPerDbBinding = controlFactory.CreateCheckBinding(edDirectoryperDb, null);
        archiveBinding = controlFactory.CreateComboEditBinding(edArchive, laArchive);
        useGZipBinding = controlFactory.CreateCheckBinding(edUseGZip, null);
        numParallelCollectionsBinding = controlFactory.CreateSpinEditBinding(edNumParallelCollections, null);
        bOpenDir.Image = ImageResources.GetFolderImage();
        bOpenArchive.Image = ImageResources.GetOpenFileImage();
    }

    /// <summary>
    /// Rebuilds the Available list; each name gets a running index, so names a, b, c receive 0, 1,
    /// 2 in enumeration order.
    /// </summary>
    public void ShowTitleText(IEnumerable<string> items) {
        edCollections.GetLeftTree().ClearNodes();
        int num = 0;
        foreach (string item in items) { edCollections.AddLeftNode(item, -1, num++); }
    }

    /// <summary>
    /// Empties Selected, then moves each given name across from Available; the counter is raised
    /// around every move so these programmatic selections raise no Refreshed event.
    /// </summary>
    public void ShowStatusText(IEnumerable<string> items) {
        edCollections.GetRightTree().ClearNodes();
        // The try/finally keeps the counter balanced if SelectLeftItem throws; otherwise every later
        // user change would be silenced.
        foreach (string item in items) { suppressEventCount++; try { edCollections.SelectLeftItem(item); } finally { suppressEventCount--; } }
    }

    protected override Image GetIconImage() {
        return ImageResources2.GetMongodumpIcon();
    }

    public ITaggable MainBox() {
        return outDirBinding;
    }

    public ICheckBinding FlagCheck1() {
        return repairBinding;
    }

    public ICheckBinding FlagCheck2() {
        return forceTableScanBinding;
    }

    public ICheckBinding FlagCheck3() {
        return dumpDbUsersAndRolesBinding;
    }

    public ITaggable SecondBox() {
        return dbPathBinding;
    }

    public ICheckBinding FlagCheck4() {
        return directoryPerDbBinding;
    }

    public ICheckBinding FlagCheck5() {
        return useGZipBinding;
    }

    public ITaggable ThirdBox() {
        return archiveBinding;
    }

    public INumericBinding NumberBox() {
        return numParallelCollectionsBinding;
    }

    public void AddTitleChanged(RefreshedHandler handler) {
        Refreshed += handler;
    }

    public void RemoveTitleChanged(RefreshedHandler handler) {
        Refreshed -= handler;
    }

    public void AddStatusChanged(LoadedHandler handler) {
        Loaded += handler;
    }

    public void RemoveStatusChanged(LoadedHandler handler) {
        Loaded -= handler;
    }

    /// <summary>
    /// Called when the dual list moves a name back to Available; raises Loaded only for user moves.
    /// </summary>
    private void OnCollectionRemoved(string collectionName) {
        if (suppressEventCount == 0) { Loaded?.Invoke(collectionName); }
    }

    /// <summary>
    /// Called when a name moves to Selected; raises Refreshed only when no programmatic selection
    /// is in progress.
    /// </summary>
    private void OnCollectionAdded(string collectionName) {
        if (suppressEventCount == 0) { Refreshed?.Invoke(collectionName); }
    }

    /// <summary>
    /// The box text seeds the dialog only while the dialog has no path; afterwards the dialog keeps
    /// its own last choice. The box changes only on OK.
    /// </summary>
    private void bOpenDir_Click(object sender, EventArgs e) {
        if (folderBrowserDialog.SelectedPath == string.Empty) { folderBrowserDialog.SelectedPath = edOutDir.Text; }
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK) { edOutDir.Text = folderBrowserDialog.SelectedPath; }
    }

    /// <summary>
    /// Same pattern as bOpenDir_Click, using the save dialog's file name and the archive box.
    /// </summary>
    private void bOpenArchive_Click(object sender, EventArgs e) {
        if (saveFileDialog.FileName == string.Empty) { saveFileDialog.FileName = edArchive.Text; }
        if (saveFileDialog.ShowDialog() == DialogResult.OK) { edArchive.Text = saveFileDialog.FileName; }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && formComponents != null) { formComponents.Dispose(); }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls, wires the dual-list move handlers and button clicks, and
    /// gives the parallel-collections spin edit a default of 4 and an integer range of 1 to 100;
    /// each BeginInit and SuspendLayout is matched by EndInit and ResumeLayout at the end.
    /// </summary>
    private void InitializeComponent() {
        edDumpDbUsersAndRoles = new CheckEdit();
        edForceTableScan = new CheckEdit();
        edRepair = new CheckEdit();
        laOutputDirectory = new LabelControl();
        laCollections = new LabelControl();
        edCollections = new DualList();
        folderBrowserDialog = new FolderBrowserDialog();
        laDbPath = new LabelControl();
        edDirectoryperDb = new CheckEdit();
        edOutDir = new ComboBoxEdit();
        edDbPath = new ComboBoxEdit();
        edArchive = new ComboBoxEdit();
        laArchive = new LabelControl();
        edUseGZip = new CheckEdit();
        edNumParallelCollections = new SpinEdit();
        laNumParallelCollections = new LabelControl();
        bOpenArchive = new SimpleButton();
        bOpenDir = new SimpleButton();
        saveFileDialog = new SaveFileDialog();
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)paOptions).BeginInit();
        paOptions.SuspendLayout();
        ((ISupportInitialize)paOutput).BeginInit();
        ((ISupportInitialize)edDumpDbUsersAndRoles.Properties).BeginInit();
        ((ISupportInitialize)edForceTableScan.Properties).BeginInit();
        ((ISupportInitialize)edRepair.Properties).BeginInit();
        ((ISupportInitialize)edDirectoryperDb.Properties).BeginInit();
        ((ISupportInitialize)edOutDir.Properties).BeginInit();
        ((ISupportInitialize)edDbPath.Properties).BeginInit();
        ((ISupportInitialize)edArchive.Properties).BeginInit();
        ((ISupportInitialize)edUseGZip.Properties).BeginInit();
        ((ISupportInitialize)(edNumParallelCollections.Properties)).BeginInit();
        SuspendLayout();
        paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        paMain.Size = new Size(796, 509);
        paOptions.Controls.Add(edNumParallelCollections);
        paOptions.Controls.Add(laNumParallelCollections);
        paOptions.Controls.Add(edUseGZip);
        paOptions.Controls.Add(bOpenArchive);
        paOptions.Controls.Add(edArchive);
        paOptions.Controls.Add(laArchive);
        paOptions.Controls.Add(edDbPath);
        paOptions.Controls.Add(bOpenDir);
        paOptions.Controls.Add(edOutDir);
        paOptions.Controls.Add(edDirectoryperDb);
        paOptions.Controls.Add(laDbPath);
        paOptions.Controls.Add(edDumpDbUsersAndRoles);
        paOptions.Controls.Add(edForceTableScan);
        paOptions.Controls.Add(edRepair);
        paOptions.Controls.Add(laOutputDirectory);
        paOptions.Controls.Add(laCollections);
        paOptions.Controls.Add(edCollections);
        paOptions.Size = new Size(796, 432);
        paOutput.Location = new Point(0, 432);
        paOutput.Size = new Size(796, 77);
        edDumpDbUsersAndRoles.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edDumpDbUsersAndRoles.Location = new Point(10, 342);
        edDumpDbUsersAndRoles.Name = "edDumpDbUsersAndRoles";
        edDumpDbUsersAndRoles.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edDumpDbUsersAndRoles.Properties.Appearance.Options.UseFont = true;
        edDumpDbUsersAndRoles.Properties.Caption = "Includes user and role definitions when performing mongodump on a specific database (--dumpDbUsersAndRoles option)";
        edDumpDbUsersAndRoles.Size = new Size(775, 21);
        edDumpDbUsersAndRoles.TabIndex = 13;
        edForceTableScan.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edForceTableScan.Location = new Point(10, 315);
        edForceTableScan.Name = "edForceTableScan";
        edForceTableScan.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edForceTableScan.Properties.Appearance.Options.UseFont = true;
        edForceTableScan.Properties.Caption = "Forces mongodump to scan the data store directly (--forceTableScan option)";
        edForceTableScan.Size = new Size(773, 21);
        edForceTableScan.TabIndex = 12;
        edRepair.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edRepair.Location = new Point(10, 288);
        edRepair.Name = "edRepair";
        edRepair.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edRepair.Properties.Appearance.Options.UseFont = true;
        edRepair.Properties.Caption = "Runs a repair option in addition to dumping the database (--repair option)";
        edRepair.Size = new Size(773, 21);
        edRepair.TabIndex = 11;
        laOutputDirectory.Appearance.Font = new Font("Tahoma", 10F);
        laOutputDirectory.Location = new Point(12, 170);
        laOutputDirectory.Name = "laOutputDirectory";
        laOutputDirectory.Size = new Size(134, 16);
        laOutputDirectory.TabIndex = 2;
        laOutputDirectory.Text = "Output directory (--out)";
        laCollections.Appearance.Font = new Font("Tahoma", 10F);
        laCollections.Location = new Point(12, 6);
        laCollections.Name = "laCollections";
        laCollections.Size = new Size(61, 16);
        laCollections.TabIndex = 0;
        laCollections.Text = "Collections";
        edCollections.Font = new Font("Tahoma", 10F);
        edCollections.SetSelectImages(null);
        edCollections.SetLeftCaption("Available");
        edCollections.Location = new Point(12, 25);
        edCollections.Margin = new Padding(0);
        edCollections.Name = "edCollections";
        edCollections.SetCustomDrawEnabled(false);
        edCollections.SetRightCaption("Selected");
        edCollections.Size = new Size(771, 129);
        edCollections.TabIndex = 1;
        edCollections.AddRightMovedHandler(OnCollectionAdded);
        edCollections.AddLeftMovedHandler(OnCollectionRemoved);
        laDbPath.Appearance.Font = new Font("Tahoma", 10F);
        laDbPath.Location = new Point(12, 232);
        laDbPath.Name = "laDbPath";
        laDbPath.Size = new Size(107, 16);
        laDbPath.TabIndex = 8;
        laDbPath.Text = "DB path (--dbpath)";
        edDirectoryperDb.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edDirectoryperDb.Location = new Point(10, 261);
        edDirectoryperDb.Name = "edDirectoryperDb";
        edDirectoryperDb.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edDirectoryperDb.Properties.Appearance.Options.UseFont = true;
        edDirectoryperDb.Properties.Caption = "Allow to access data from MongoDB instances where every database has a distinct directory (--directoryperdb option)";
        edDirectoryperDb.Size = new Size(773, 21);
        edDirectoryperDb.TabIndex = 10;
        edOutDir.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edOutDir.Location = new Point(164, 167);
        edOutDir.Name = "edOutDir";
        edOutDir.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edOutDir.Properties.Appearance.Options.UseFont = true;
        edOutDir.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
        edOutDir.Properties.AppearanceDropDown.Options.UseFont = true;
        edOutDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        edOutDir.Size = new Size(591, 25);
        edOutDir.TabIndex = 3;
        edDbPath.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edDbPath.Location = new Point(164, 229);
        edDbPath.Name = "edDbPath";
        edDbPath.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edDbPath.Properties.Appearance.Options.UseFont = true;
        edDbPath.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
        edDbPath.Properties.AppearanceDropDown.Options.UseFont = true;
        edDbPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        edDbPath.Size = new Size(619, 25);
        edDbPath.TabIndex = 9;
        edArchive.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edArchive.Location = new Point(164, 198);
        edArchive.Name = "edArchive";
        edArchive.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edArchive.Properties.Appearance.Options.UseFont = true;
        edArchive.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
        edArchive.Properties.AppearanceDropDown.Options.UseFont = true;
        edArchive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        edArchive.Size = new Size(591, 25);
        edArchive.TabIndex = 6;
        laArchive.Appearance.Font = new Font("Tahoma", 10F);
        laArchive.Location = new Point(12, 201);
        laArchive.Name = "laArchive";
        laArchive.Size = new Size(128, 16);
        laArchive.TabIndex = 5;
        laArchive.Text = "Archive file (--archive)";
        edUseGZip.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        edUseGZip.Location = new Point(10, 369);
        edUseGZip.Name = "edUseGZip";
        edUseGZip.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edUseGZip.Properties.Appearance.Options.UseFont = true;
        edUseGZip.Properties.Caption = "Compresses the output (--gzip option) ";
        edUseGZip.Size = new Size(775, 21);
        edUseGZip.TabIndex = 14;
        edNumParallelCollections.EditValue = new decimal(new int[] { 4, 0, 0, 0});
        edNumParallelCollections.Location = new Point(522, 397);
        edNumParallelCollections.Margin = new Padding(4);
        edNumParallelCollections.Name = "edNumParallelCollections";
        edNumParallelCollections.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edNumParallelCollections.Properties.Appearance.Options.UseFont = true;
        edNumParallelCollections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        edNumParallelCollections.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        edNumParallelCollections.Properties.IsFloatValue = false;
        edNumParallelCollections.Properties.Mask.EditMask = "D";
        edNumParallelCollections.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0});
        edNumParallelCollections.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0});
        edNumParallelCollections.Size = new Size(72, 25);
        edNumParallelCollections.TabIndex = 16;
        laNumParallelCollections.Appearance.Font = new Font("Tahoma", 10F);
        laNumParallelCollections.Location = new Point(12, 401);
        laNumParallelCollections.Margin = new Padding(4);
        laNumParallelCollections.Name = "laNumParallelCollections";
        laNumParallelCollections.Size = new Size(491, 16);
        laNumParallelCollections.TabIndex = 15;
        laNumParallelCollections.Text = "Number of collections mongodump should export in parallel (--numParallelCollection" +
            "s)";
        bOpenArchive.Anchor = AnchorStyles.Right | AnchorStyles.Top;
        bOpenArchive.CausesValidation = false;
        bOpenArchive.Image = ImageResources.GetOpenFileImage();
        bOpenArchive.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        bOpenArchive.Location = new Point(761, 198);
        bOpenArchive.Name = "bOpenArchive";
        bOpenArchive.Size = new Size(22, 23);
        bOpenArchive.TabIndex = 7;
        bOpenArchive.Click += bOpenArchive_Click;
        bOpenDir.Anchor = AnchorStyles.Right | AnchorStyles.Top;
        bOpenDir.CausesValidation = false;
        bOpenDir.Image = ImageResources.GetFolderImage();
        bOpenDir.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        bOpenDir.Location = new Point(761, 167);
        bOpenDir.Name = "bOpenDir";
        bOpenDir.Size = new Size(22, 23);
        bOpenDir.TabIndex = 4;
        bOpenDir.Click += bOpenDir_Click;
        saveFileDialog.DefaultExt = "*";
        saveFileDialog.Filter = "All files (*.*)|*.*";
        saveFileDialog.ValidateNames = false;
        Name = "MongoDumpToolForm";
        Size = new Size(796, 556);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize)paOptions).EndInit();
        paOptions.ResumeLayout(false);
        paOptions.PerformLayout();
        ((ISupportInitialize)paOutput).EndInit();
        ((ISupportInitialize)edDumpDbUsersAndRoles.Properties).EndInit();
        ((ISupportInitialize)edForceTableScan.Properties).EndInit();
        ((ISupportInitialize)edRepair.Properties).EndInit();
        ((ISupportInitialize)edDirectoryperDb.Properties).EndInit();
        ((ISupportInitialize)edOutDir.Properties).EndInit();
        ((ISupportInitialize)edDbPath.Properties).EndInit();
        ((ISupportInitialize)edArchive.Properties).EndInit();
        ((ISupportInitialize)edUseGZip.Properties).EndInit();
        ((ISupportInitialize)(edNumParallelCollections.Properties)).EndInit();
        ResumeLayout(false);
    }
}
