using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

partial class MongoRestoreToolForm {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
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
    this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
    this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
    this.tcOptions = new DevExpress.XtraTab.XtraTabControl();
    this.tpCoreOptions = new DevExpress.XtraTab.XtraTabPage();
    this.bOpenArchive = new DevExpress.XtraEditors.SimpleButton();
    this.bOpenDir = new DevExpress.XtraEditors.SimpleButton();
    this.edUseGZip = new DevExpress.XtraEditors.CheckEdit();
    this.edArchive = new DevExpress.XtraEditors.ComboBoxEdit();
    this.laArchive = new DevExpress.XtraEditors.LabelControl();
    this.edDumpPath = new DevExpress.XtraEditors.ComboBoxEdit();
    this.edDrop = new DevExpress.XtraEditors.CheckEdit();
    this.edObjCheck = new DevExpress.XtraEditors.CheckEdit();
    this.edCollection = new DevExpress.XtraEditors.ComboBoxEdit();
    this.laCollection = new DevExpress.XtraEditors.LabelControl();
    this.edDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
    this.laDatabase = new DevExpress.XtraEditors.LabelControl();
    this.edJournal = new DevExpress.XtraEditors.CheckEdit();
    this.laPath = new DevExpress.XtraEditors.LabelControl();
    this.tpAdvancedOptions = new DevExpress.XtraTab.XtraTabPage();
    this.edBypassDocumentValidation = new DevExpress.XtraEditors.CheckEdit();
    this.edStopOnError = new DevExpress.XtraEditors.CheckEdit();
    this.edNumInsertionWorkersPerCollection = new DevExpress.XtraEditors.SpinEdit();
    this.laNumInsertionWorkersPerCollection = new DevExpress.XtraEditors.LabelControl();
    this.edNumParallelCollections = new DevExpress.XtraEditors.SpinEdit();
    this.laNumParallelCollections = new DevExpress.XtraEditors.LabelControl();
    this.edDbPath = new DevExpress.XtraEditors.ComboBoxEdit();
    this.laFilter = new DevExpress.XtraEditors.LabelControl();
    this.edFilter = new ScriptEditorControl();
    this.edNoOptionsRestore = new DevExpress.XtraEditors.CheckEdit();
    this.edDirectoryperDb = new DevExpress.XtraEditors.CheckEdit();
    this.laDbPath = new DevExpress.XtraEditors.LabelControl();
    this.edRestoreDbUsersAndRoles = new DevExpress.XtraEditors.CheckEdit();
    this.edNoIndexRestore = new DevExpress.XtraEditors.CheckEdit();
    this.edKeepIndexVersion = new DevExpress.XtraEditors.CheckEdit();
    ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
    this.paMain.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.paOptions)).BeginInit();
    this.paOptions.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.paOutput)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.tcOptions)).BeginInit();
    this.tcOptions.SuspendLayout();
    this.tpCoreOptions.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.edUseGZip.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edArchive.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDumpPath.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDrop.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edObjCheck.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edCollection.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edJournal.Properties)).BeginInit();
    this.tpAdvancedOptions.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.edBypassDocumentValidation.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edStopOnError.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNumInsertionWorkersPerCollection.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNumParallelCollections.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDbPath.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNoOptionsRestore.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDirectoryperDb.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edRestoreDbUsersAndRoles.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNoIndexRestore.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edKeepIndexVersion.Properties)).BeginInit();
    this.SuspendLayout();
    // 
    // paMain
    // 
    this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
    this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
    this.paMain.Size = new System.Drawing.Size(796, 661);
    // 
    // paOptions
    // 
    this.paOptions.Controls.Add(this.tcOptions);
    this.paOptions.Size = new System.Drawing.Size(796, 390);
    // 
    // paOutput
    // 
    this.paOutput.Location = new System.Drawing.Point(0, 390);
    this.paOutput.Size = new System.Drawing.Size(796, 271);
    // 
    // openFileDialog
    // 
    this.openFileDialog.DefaultExt = "*";
    this.openFileDialog.Filter = "All files (*.*)|*.*";
    // 
    // tcOptions
    // 
    this.tcOptions.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.tcOptions.Appearance.Options.UseFont = true;
    this.tcOptions.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
    this.tcOptions.AppearancePage.Header.Options.UseFont = true;
    this.tcOptions.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10F);
    this.tcOptions.AppearancePage.HeaderActive.Options.UseFont = true;
    this.tcOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.tcOptions.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
          new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.SerializableAppearanceObject(), "Add new script", null, null, true)});
    this.tcOptions.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tcOptions.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
    this.tcOptions.Location = new System.Drawing.Point(0, 0);
    this.tcOptions.Name = "tcOptions";
    this.tcOptions.PaintStyleName = "WindowsXP";
    this.tcOptions.SelectedTabPage = this.tpCoreOptions;
    this.tcOptions.Size = new System.Drawing.Size(796, 390);
    this.tcOptions.TabIndex = 29;
    this.tcOptions.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
          this.tpCoreOptions,
          this.tpAdvancedOptions});
    // 
    // tpCoreOptions
    // 
    this.tpCoreOptions.Controls.Add(this.bOpenArchive);
    this.tpCoreOptions.Controls.Add(this.bOpenDir);
    this.tpCoreOptions.Controls.Add(this.edUseGZip);
    this.tpCoreOptions.Controls.Add(this.edArchive);
    this.tpCoreOptions.Controls.Add(this.laArchive);
    this.tpCoreOptions.Controls.Add(this.edDumpPath);
    this.tpCoreOptions.Controls.Add(this.edDrop);
    this.tpCoreOptions.Controls.Add(this.edObjCheck);
    this.tpCoreOptions.Controls.Add(this.edCollection);
    this.tpCoreOptions.Controls.Add(this.laCollection);
    this.tpCoreOptions.Controls.Add(this.edDatabase);
    this.tpCoreOptions.Controls.Add(this.laDatabase);
    this.tpCoreOptions.Controls.Add(this.edJournal);
    this.tpCoreOptions.Controls.Add(this.laPath);
    this.tpCoreOptions.Name = "tpCoreOptions";
    this.tpCoreOptions.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
    this.tpCoreOptions.Size = new System.Drawing.Size(788, 359);
    this.tpCoreOptions.Text = "Base options";
    // 
    // bOpenArchive
    // 
    this.bOpenArchive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.bOpenArchive.CausesValidation = false;
    this.bOpenArchive.Image = ImageResources.GetFolderImage();
    this.bOpenArchive.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    this.bOpenArchive.Location = new System.Drawing.Point(750, 44);
    this.bOpenArchive.Name = "bOpenArchive";
    this.bOpenArchive.Size = new System.Drawing.Size(22, 23);
    this.bOpenArchive.TabIndex = 5;
    this.bOpenArchive.Click += new System.EventHandler(this.bOpenArchive_Click);
    // 
    // bOpenDir
    // 
    this.bOpenDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.bOpenDir.CausesValidation = false;
    this.bOpenDir.Image = ImageResources.GetFolderImage();
    this.bOpenDir.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    this.bOpenDir.Location = new System.Drawing.Point(750, 15);
    this.bOpenDir.Name = "bOpenDir";
    this.bOpenDir.Size = new System.Drawing.Size(22, 23);
    this.bOpenDir.TabIndex = 2;
    this.bOpenDir.Click += new System.EventHandler(this.bOpenDir_Click);
    // 
    // edUseGZip
    // 
    this.edUseGZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edUseGZip.Location = new System.Drawing.Point(13, 213);
    this.edUseGZip.Name = "edUseGZip";
    this.edUseGZip.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edUseGZip.Properties.Appearance.Options.UseFont = true;
    this.edUseGZip.Properties.Caption = "Restores from compressed files or data stream created by mongodump (--gzip option" +
  ") ";
    this.edUseGZip.Size = new System.Drawing.Size(759, 21);
    this.edUseGZip.TabIndex = 13;
    // 
    // edArchive
    // 
    this.edArchive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edArchive.Location = new System.Drawing.Point(207, 44);
    this.edArchive.Name = "edArchive";
    this.edArchive.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edArchive.Properties.Appearance.Options.UseFont = true;
    this.edArchive.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edArchive.Properties.AppearanceDropDown.Options.UseFont = true;
    this.edArchive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.edArchive.Size = new System.Drawing.Size(537, 25);
    this.edArchive.TabIndex = 4;
    // 
    // laArchive
    // 
    this.laArchive.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laArchive.Location = new System.Drawing.Point(15, 46);
    this.laArchive.Name = "laArchive";
    this.laArchive.Size = new System.Drawing.Size(128, 16);
    this.laArchive.TabIndex = 3;
    this.laArchive.Text = "Archive file (--archive)";
    // 
    // edDumpPath
    // 
    this.edDumpPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edDumpPath.Location = new System.Drawing.Point(207, 15);
    this.edDumpPath.Name = "edDumpPath";
    this.edDumpPath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDumpPath.Properties.Appearance.Options.UseFont = true;
    this.edDumpPath.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDumpPath.Properties.AppearanceDropDown.Options.UseFont = true;
    this.edDumpPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.edDumpPath.Size = new System.Drawing.Size(537, 25);
    this.edDumpPath.TabIndex = 1;
    // 
    // edDrop
    // 
    this.edDrop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edDrop.Location = new System.Drawing.Point(13, 186);
    this.edDrop.Name = "edDrop";
    this.edDrop.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDrop.Properties.Appearance.Options.UseFont = true;
    this.edDrop.Properties.Caption = "Drop every collection from the target database before restoring the collection fr" +
  "om the dumped backup (--drop option)";
    this.edDrop.Size = new System.Drawing.Size(759, 21);
    this.edDrop.TabIndex = 12;
    // 
    // edObjCheck
    // 
    this.edObjCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edObjCheck.Location = new System.Drawing.Point(13, 159);
    this.edObjCheck.Name = "edObjCheck";
    this.edObjCheck.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edObjCheck.Properties.Appearance.Options.UseFont = true;
    this.edObjCheck.Properties.Caption = "Forces mongorestore to validate all requests from clients (--objcheck option)";
    this.edObjCheck.Size = new System.Drawing.Size(759, 21);
    this.edObjCheck.TabIndex = 11;
    // 
    // edCollection
    // 
    this.edCollection.Location = new System.Drawing.Point(207, 103);
    this.edCollection.Name = "edCollection";
    this.edCollection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edCollection.Properties.Appearance.Options.UseFont = true;
    this.edCollection.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edCollection.Properties.AppearanceDropDown.Options.UseFont = true;
    this.edCollection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.edCollection.Size = new System.Drawing.Size(274, 25);
    this.edCollection.TabIndex = 9;
    // 
    // laCollection
    // 
    this.laCollection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laCollection.Location = new System.Drawing.Point(15, 106);
    this.laCollection.Name = "laCollection";
    this.laCollection.Size = new System.Drawing.Size(171, 16);
    this.laCollection.TabIndex = 8;
    this.laCollection.Text = "Collection (--collection option)";
    // 
    // edDatabase
    // 
    this.edDatabase.Location = new System.Drawing.Point(207, 74);
    this.edDatabase.Name = "edDatabase";
    this.edDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDatabase.Properties.Appearance.Options.UseFont = true;
    this.edDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
    this.edDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.edDatabase.Size = new System.Drawing.Size(274, 25);
    this.edDatabase.TabIndex = 7;
    // 
    // laDatabase
    // 
    this.laDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laDatabase.Location = new System.Drawing.Point(15, 75);
    this.laDatabase.Name = "laDatabase";
    this.laDatabase.Size = new System.Drawing.Size(130, 16);
    this.laDatabase.TabIndex = 6;
    this.laDatabase.Text = "Database (--db option)";
    // 
    // edJournal
    // 
    this.edJournal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edJournal.Location = new System.Drawing.Point(13, 132);
    this.edJournal.Name = "edJournal";
    this.edJournal.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edJournal.Properties.Appearance.Options.UseFont = true;
    this.edJournal.Properties.Caption = "Enables the durability journal to ensure data files remain valid and recoverable" +
  " (--journal option)";
    this.edJournal.Size = new System.Drawing.Size(759, 21);
    this.edJournal.TabIndex = 10;
    // 
    // laPath
    // 
    this.laPath.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laPath.Location = new System.Drawing.Point(15, 18);
    this.laPath.Name = "laPath";
    this.laPath.Size = new System.Drawing.Size(154, 16);
    this.laPath.TabIndex = 0;
    this.laPath.Text = "Path to the database dump";
    // 
    // tpAdvancedOptions
    // 
    this.tpAdvancedOptions.Controls.Add(this.edBypassDocumentValidation);
    this.tpAdvancedOptions.Controls.Add(this.edStopOnError);
    this.tpAdvancedOptions.Controls.Add(this.edNumInsertionWorkersPerCollection);
    this.tpAdvancedOptions.Controls.Add(this.laNumInsertionWorkersPerCollection);
    this.tpAdvancedOptions.Controls.Add(this.edNumParallelCollections);
    this.tpAdvancedOptions.Controls.Add(this.laNumParallelCollections);
    this.tpAdvancedOptions.Controls.Add(this.edDbPath);
    this.tpAdvancedOptions.Controls.Add(this.laFilter);
    this.tpAdvancedOptions.Controls.Add(this.edFilter);
    this.tpAdvancedOptions.Controls.Add(this.edNoOptionsRestore);
    this.tpAdvancedOptions.Controls.Add(this.edDirectoryperDb);
    this.tpAdvancedOptions.Controls.Add(this.laDbPath);
    this.tpAdvancedOptions.Controls.Add(this.edRestoreDbUsersAndRoles);
    this.tpAdvancedOptions.Controls.Add(this.edNoIndexRestore);
    this.tpAdvancedOptions.Controls.Add(this.edKeepIndexVersion);
    this.tpAdvancedOptions.Name = "tpAdvancedOptions";
    this.tpAdvancedOptions.Size = new System.Drawing.Size(788, 359);
    this.tpAdvancedOptions.Text = "Advanced options";
    // 
    // edBypassDocumentValidation
    // 
    this.edBypassDocumentValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edBypassDocumentValidation.Location = new System.Drawing.Point(13, 206);
    this.edBypassDocumentValidation.Name = "edBypassDocumentValidation";
    this.edBypassDocumentValidation.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edBypassDocumentValidation.Properties.Appearance.Options.UseFont = true;
    this.edBypassDocumentValidation.Properties.Caption = "Enables mongorestore to bypass document validation during the operation (--bypass" +
  "DocumentValidation option) ";
    this.edBypassDocumentValidation.Size = new System.Drawing.Size(757, 21);
    this.edBypassDocumentValidation.TabIndex = 8;
    // 
    // edStopOnError
    // 
    this.edStopOnError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edStopOnError.Location = new System.Drawing.Point(13, 179);
    this.edStopOnError.Name = "edStopOnError";
    this.edStopOnError.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edStopOnError.Properties.Appearance.Options.UseFont = true;
    this.edStopOnError.Properties.Caption = "Forces mongorestore to halt the restore when it encounters an error (--stopOnErro" +
  "r option) ";
    this.edStopOnError.Size = new System.Drawing.Size(757, 21);
    this.edStopOnError.TabIndex = 7;
    // 
    // edNumInsertionWorkersPerCollection
    // 
    this.edNumInsertionWorkersPerCollection.EditValue = new decimal(new int[] {
          1,
          0,
          0,
          0});
    this.edNumInsertionWorkersPerCollection.Location = new System.Drawing.Point(618, 265);
    this.edNumInsertionWorkersPerCollection.Margin = new System.Windows.Forms.Padding(4);
    this.edNumInsertionWorkersPerCollection.Name = "edNumInsertionWorkersPerCollection";
    this.edNumInsertionWorkersPerCollection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edNumInsertionWorkersPerCollection.Properties.Appearance.Options.UseFont = true;
    this.edNumInsertionWorkersPerCollection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton()});
    this.edNumInsertionWorkersPerCollection.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.edNumInsertionWorkersPerCollection.Properties.IsFloatValue = false;
    this.edNumInsertionWorkersPerCollection.Properties.Mask.EditMask = "D";
    this.edNumInsertionWorkersPerCollection.Properties.MaxValue = new decimal(new int[] {
          100,
          0,
          0,
          0});
    this.edNumInsertionWorkersPerCollection.Properties.MinValue = new decimal(new int[] {
          1,
          0,
          0,
          0});
    this.edNumInsertionWorkersPerCollection.Size = new System.Drawing.Size(72, 25);
    this.edNumInsertionWorkersPerCollection.TabIndex = 12;
    // 
    // laNumInsertionWorkersPerCollection
    // 
    this.laNumInsertionWorkersPerCollection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laNumInsertionWorkersPerCollection.Location = new System.Drawing.Point(15, 268);
    this.laNumInsertionWorkersPerCollection.Margin = new System.Windows.Forms.Padding(4);
    this.laNumInsertionWorkersPerCollection.Name = "laNumInsertionWorkersPerCollection";
    this.laNumInsertionWorkersPerCollection.Size = new System.Drawing.Size(576, 16);
    this.laNumInsertionWorkersPerCollection.TabIndex = 11;
    this.laNumInsertionWorkersPerCollection.Text = "Number of insertion workers to run concurrently per collection (--numInsertionWork" +
  "ersPerCollection)";
    // 
    // edNumParallelCollections
    // 
    this.edNumParallelCollections.EditValue = new decimal(new int[] {
          4,
          0,
          0,
          0});
    this.edNumParallelCollections.Location = new System.Drawing.Point(618, 234);
    this.edNumParallelCollections.Margin = new System.Windows.Forms.Padding(4);
    this.edNumParallelCollections.Name = "edNumParallelCollections";
    this.edNumParallelCollections.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edNumParallelCollections.Properties.Appearance.Options.UseFont = true;
    this.edNumParallelCollections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton()});
    this.edNumParallelCollections.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.edNumParallelCollections.Properties.IsFloatValue = false;
    this.edNumParallelCollections.Properties.Mask.EditMask = "D";
    this.edNumParallelCollections.Properties.MaxValue = new decimal(new int[] {
          100,
          0,
          0,
          0});
    this.edNumParallelCollections.Properties.MinValue = new decimal(new int[] {
          1,
          0,
          0,
          0});
    this.edNumParallelCollections.Size = new System.Drawing.Size(72, 25);
    this.edNumParallelCollections.TabIndex = 10;
    // 
    // laNumParallelCollections
    // 
    this.laNumParallelCollections.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laNumParallelCollections.Location = new System.Drawing.Point(15, 237);
    this.laNumParallelCollections.Margin = new System.Windows.Forms.Padding(4);
    this.laNumParallelCollections.Name = "laNumParallelCollections";
    this.laNumParallelCollections.Size = new System.Drawing.Size(501, 16);
    this.laNumParallelCollections.TabIndex = 9;
    this.laNumParallelCollections.Text = "Number of collections mongorestore should import in parallel (--numParallelCollec" +
  "tions)";
    // 
    // edDbPath
    // 
    this.edDbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edDbPath.Location = new System.Drawing.Point(202, 15);
    this.edDbPath.Name = "edDbPath";
    this.edDbPath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDbPath.Properties.Appearance.Options.UseFont = true;
    this.edDbPath.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDbPath.Properties.AppearanceDropDown.Options.UseFont = true;
    this.edDbPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
          new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.edDbPath.Size = new System.Drawing.Size(568, 23);
    this.edDbPath.TabIndex = 1;
    // 
    // laFilter
    // 
    this.laFilter.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laFilter.Location = new System.Drawing.Point(15, 296);
    this.laFilter.Name = "laFilter";
    this.laFilter.Size = new System.Drawing.Size(73, 16);
    this.laFilter.TabIndex = 13;
    this.laFilter.Text = "Filter (JSON)";
    // 
    // edFilter
    // 
    this.edFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edFilter.SetAutocompleteEnabled(true);
    this.edFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
    this.edFilter.SetAutoRefresh(false);
    this.edFilter.Location = new System.Drawing.Point(112, 296);
    this.edFilter.Margin = new System.Windows.Forms.Padding(4);
    this.edFilter.Name = "edFilter";
    this.edFilter.SetReadOnly(false);
    this.edFilter.SetEditorText("");
    this.edFilter.Size = new System.Drawing.Size(658, 53);
    this.edFilter.TabIndex = 14;
    // 
    // edNoOptionsRestore
    // 
    this.edNoOptionsRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edNoOptionsRestore.Location = new System.Drawing.Point(13, 125);
    this.edNoOptionsRestore.Name = "edNoOptionsRestore";
    this.edNoOptionsRestore.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edNoOptionsRestore.Properties.Appearance.Options.UseFont = true;
    this.edNoOptionsRestore.Properties.Caption = "Prevents setting the collection options on restored collections (--noOptionsRestor" +
  "e option)";
    this.edNoOptionsRestore.Size = new System.Drawing.Size(757, 21);
    this.edNoOptionsRestore.TabIndex = 5;
    // 
    // edDirectoryperDb
    // 
    this.edDirectoryperDb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edDirectoryperDb.Location = new System.Drawing.Point(13, 44);
    this.edDirectoryperDb.Name = "edDirectoryperDb";
    this.edDirectoryperDb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edDirectoryperDb.Properties.Appearance.Options.UseFont = true;
    this.edDirectoryperDb.Properties.Caption = "Allow to access data from MongoDB instances where every database has a distinct d" +
  "irectory (--directoryperdb option)";
    this.edDirectoryperDb.Size = new System.Drawing.Size(757, 21);
    this.edDirectoryperDb.TabIndex = 2;
    // 
    // laDbPath
    // 
    this.laDbPath.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.laDbPath.Location = new System.Drawing.Point(15, 18);
    this.laDbPath.Name = "laDbPath";
    this.laDbPath.Size = new System.Drawing.Size(170, 16);
    this.laDbPath.TabIndex = 0;
    this.laDbPath.Text = "Data files directory (--dbpath)";
    // 
    // edRestoreDbUsersAndRoles
    // 
    this.edRestoreDbUsersAndRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edRestoreDbUsersAndRoles.Location = new System.Drawing.Point(13, 152);
    this.edRestoreDbUsersAndRoles.Name = "edRestoreDbUsersAndRoles";
    this.edRestoreDbUsersAndRoles.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edRestoreDbUsersAndRoles.Properties.Appearance.Options.UseFont = true;
    this.edRestoreDbUsersAndRoles.Properties.Caption = "Restores user and role definitions for the given database (--restoreDbUsersAndRole" +
  "s option)";
    this.edRestoreDbUsersAndRoles.Size = new System.Drawing.Size(757, 21);
    this.edRestoreDbUsersAndRoles.TabIndex = 6;
    // 
    // edNoIndexRestore
    // 
    this.edNoIndexRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edNoIndexRestore.Location = new System.Drawing.Point(13, 98);
    this.edNoIndexRestore.Name = "edNoIndexRestore";
    this.edNoIndexRestore.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edNoIndexRestore.Properties.Appearance.Options.UseFont = true;
    this.edNoIndexRestore.Properties.Caption = "Prevents building indexes as specified in the corresponding mongodump output (--n" +
  "oIndexRestore option)";
    this.edNoIndexRestore.Size = new System.Drawing.Size(757, 21);
    this.edNoIndexRestore.TabIndex = 4;
    // 
    // edKeepIndexVersion
    // 
    this.edKeepIndexVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
          | System.Windows.Forms.AnchorStyles.Right)));
    this.edKeepIndexVersion.Location = new System.Drawing.Point(13, 71);
    this.edKeepIndexVersion.Name = "edKeepIndexVersion";
    this.edKeepIndexVersion.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
    this.edKeepIndexVersion.Properties.Appearance.Options.UseFont = true;
    this.edKeepIndexVersion.Properties.Caption = "Prevents upgrading the index to the latest version during the restoration process" +
  " (--keepIndexVersion option)";
    this.edKeepIndexVersion.Size = new System.Drawing.Size(757, 21);
    this.edKeepIndexVersion.TabIndex = 3;
    // 
    // MongoRestoreToolForm
    // 
    this.Name = "MongoRestoreToolForm";
    this.Size = new System.Drawing.Size(796, 708);
    ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
    this.paMain.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.paOptions)).EndInit();
    this.paOptions.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.paOutput)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.tcOptions)).EndInit();
    this.tcOptions.ResumeLayout(false);
    this.tpCoreOptions.ResumeLayout(false);
    this.tpCoreOptions.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.edUseGZip.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edArchive.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDumpPath.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDrop.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edObjCheck.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edCollection.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edJournal.Properties)).EndInit();
    this.tpAdvancedOptions.ResumeLayout(false);
    this.tpAdvancedOptions.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.edBypassDocumentValidation.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edStopOnError.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNumInsertionWorkersPerCollection.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNumParallelCollections.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDbPath.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNoOptionsRestore.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edDirectoryperDb.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edRestoreDbUsersAndRoles.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edNoIndexRestore.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edKeepIndexVersion.Properties)).EndInit();
    this.ResumeLayout(false);

  }

  #endregion Component Designer generated code

  System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
  System.Windows.Forms.OpenFileDialog openFileDialog;
  protected internal DevExpress.XtraTab.XtraTabControl tcOptions;
  DevExpress.XtraTab.XtraTabPage tpCoreOptions;
  DevExpress.XtraEditors.SimpleButton bOpenArchive;
  DevExpress.XtraEditors.SimpleButton bOpenDir;
  DevExpress.XtraEditors.CheckEdit edUseGZip;
  DevExpress.XtraEditors.ComboBoxEdit edArchive;
  DevExpress.XtraEditors.LabelControl laArchive;
  DevExpress.XtraEditors.ComboBoxEdit edDumpPath;
  DevExpress.XtraEditors.CheckEdit edDrop;
  DevExpress.XtraEditors.CheckEdit edObjCheck;
  DevExpress.XtraEditors.ComboBoxEdit edCollection;
  DevExpress.XtraEditors.LabelControl laCollection;
  DevExpress.XtraEditors.ComboBoxEdit edDatabase;
  DevExpress.XtraEditors.LabelControl laDatabase;
  DevExpress.XtraEditors.CheckEdit edJournal;
  DevExpress.XtraEditors.LabelControl laPath;
  DevExpress.XtraTab.XtraTabPage tpAdvancedOptions;
  DevExpress.XtraEditors.CheckEdit edBypassDocumentValidation;
  DevExpress.XtraEditors.CheckEdit edStopOnError;
  DevExpress.XtraEditors.SpinEdit edNumInsertionWorkersPerCollection;
  DevExpress.XtraEditors.LabelControl laNumInsertionWorkersPerCollection;
  DevExpress.XtraEditors.SpinEdit edNumParallelCollections;
  DevExpress.XtraEditors.LabelControl laNumParallelCollections;
  DevExpress.XtraEditors.ComboBoxEdit edDbPath;
  DevExpress.XtraEditors.LabelControl laFilter;
  ScriptEditorControl edFilter;
  DevExpress.XtraEditors.CheckEdit edNoOptionsRestore;
  DevExpress.XtraEditors.CheckEdit edDirectoryperDb;
  DevExpress.XtraEditors.LabelControl laDbPath;
  DevExpress.XtraEditors.CheckEdit edRestoreDbUsersAndRoles;
  DevExpress.XtraEditors.CheckEdit edNoIndexRestore;
  DevExpress.XtraEditors.CheckEdit edKeepIndexVersion;
}
