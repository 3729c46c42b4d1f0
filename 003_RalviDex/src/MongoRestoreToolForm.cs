/*
 * Presents restore options on two tabs and exposes each editor to the rest of the program through
 * a binding object. The constructor that takes an IControlBinder wraps every editor in a combo,
 * check, spin or script-editor binding and stores it in a field. The ISymbolView methods then
 * return those fields under generic slot names such as FirstBox or FlagCheck3. The two click
 * handlers write chosen paths straight into the editor controls rather than through the bindings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

public partial class MongoRestoreToolForm : ConsoleToolBaseForm, ISymbolView, ITimedOperation, IWidget {
  protected override Image GetIconImage() {
    return ImageResources2.GetMongorestoreIcon();
  }

  /// <summary>
  /// Designer-only constructor: no bindings are created, so every ISymbolView getter returns null on
  /// an instance built this way.
  /// </summary>
  public MongoRestoreToolForm() {
    InitializeComponent();
  }

  /// <summary>
  /// The label passed as the second argument is given only for edDbPath and edArchive; every other
  /// binding gets null. The readonly fields can only be assigned here, so any new binding that must
  /// be readonly belongs in this constructor.
  /// </summary>
  public MongoRestoreToolForm(IControlBinder controlFactory) : base(controlFactory) {
    InitializeComponent();
    // set up page bindings
    eDatabase = controlFactory.CreateComboEditBinding(edDatabase, null);
    eCollection = controlFactory.CreateComboEditBinding(edCollection, null);
    eDumpPath = controlFactory.CreateComboEditBinding(edDumpPath, null);
    eDataFilesDirectory = controlFactory.CreateComboEditBinding(edDbPath, laDbPath);
    // Field names differ from the controls they wrap: eDirectoryJournal wraps edDirectoryperDb,
    // eDataConsistencyChecks wraps edJournal, and eSkipDataCheck wraps edObjCheck. Callers of the
    // getters get the control bound here.
    eDirectoryJournal = controlFactory.CreateCheckBinding(edDirectoryperDb, null);
    eDataConsistencyChecks = controlFactory.CreateCheckBinding(edJournal, null);
    eSkipDataCheck = controlFactory.CreateCheckBinding(edObjCheck, null);
    eDropCollections = controlFactory.CreateCheckBinding(edDrop, null);
    eSkipIndexVersionUpgrade = controlFactory.CreateCheckBinding(edKeepIndexVersion, null);
    eSkipIndexRestoration = controlFactory.CreateCheckBinding(edNoIndexRestore, null);
    // eRestoreOptions reads the "no options restore" box, so checked means collection options are
    // not set on restore, as the caption states.
    eRestoreOptions = controlFactory.CreateCheckBinding(edNoOptionsRestore, null);
    eRestoreUsersRoles = controlFactory.CreateCheckBinding(edRestoreDbUsersAndRoles, null);
    eFilter = controlFactory.CreateScriptEditorBinding(edFilter, null);
    eDecompressing = controlFactory.CreateCheckBinding(edUseGZip, null);
    eArchive = controlFactory.CreateComboEditBinding(edArchive, laArchive);
    eNumParallelCollections = controlFactory.CreateSpinEditBinding(edNumParallelCollections, null);
    eNumInsertionWorkersPerCollection = controlFactory.CreateSpinEditBinding(edNumInsertionWorkersPerCollection, null);
    eStopOnError = controlFactory.CreateCheckBinding(edStopOnError, null);
    eBypassDocumentValidation = controlFactory.CreateCheckBinding(edBypassDocumentValidation, null);

    // set button images
    bOpenDir.Image = ImageResources.GetFolderImage();
    bOpenArchive.Image = ImageResources.GetFolderImage();
    tcOptions.SelectedTabPage = tpCoreOptions;
  }

  /// <summary>
  /// The dialog is not seeded from the current edDumpPath text; on Cancel the box is left
  /// unchanged.
  /// </summary>
  private void bOpenDir_Click(object sender, EventArgs e) {
    if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
      edDumpPath.Text = folderBrowserDialog.SelectedPath;
    }
  }

  /// <summary>
  /// The dialog is seeded from edArchive only while its FileName is empty. After the first accepted
  /// pick FileName keeps that choice, so later typing in edArchive does not change where the dialog
  /// starts.
  /// </summary>
  private void bOpenArchive_Click(object sender, EventArgs e) {
    if (openFileDialog.FileName == String.Empty) {
      openFileDialog.FileName = edArchive.Text;
    }
    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
      edArchive.Text = openFileDialog.FileName;
    }
  }

  #region ISymbolView members
  public ITaggable MainBox() {
    return eDumpPath;
  }
  public ITaggable FirstBox() {
    return eDatabase;
  }
  public ITaggable SecondBox() {
    return eCollection;
  }
  public ITaggable ThirdBox() {
    return eDataFilesDirectory;
  }
  public ICheckBinding FlagCheck1() {
    return eDirectoryJournal;
  }
  public ICheckBinding FlagCheck2() {
    return eDataConsistencyChecks;
  }
  public ICheckBinding FlagCheck3() {
    return eSkipDataCheck;
  }
  public ICheckBinding FlagCheck4() {
    return eDropCollections;
  }

  /// <summary>
  /// FlagCheck6 is declared before FlagCheck5. Slot 5 carries the keep-index-version box and slot 6
  /// the no-index-restore box.
  /// </summary>
  public ICheckBinding FlagCheck6() {
    return eSkipIndexRestoration;
  }
  public ICheckBinding FlagCheck5() {
    return eSkipIndexVersionUpgrade;
  }
  public ICheckBinding FlagCheck7() {
    return eRestoreOptions;
  }

  public ICheckBinding FlagCheck8() {
    return eRestoreUsersRoles;
  }
  public IScriptEditorBinding ExtraTextBox() {
    return eFilter;
  }
  public ICheckBinding FlagCheck9() {
    return eDecompressing;
  }
  public ITaggable FourthBox() {
    return eArchive;
  }
  /// <summary>
  /// Both number slots wrap spin editors that the designer limits to whole numbers from 1 to 100.
  /// Their starting values are 4 for parallel collections and 1 for insertion workers.
  /// </summary>
  public INumericBinding FirstNumberBox() {
    return eNumParallelCollections;
  }
  public INumericBinding SecondNumberBox() {
    return eNumInsertionWorkersPerCollection;
  }
  public ICheckBinding FlagCheck10() {
    return eStopOnError;
  }
  public ICheckBinding FlagCheck11() {
    return eBypassDocumentValidation;
  }

  // logic members    
  ITaggable eDatabase;
  /// <summary>
  /// The first thirteen fields are writable and the last six readonly. In this code every one is
  /// assigned only in the binding constructor.
  /// </summary>
  ITaggable eCollection;
  ITaggable eDumpPath;
  ITaggable eDataFilesDirectory;
  ICheckBinding eDirectoryJournal;
  ICheckBinding eDataConsistencyChecks;
  ICheckBinding eSkipDataCheck;
  ICheckBinding eDropCollections;
  ICheckBinding eSkipIndexVersionUpgrade;
  ICheckBinding eSkipIndexRestoration;
  ICheckBinding eRestoreOptions;
  ICheckBinding eRestoreUsersRoles;
  IScriptEditorBinding eFilter;
  readonly ICheckBinding eDecompressing;
  readonly ITaggable eArchive;
  readonly INumericBinding eNumParallelCollections;
  readonly INumericBinding eNumInsertionWorkersPerCollection;
  readonly ICheckBinding eStopOnError;
  readonly ICheckBinding eBypassDocumentValidation;
  #endregion ISymbolView members
}
