using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

public partial class MongoRestoreToolForm : ConsoleToolBaseForm, IGridRoot, ITimedOperation, IWidget {
  protected override Image GetIconImage() {
    return ImageResources2.GetMongorestoreIcon();
  }

  /// <summary>
  /// Designer-only constructor: no bindings are created, so every IGridRoot getter returns null on
  /// an instance built this way.
  /// </summary>
  public MongoRestoreToolForm() {
    InitializeComponent();
  }

  /// <summary>
  /// The readonly bindings get their values only in this constructor, one wrapper per editor.
  /// </summary>
  public MongoRestoreToolForm(IControlFactory controlFactory) : base(controlFactory) {
    InitializeComponent();
    // set up page bindings
    eDatabase = controlFactory.CreateComboEdit(edDatabase, null);
    eCollection = controlFactory.CreateComboEdit(edCollection, null);
    eDumpPath = controlFactory.CreateComboEdit(edDumpPath, null);
    eDataFilesDirectory = controlFactory.CreateComboEdit(edDbPath, laDbPath);
    // Bindings pair by control, not by field name: eDirectoryJournal wraps the --directoryperdb
    // box and eDataConsistencyChecks wraps the --journal box.
    eDirectoryJournal = controlFactory.CreateCheckEdit(edDirectoryperDb, null);
    eDataConsistencyChecks = controlFactory.CreateCheckEdit(edJournal, null);
    eSkipDataCheck = controlFactory.CreateCheckEdit(edObjCheck, null);
    eDropCollections = controlFactory.CreateCheckEdit(edDrop, null);
    eSkipIndexVersionUpgrade = controlFactory.CreateCheckEdit(edKeepIndexVersion, null);
    eSkipIndexRestoration = controlFactory.CreateCheckEdit(edNoIndexRestore, null);
    eRestoreOptions = controlFactory.CreateCheckEdit(edNoOptionsRestore, null);
    eRestoreUsersRoles = controlFactory.CreateCheckEdit(edRestoreDbUsersAndRoles, null);
    // The JSON filter editor is wrapped directly rather than through the factory.
    eFilter = new ScriptEditorItemBinder(edFilter, null);
    eDecompressing = controlFactory.CreateCheckEdit(edUseGZip, null);
    eArchive = controlFactory.CreateComboEdit(edArchive, laArchive);
    // The designer limits both spin edits to whole numbers from 1 to 100, starting at 4 parallel
    // collections and 1 insertion worker per collection.
    eNumParallelCollections = controlFactory.CreateSpinEdit(edNumParallelCollections, null);
    eNumInsertionWorkersPerCollection = controlFactory.CreateSpinEdit(edNumInsertionWorkersPerCollection, null);
    eStopOnError = controlFactory.CreateCheckEdit(edStopOnError, null);
    eBypassDocumentValidation = controlFactory.CreateCheckEdit(edBypassDocumentValidation, null);

    // set button images
    bOpenDir.Image = ImageResources.GetFolderImage();
    bOpenArchive.Image = ImageResources.GetFolderImage();
    tcOptions.SelectedTabPage = tpCoreOptions;
  }

  private void bOpenDir_Click(object sender, EventArgs e) {
    // A cancelled dialog leaves the dump path unchanged.
    if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
      edDumpPath.Text = folderBrowserDialog.SelectedPath;
    }
  }

  private void bOpenArchive_Click(object sender, EventArgs e) {
    // The typed archive path seeds the dialog only while it has no file name; after a pick, later
    // clicks open at the last picked file, not the current text.
    if (openFileDialog.FileName == String.Empty) {
      openFileDialog.FileName = edArchive.Text;
    }
    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
      edArchive.Text = openFileDialog.FileName;
    }
  }

  #region IGridRoot members
  /// <summary>
  /// Each getter hands out one fixed binding, and callers reach the options through these slots, so
  /// changing a return changes which setting the caller reads.
  /// </summary>
  public IComboEdit GetPrimaryColumn() {
    return eDatabase;
  }
  public IComboEdit GetSecondaryColumn() {
    return eCollection;
  }
  public IComboEdit GetTertiaryColumn() {
    return eDumpPath;
  }
  public IComboEdit GetFooterColumn() {
    return eDataFilesDirectory;
  }
  public ICheckBinding GetLeftPanel() {
    return eDirectoryJournal;
  }
  public ICheckBinding GetRightPanel() {
    return eDataConsistencyChecks;
  }
  public ICheckBinding GetTopPanel() {
    return eSkipDataCheck;
  }
  public ICheckBinding GetBottomPanel() {
    return eDropCollections;
  }

  public ICheckBinding GetSortPanel() {
    return eSkipIndexRestoration;
  }
  public ICheckBinding GetFilterPanel() {
    return eSkipIndexVersionUpgrade;
  }
  public ICheckBinding GetGroupPanel() {
    return eRestoreOptions;
  }

  public ICheckBinding GetSummaryPanel() {
    return eRestoreUsersRoles;
  }
  public ITextList GetRowSource() {
    return eFilter;
  }
  public ICheckBinding GetCellStyle() {
    return eDecompressing;
  }
  public IComboEdit GetHeaderStyle() {
    return eArchive;
  }
  public INumericBinding GetRowFormat() {
    return eNumParallelCollections;
  }
  public INumericBinding GetColumnFormat() {
    return eNumInsertionWorkersPerCollection;
  }
  public ICheckBinding GetSelectionBrush() {
    return eStopOnError;
  }
  public ICheckBinding GetHoverBrush() {
    return eBypassDocumentValidation;
  }

  // logic members    
  IComboEdit eDatabase;
  IComboEdit eCollection;
  IComboEdit eDumpPath;
  IComboEdit eDataFilesDirectory;
  ICheckBinding eDirectoryJournal;
  ICheckBinding eDataConsistencyChecks;
  ICheckBinding eSkipDataCheck;
  ICheckBinding eDropCollections;
  ICheckBinding eSkipIndexVersionUpgrade;
  ICheckBinding eSkipIndexRestoration;
  ICheckBinding eRestoreOptions;
  ICheckBinding eRestoreUsersRoles;
  ITextList eFilter;
  readonly ICheckBinding eDecompressing;
  readonly IComboEdit eArchive;
  readonly INumericBinding eNumParallelCollections;
  readonly INumericBinding eNumInsertionWorkersPerCollection;
  readonly ICheckBinding eStopOnError;
  readonly ICheckBinding eBypassDocumentValidation;
  #endregion IGridRoot members
}
