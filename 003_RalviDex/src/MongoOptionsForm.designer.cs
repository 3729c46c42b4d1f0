partial class MongoOptionsForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MongoOptionsForm));
        this.tpCollectionEditor = new DevExpress.XtraTab.XtraTabPage();
        this.edDontLoadDocumnetsAutomatically = new DevExpress.XtraEditors.CheckEdit();
        this.edDocumentLimit = new DevExpress.XtraEditors.SpinEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.edDefaultTab = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.tpDBExplorer = new DevExpress.XtraTab.XtraTabPage();
        this.edServersOrder = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laServersOrder = new DevExpress.XtraEditors.LabelControl();
        this.edExpandCollectionsOnConnection = new DevExpress.XtraEditors.CheckEdit();
        this.laDBExplorerHing = new DevExpress.XtraEditors.LabelControl();
        this.edHideReplicaSets = new DevExpress.XtraEditors.CheckEdit();
        this.edHideShards = new DevExpress.XtraEditors.CheckEdit();
        this.edHideSystemCollections = new DevExpress.XtraEditors.CheckEdit();
        this.tpMongoUtilities = new DevExpress.XtraTab.XtraTabPage();
        this.edPathToTop = new FolderEditControl();
        this.laPathToTop = new DevExpress.XtraEditors.LabelControl();
        this.edPathToMongoRestore = new FolderEditControl();
        this.edPathToMongoDump = new FolderEditControl();
        this.laPathToMongoRestore = new DevExpress.XtraEditors.LabelControl();
        this.laPathToMongoDump = new DevExpress.XtraEditors.LabelControl();
        this.tpShell = new DevExpress.XtraTab.XtraTabPage();
        this.edDontOutputWarnings = new DevExpress.XtraEditors.CheckEdit();
        this.edShellFontSize = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laShellFontSize = new DevExpress.XtraEditors.LabelControl();
        this.edShellFontName = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laShellFont = new DevExpress.XtraEditors.LabelControl();
        this.edUseF5ToExecuteSelected = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.bRemoveJavaScriptLib = new DevExpress.XtraEditors.SimpleButton();
        this.bAddJavaScriptLib = new DevExpress.XtraEditors.SimpleButton();
        this.tlJavaScriptLibraries = new DevExpress.XtraTreeList.TreeList();
        this.tlJavaScriptFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.edDontOutputCommandDetails = new DevExpress.XtraEditors.CheckEdit();
        this.ceShellAbortExecutionOnError = new DevExpress.XtraEditors.CheckEdit();
        this.edCheckUpdates = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laCheckUpdates1 = new DevExpress.XtraEditors.LabelControl();
        this.laCheckUpdates2 = new DevExpress.XtraEditors.LabelControl();
        this.tpDataView = new DevExpress.XtraTab.XtraTabPage();
        this.edDataFontSize = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDataSize = new DevExpress.XtraEditors.LabelControl();
        this.edDataFont = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDataFont = new DevExpress.XtraEditors.LabelControl();
        this.edFieldsOrderBy = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laFieldsOrderBy = new DevExpress.XtraEditors.LabelControl();
        this.edDateTimeFormat = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDateTimeFormat = new DevExpress.XtraEditors.LabelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.edUuidEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laUuidEncoding = new DevExpress.XtraEditors.LabelControl();
        this.gbTableView = new System.Windows.Forms.GroupBox();
        this.edShowBinaryCaption = new DevExpress.XtraEditors.CheckEdit();
        this.edShowDocumentCaption = new DevExpress.XtraEditors.CheckEdit();
        this.edShowArrayCaption = new DevExpress.XtraEditors.CheckEdit();
        this.tpOperationMonitor = new DevExpress.XtraTab.XtraTabPage();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.edAutoRefreshInterval = new DevExpress.XtraEditors.SpinEdit();
        this.laAutoRefreshInterval = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.edShowPasswordsOnInput.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paBottom)).BeginInit();
        this.paBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pcTop)).BeginInit();
        this.pcTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pcPages)).BeginInit();
        this.pcPages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pcLeft)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tcPages)).BeginInit();
        this.tcPages.SuspendLayout();
        this.xtraTabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paAntiMove)).BeginInit();
        this.paAntiMove.SuspendLayout();
        this.tpCollectionEditor.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edDontLoadDocumnetsAutomatically.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDocumentLimit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDefaultTab.Properties)).BeginInit();
        this.tpDBExplorer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edServersOrder.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edExpandCollectionsOnConnection.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHideReplicaSets.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHideShards.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHideSystemCollections.Properties)).BeginInit();
        this.tpMongoUtilities.SuspendLayout();
        this.tpShell.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edDontOutputWarnings.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShellFontSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShellFontName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUseF5ToExecuteSelected.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tlJavaScriptLibraries)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDontOutputCommandDetails.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceShellAbortExecutionOnError.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edCheckUpdates.Properties)).BeginInit();
        this.tpDataView.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edDataFontSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDataFont.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFieldsOrderBy.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDateTimeFormat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUuidEncoding.Properties)).BeginInit();
        this.gbTableView.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edShowBinaryCaption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShowDocumentCaption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShowArrayCaption.Properties)).BeginInit();
        this.tpOperationMonitor.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edAutoRefreshInterval.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // tpConfirmations
        // 
        this.tpConfirmations.Size = new System.Drawing.Size(453, 318);
        // 
        // gbConfigurationFor
        // 
        this.gbConfigurationFor.Location = new System.Drawing.Point(14, 74);
        this.gbConfigurationFor.TabIndex = 4;
        // 
        // edShowPasswordsOnInput
        // 
        this.edShowPasswordsOnInput.Location = new System.Drawing.Point(12, 161);
        this.edShowPasswordsOnInput.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShowPasswordsOnInput.Properties.Appearance.Options.UseFont = true;
        // 
        // tpVisualOptions
        // 
        this.tpVisualOptions.ImageIndex = 9;
        this.tpVisualOptions.Size = new System.Drawing.Size(453, 318);
        // 
        // icMain
        // 
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icMain.ImageStream")));
        this.imageCollection.Images.SetKeyName(1, "options.png");
        this.imageCollection.Images.SetKeyName(2, "options2.png");
        this.imageCollection.Images.SetKeyName(3, "dbexplorer_options.png");
        this.imageCollection.Images.SetKeyName(4, "shell.png");
        this.imageCollection.Images.SetKeyName(5, "js.png");
        this.imageCollection.Images.SetKeyName(6, "js_add.png");
        this.imageCollection.Images.SetKeyName(7, "js_delete.png");
        this.imageCollection.Images.SetKeyName(8, "operation_monitor.png");
        this.imageCollection.Images.SetKeyName(9, "application_view_tile.png");
        // 
        // tcPages
        // 
        this.tcPages.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tcPages.Appearance.Options.UseFont = true;
        this.tcPages.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tcPages.AppearancePage.Header.Options.UseFont = true;
        this.tcPages.SelectedTabPage = this.xtraTabPage1;
        this.tcPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tpCollectionEditor,
        this.tpDBExplorer,
        this.tpMongoUtilities,
        this.tpShell,
        this.tpDataView,
        this.tpOperationMonitor});
        this.tcPages.Controls.SetChildIndex(this.tpVisualOptions, 0);
        this.tcPages.Controls.SetChildIndex(this.tpOperationMonitor, 0);
        this.tcPages.Controls.SetChildIndex(this.tpDataView, 0);
        this.tcPages.Controls.SetChildIndex(this.tpShell, 0);
        this.tcPages.Controls.SetChildIndex(this.tpMongoUtilities, 0);
        this.tcPages.Controls.SetChildIndex(this.tpDBExplorer, 0);
        this.tcPages.Controls.SetChildIndex(this.tpCollectionEditor, 0);
        this.tcPages.Controls.SetChildIndex(this.tpConfirmations, 0);
        this.tcPages.Controls.SetChildIndex(this.xtraTabPage1, 0);
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.Controls.Add(this.laCheckUpdates2);
        this.xtraTabPage1.Controls.Add(this.edCheckUpdates);
        this.xtraTabPage1.Controls.Add(this.laCheckUpdates1);
        this.xtraTabPage1.Controls.SetChildIndex(this.edShowPasswordsOnInput, 0);
        this.xtraTabPage1.Controls.SetChildIndex(this.gbConfigurationFor, 0);
        this.xtraTabPage1.Controls.SetChildIndex(this.laCheckUpdates1, 0);
        this.xtraTabPage1.Controls.SetChildIndex(this.edCheckUpdates, 0);
        this.xtraTabPage1.Controls.SetChildIndex(this.laCheckUpdates2, 0);
        // 
        // paAntiMove
        // 
        this.paAntiMove.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.paAntiMove.Appearance.Options.UseBackColor = true;
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.LookAndFeel.SkinName = "Black";
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        // 
        // bHelp
        // 
        this.bHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bHelp.Appearance.Options.UseFont = true;
        // 
        // tpCollectionEditor
        // 
        this.tpCollectionEditor.Controls.Add(this.edDontLoadDocumnetsAutomatically);
        this.tpCollectionEditor.Controls.Add(this.edDocumentLimit);
        this.tpCollectionEditor.Controls.Add(this.labelControl1);
        this.tpCollectionEditor.Controls.Add(this.edDefaultTab);
        this.tpCollectionEditor.Controls.Add(this.labelControl2);
        this.tpCollectionEditor.ImageIndex = 0;
        this.tpCollectionEditor.Name = "tpCollectionEditor";
        this.tpCollectionEditor.Size = new System.Drawing.Size(453, 318);
        this.tpCollectionEditor.Text = "集合编辑器";
        // 
        // edDontLoadDocumnetsAutomatically
        // 
        this.edDontLoadDocumnetsAutomatically.Location = new System.Drawing.Point(10, 71);
        this.edDontLoadDocumnetsAutomatically.Name = "edDontLoadDocumnetsAutomatically";
        this.edDontLoadDocumnetsAutomatically.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDontLoadDocumnetsAutomatically.Properties.Appearance.Options.UseFont = true;
        this.edDontLoadDocumnetsAutomatically.Properties.Caption = "打开数据标签时不自动加载文档";
        this.edDontLoadDocumnetsAutomatically.Size = new System.Drawing.Size(431, 21);
        this.edDontLoadDocumnetsAutomatically.TabIndex = 13;
        // 
        // edDocumentLimit
        // 
        this.edDocumentLimit.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edDocumentLimit.Location = new System.Drawing.Point(222, 40);
        this.edDocumentLimit.Name = "edDocumentLimit";
        this.edDocumentLimit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDocumentLimit.Properties.Appearance.Options.UseFont = true;
        this.edDocumentLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edDocumentLimit.Properties.EditFormat.FormatString = "D";
        this.edDocumentLimit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.edDocumentLimit.Properties.Mask.EditMask = "D";
        this.edDocumentLimit.Properties.MaxValue = new decimal(new int[] {
        100000,
        0,
        0,
        0});
        this.edDocumentLimit.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edDocumentLimit.Size = new System.Drawing.Size(125, 25);
        this.edDocumentLimit.TabIndex = 3;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(12, 41);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(186, 20);
        this.labelControl1.TabIndex = 2;
        this.labelControl1.Text = "数据浏览器中的文档条数限制";
        // 
        // edDefaultTab
        // 
        this.edDefaultTab.Location = new System.Drawing.Point(222, 11);
        this.edDefaultTab.Name = "edDefaultTab";
        this.edDefaultTab.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDefaultTab.Properties.Appearance.Options.UseFont = true;
        this.edDefaultTab.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDefaultTab.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDefaultTab.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDefaultTab.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDefaultTab.Size = new System.Drawing.Size(125, 25);
        this.edDefaultTab.TabIndex = 1;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(12, 12);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(113, 20);
        this.labelControl2.TabIndex = 0;
        this.labelControl2.Text = "默认选项卡";
        // 
        // tpDBExplorer
        // 
        this.tpDBExplorer.Controls.Add(this.edServersOrder);
        this.tpDBExplorer.Controls.Add(this.laServersOrder);
        this.tpDBExplorer.Controls.Add(this.edExpandCollectionsOnConnection);
        this.tpDBExplorer.Controls.Add(this.laDBExplorerHing);
        this.tpDBExplorer.Controls.Add(this.edHideReplicaSets);
        this.tpDBExplorer.Controls.Add(this.edHideShards);
        this.tpDBExplorer.Controls.Add(this.edHideSystemCollections);
        this.tpDBExplorer.ImageIndex = 3;
        this.tpDBExplorer.Name = "tpDBExplorer";
        this.tpDBExplorer.Size = new System.Drawing.Size(453, 318);
        this.tpDBExplorer.Text = "DB Explorer";
        // 
        // edServersOrder
        // 
        this.edServersOrder.Location = new System.Drawing.Point(185, 120);
        this.edServersOrder.Name = "edServersOrder";
        this.edServersOrder.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edServersOrder.Properties.Appearance.Options.UseFont = true;
        this.edServersOrder.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edServersOrder.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edServersOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edServersOrder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edServersOrder.Size = new System.Drawing.Size(184, 25);
        this.edServersOrder.TabIndex = 16;
        // 
        // laServersOrder
        // 
        this.laServersOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laServersOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laServersOrder.Location = new System.Drawing.Point(14, 122);
        this.laServersOrder.Name = "laServersOrder";
        this.laServersOrder.Size = new System.Drawing.Size(165, 20);
        this.laServersOrder.TabIndex = 15;
        this.laServersOrder.Text = "服务器排序顺序 *";
        // 
        // edExpandCollectionsOnConnection
        // 
        this.edExpandCollectionsOnConnection.Location = new System.Drawing.Point(12, 93);
        this.edExpandCollectionsOnConnection.Name = "edExpandCollectionsOnConnection";
        this.edExpandCollectionsOnConnection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edExpandCollectionsOnConnection.Properties.Appearance.Options.UseFont = true;
        this.edExpandCollectionsOnConnection.Properties.Caption = "在建立数据库连接后展开收集文件夹 *";
        this.edExpandCollectionsOnConnection.Size = new System.Drawing.Size(429, 21);
        this.edExpandCollectionsOnConnection.TabIndex = 14;
        // 
        // laDBExplorerHing
        // 
        this.laDBExplorerHing.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDBExplorerHing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laDBExplorerHing.Location = new System.Drawing.Point(14, 298);
        this.laDBExplorerHing.Name = "laDBExplorerHing";
        this.laDBExplorerHing.Size = new System.Drawing.Size(427, 20);
        this.laDBExplorerHing.TabIndex = 13;
        this.laDBExplorerHing.Text = "* 您需要重新启动应用程序以应用此选项.";
        // 
        // edHideReplicaSets
        // 
        this.edHideReplicaSets.Location = new System.Drawing.Point(12, 66);
        this.edHideReplicaSets.Name = "edHideReplicaSets";
        this.edHideReplicaSets.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHideReplicaSets.Properties.Appearance.Options.UseFont = true;
        this.edHideReplicaSets.Properties.Caption = "隐藏副本集文件夹 *";
        this.edHideReplicaSets.Size = new System.Drawing.Size(329, 21);
        this.edHideReplicaSets.TabIndex = 12;
        // 
        // edHideShards
        // 
        this.edHideShards.Location = new System.Drawing.Point(12, 39);
        this.edHideShards.Name = "edHideShards";
        this.edHideShards.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHideShards.Properties.Appearance.Options.UseFont = true;
        this.edHideShards.Properties.Caption = "隐藏文件夹碎片 *";
        this.edHideShards.Size = new System.Drawing.Size(329, 21);
        this.edHideShards.TabIndex = 11;
        // 
        // edHideSystemCollections
        // 
        this.edHideSystemCollections.Location = new System.Drawing.Point(12, 12);
        this.edHideSystemCollections.Name = "edHideSystemCollections";
        this.edHideSystemCollections.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHideSystemCollections.Properties.Appearance.Options.UseFont = true;
        this.edHideSystemCollections.Properties.Caption = "隐藏系统集合 *";
        this.edHideSystemCollections.Size = new System.Drawing.Size(329, 21);
        this.edHideSystemCollections.TabIndex = 10;
        // 
        // tpMongoUtilities
        // 
        this.tpMongoUtilities.Controls.Add(this.edPathToTop);
        this.tpMongoUtilities.Controls.Add(this.laPathToTop);
        this.tpMongoUtilities.Controls.Add(this.edPathToMongoRestore);
        this.tpMongoUtilities.Controls.Add(this.edPathToMongoDump);
        this.tpMongoUtilities.Controls.Add(this.laPathToMongoRestore);
        this.tpMongoUtilities.Controls.Add(this.laPathToMongoDump);
        this.tpMongoUtilities.ImageIndex = 2;
        this.tpMongoUtilities.Name = "tpMongoUtilities";
        this.tpMongoUtilities.Size = new System.Drawing.Size(453, 318);
        this.tpMongoUtilities.Text = "Mongo 实用程序";
        // 
        // edPathToTop
        // 
        this.edPathToTop.SetFolderPath("");
        this.edPathToTop.Location = new System.Drawing.Point(152, 71);
        this.edPathToTop.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        this.edPathToTop.Name = "edPathToTop";
        this.edPathToTop.Size = new System.Drawing.Size(289, 25);
        this.edPathToTop.TabIndex = 9;
        // 
        // laPathToTop
        // 
        this.laPathToTop.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPathToTop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laPathToTop.Location = new System.Drawing.Point(12, 72);
        this.laPathToTop.Name = "laPathToTop";
        this.laPathToTop.Size = new System.Drawing.Size(128, 20);
        this.laPathToTop.TabIndex = 8;
        this.laPathToTop.Text = "mongotop 的文件路径";
        // 
        // edPathToMongoRestore
        // 
        this.edPathToMongoRestore.SetFolderPath("");
        this.edPathToMongoRestore.Location = new System.Drawing.Point(152, 41);
        this.edPathToMongoRestore.Margin = new System.Windows.Forms.Padding(5);
        this.edPathToMongoRestore.Name = "edPathToMongoRestore";
        this.edPathToMongoRestore.Size = new System.Drawing.Size(289, 25);
        this.edPathToMongoRestore.TabIndex = 7;
        // 
        // edPathToMongoDump
        // 
        this.edPathToMongoDump.SetFolderPath("");
        this.edPathToMongoDump.Location = new System.Drawing.Point(152, 11);
        this.edPathToMongoDump.Margin = new System.Windows.Forms.Padding(4);
        this.edPathToMongoDump.Name = "edPathToMongoDump";
        this.edPathToMongoDump.Size = new System.Drawing.Size(289, 25);
        this.edPathToMongoDump.TabIndex = 6;
        // 
        // laPathToMongoRestore
        // 
        this.laPathToMongoRestore.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPathToMongoRestore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laPathToMongoRestore.Location = new System.Drawing.Point(12, 42);
        this.laPathToMongoRestore.Name = "laPathToMongoRestore";
        this.laPathToMongoRestore.Size = new System.Drawing.Size(128, 20);
        this.laPathToMongoRestore.TabIndex = 3;
        this.laPathToMongoRestore.Text = "mongorestore的文件路径";
        // 
        // laPathToMongoDump
        // 
        this.laPathToMongoDump.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPathToMongoDump.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laPathToMongoDump.Location = new System.Drawing.Point(12, 13);
        this.laPathToMongoDump.Name = "laPathToMongoDump";
        this.laPathToMongoDump.Size = new System.Drawing.Size(128, 20);
        this.laPathToMongoDump.TabIndex = 1;
        this.laPathToMongoDump.Text = "mongodump的文件路径";
        // 
        // tpShell
        // 
        this.tpShell.Controls.Add(this.edDontOutputWarnings);
        this.tpShell.Controls.Add(this.edShellFontSize);
        this.tpShell.Controls.Add(this.laShellFontSize);
        this.tpShell.Controls.Add(this.edShellFontName);
        this.tpShell.Controls.Add(this.laShellFont);
        this.tpShell.Controls.Add(this.edUseF5ToExecuteSelected);
        this.tpShell.Controls.Add(this.labelControl5);
        this.tpShell.Controls.Add(this.bRemoveJavaScriptLib);
        this.tpShell.Controls.Add(this.bAddJavaScriptLib);
        this.tpShell.Controls.Add(this.tlJavaScriptLibraries);
        this.tpShell.Controls.Add(this.labelControl4);
        this.tpShell.Controls.Add(this.edDontOutputCommandDetails);
        this.tpShell.Controls.Add(this.ceShellAbortExecutionOnError);
        this.tpShell.ImageIndex = 4;
        this.tpShell.Name = "tpShell";
        this.tpShell.Size = new System.Drawing.Size(453, 318);
        this.tpShell.Text = "Shell";
        // 
        // edDontOutputWarnings
        // 
        this.edDontOutputWarnings.Location = new System.Drawing.Point(12, 66);
        this.edDontOutputWarnings.Name = "edDontOutputWarnings";
        this.edDontOutputWarnings.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDontOutputWarnings.Properties.Appearance.Options.UseFont = true;
        this.edDontOutputWarnings.Properties.Caption = "不输出警告";
        this.edDontOutputWarnings.Size = new System.Drawing.Size(429, 21);
        this.edDontOutputWarnings.TabIndex = 2;
        // 
        // edShellFontSize
        // 
        this.edShellFontSize.Location = new System.Drawing.Point(347, 93);
        this.edShellFontSize.Name = "edShellFontSize";
        this.edShellFontSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShellFontSize.Properties.Appearance.Options.UseFont = true;
        this.edShellFontSize.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShellFontSize.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edShellFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edShellFontSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edShellFontSize.Size = new System.Drawing.Size(64, 25);
        this.edShellFontSize.TabIndex = 4;
        // 
        // laShellFontSize
        // 
        this.laShellFontSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laShellFontSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laShellFontSize.Location = new System.Drawing.Point(301, 95);
        this.laShellFontSize.Name = "laShellFontSize";
        this.laShellFontSize.Size = new System.Drawing.Size(40, 20);
        this.laShellFontSize.TabIndex = 4;
        this.laShellFontSize.Text = "大小";
        // 
        // edShellFontName
        // 
        this.edShellFontName.Location = new System.Drawing.Point(60, 93);
        this.edShellFontName.Name = "edShellFontName";
        this.edShellFontName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShellFontName.Properties.Appearance.Options.UseFont = true;
        this.edShellFontName.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShellFontName.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edShellFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edShellFontName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edShellFontName.Size = new System.Drawing.Size(219, 25);
        this.edShellFontName.TabIndex = 3;
        // 
        // laShellFont
        // 
        this.laShellFont.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laShellFont.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laShellFont.Location = new System.Drawing.Point(14, 95);
        this.laShellFont.Name = "laShellFont";
        this.laShellFont.Size = new System.Drawing.Size(40, 20);
        this.laShellFont.TabIndex = 2;
        this.laShellFont.Text = "字体";
        // 
        // edUseF5ToExecuteSelected
        // 
        this.edUseF5ToExecuteSelected.Location = new System.Drawing.Point(12, 39);
        this.edUseF5ToExecuteSelected.Name = "edUseF5ToExecuteSelected";
        this.edUseF5ToExecuteSelected.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUseF5ToExecuteSelected.Properties.Appearance.Options.UseFont = true;
        this.edUseF5ToExecuteSelected.Properties.Caption = "使用F5键执行选定的语句";
        this.edUseF5ToExecuteSelected.Size = new System.Drawing.Size(429, 21);
        this.edUseF5ToExecuteSelected.TabIndex = 1;
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl5.Location = new System.Drawing.Point(14, 295);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(427, 20);
        this.labelControl5.TabIndex = 28;
        this.labelControl5.Text = "* 您需要重新启动打开的Shell窗口来应用这个选项.";
        // 
        // bRemoveJavaScriptLib
        // 
        this.bRemoveJavaScriptLib.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bRemoveJavaScriptLib.Appearance.Options.UseFont = true;
        this.bRemoveJavaScriptLib.ImageIndex = 7;
        this.bRemoveJavaScriptLib.ImageList = this.imageCollection;
        this.bRemoveJavaScriptLib.Location = new System.Drawing.Point(417, 179);
        this.bRemoveJavaScriptLib.Name = "bRemoveJavaScriptLib";
        this.bRemoveJavaScriptLib.Size = new System.Drawing.Size(24, 23);
        this.bRemoveJavaScriptLib.TabIndex = 8;
        this.bRemoveJavaScriptLib.ToolTip = "删除JavaScript库";
        // 
        // bAddJavaScriptLib
        // 
        this.bAddJavaScriptLib.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bAddJavaScriptLib.Appearance.Options.UseFont = true;
        this.bAddJavaScriptLib.ImageIndex = 6;
        this.bAddJavaScriptLib.ImageList = this.imageCollection;
        this.bAddJavaScriptLib.Location = new System.Drawing.Point(417, 150);
        this.bAddJavaScriptLib.Name = "bAddJavaScriptLib";
        this.bAddJavaScriptLib.Size = new System.Drawing.Size(24, 23);
        this.bAddJavaScriptLib.TabIndex = 7;
        this.bAddJavaScriptLib.ToolTip = "添加JavaScript库";
        // 
        // tlJavaScriptLibraries
        // 
        this.tlJavaScriptLibraries.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlJavaScriptLibraries.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlJavaScriptLibraries.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlJavaScriptLibraries.Appearance.Row.Options.UseFont = true;
        this.tlJavaScriptLibraries.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.tlJavaScriptFileName});
        this.tlJavaScriptLibraries.Location = new System.Drawing.Point(14, 150);
        this.tlJavaScriptLibraries.Name = "tlJavaScriptLibraries";
        this.tlJavaScriptLibraries.OptionsBehavior.Editable = false;
        this.tlJavaScriptLibraries.OptionsLayout.AddNewColumns = false;
        this.tlJavaScriptLibraries.OptionsView.ShowRoot = false;
        this.tlJavaScriptLibraries.Size = new System.Drawing.Size(397, 123);
        this.tlJavaScriptLibraries.TabIndex = 6;
        this.tlJavaScriptLibraries.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlJavaScriptLibraries_FocusedNodeChanged);
        // 
        // tlJavaScriptFileName
        // 
        this.tlJavaScriptFileName.Caption = "JavaScript文件名";
        this.tlJavaScriptFileName.FieldName = "JavaScript文件名";
        this.tlJavaScriptFileName.Name = "tlJavaScriptFileName";
        this.tlJavaScriptFileName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlJavaScriptFileName.Visible = true;
        this.tlJavaScriptFileName.VisibleIndex = 0;
        this.tlJavaScriptFileName.Width = 186;
        // 
        // labelControl4
        // 
        this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl4.Location = new System.Drawing.Point(14, 124);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(381, 20);
        this.labelControl4.TabIndex = 5;
        this.labelControl4.Text = "外部JavaScript库*";
        // 
        // edDontOutputCommandDetails
        // 
        this.edDontOutputCommandDetails.Location = new System.Drawing.Point(12, 12);
        this.edDontOutputCommandDetails.Name = "edDontOutputCommandDetails";
        this.edDontOutputCommandDetails.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDontOutputCommandDetails.Properties.Appearance.Options.UseFont = true;
        this.edDontOutputCommandDetails.Properties.Caption = "对于多命令脚本，不要输出命令细节";
        this.edDontOutputCommandDetails.Size = new System.Drawing.Size(429, 21);
        this.edDontOutputCommandDetails.TabIndex = 0;
        // 
        // ceShellAbortExecutionOnError
        // 
        this.ceShellAbortExecutionOnError.Location = new System.Drawing.Point(202, 279);
        this.ceShellAbortExecutionOnError.Name = "ceShellAbortExecutionOnError";
        this.ceShellAbortExecutionOnError.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.ceShellAbortExecutionOnError.Properties.Appearance.Options.UseFont = true;
        this.ceShellAbortExecutionOnError.Properties.Caption = "中止脚本错误";
        this.ceShellAbortExecutionOnError.Size = new System.Drawing.Size(280, 21);
        this.ceShellAbortExecutionOnError.TabIndex = 11;
        this.ceShellAbortExecutionOnError.Visible = false;
        // 
        // edCheckUpdates
        // 
        this.edCheckUpdates.Location = new System.Drawing.Point(159, 39);
        this.edCheckUpdates.Name = "edCheckUpdates";
        this.edCheckUpdates.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCheckUpdates.Properties.Appearance.Options.UseFont = true;
        this.edCheckUpdates.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edCheckUpdates.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edCheckUpdates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edCheckUpdates.Properties.Items.AddRange(new object[] {
        "1",
        "5",
        "10",
        "30",
        "90"});
        this.edCheckUpdates.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edCheckUpdates.Size = new System.Drawing.Size(61, 25);
        this.edCheckUpdates.TabIndex = 1;
        // 
        // laCheckUpdates1
        // 
        this.laCheckUpdates1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCheckUpdates1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laCheckUpdates1.Location = new System.Drawing.Point(14, 41);
        this.laCheckUpdates1.Name = "laCheckUpdates1";
        this.laCheckUpdates1.Size = new System.Drawing.Size(139, 20);
        this.laCheckUpdates1.TabIndex = 0;
        this.laCheckUpdates1.Text = "检查更新每";
        // 
        // laCheckUpdates2
        // 
        this.laCheckUpdates2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laCheckUpdates2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laCheckUpdates2.Location = new System.Drawing.Point(226, 41);
        this.laCheckUpdates2.Name = "laCheckUpdates2";
        this.laCheckUpdates2.Size = new System.Drawing.Size(113, 20);
        this.laCheckUpdates2.TabIndex = 2;
        this.laCheckUpdates2.Text = "天(s)";
        // 
        // tpDataView
        // 
        this.tpDataView.Controls.Add(this.edDataFontSize);
        this.tpDataView.Controls.Add(this.laDataSize);
        this.tpDataView.Controls.Add(this.edDataFont);
        this.tpDataView.Controls.Add(this.laDataFont);
        this.tpDataView.Controls.Add(this.edFieldsOrderBy);
        this.tpDataView.Controls.Add(this.laFieldsOrderBy);
        this.tpDataView.Controls.Add(this.edDateTimeFormat);
        this.tpDataView.Controls.Add(this.laDateTimeFormat);
        this.tpDataView.Controls.Add(this.labelControl3);
        this.tpDataView.Controls.Add(this.edUuidEncoding);
        this.tpDataView.Controls.Add(this.laUuidEncoding);
        this.tpDataView.Controls.Add(this.gbTableView);
        this.tpDataView.ImageIndex = 2;
        this.tpDataView.Name = "tpDataView";
        this.tpDataView.Size = new System.Drawing.Size(453, 318);
        this.tpDataView.Text = "数据视图";
        // 
        // edDataFontSize
        // 
        this.edDataFontSize.Location = new System.Drawing.Point(369, 218);
        this.edDataFontSize.Name = "edDataFontSize";
        this.edDataFontSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDataFontSize.Properties.Appearance.Options.UseFont = true;
        this.edDataFontSize.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDataFontSize.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDataFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDataFontSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDataFontSize.Size = new System.Drawing.Size(64, 25);
        this.edDataFontSize.TabIndex = 27;
        // 
        // laDataSize
        // 
        this.laDataSize.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDataSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laDataSize.Location = new System.Drawing.Point(320, 220);
        this.laDataSize.Name = "laDataSize";
        this.laDataSize.Size = new System.Drawing.Size(40, 20);
        this.laDataSize.TabIndex = 28;
        this.laDataSize.Text = "大小";
        // 
        // edDataFont
        // 
        this.edDataFont.Location = new System.Drawing.Point(77, 218);
        this.edDataFont.Name = "edDataFont";
        this.edDataFont.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDataFont.Properties.Appearance.Options.UseFont = true;
        this.edDataFont.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDataFont.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDataFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDataFont.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDataFont.Size = new System.Drawing.Size(219, 25);
        this.edDataFont.TabIndex = 26;
        // 
        // laDataFont
        // 
        this.laDataFont.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDataFont.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laDataFont.Location = new System.Drawing.Point(12, 220);
        this.laDataFont.Name = "laDataFont";
        this.laDataFont.Size = new System.Drawing.Size(59, 20);
        this.laDataFont.TabIndex = 25;
        this.laDataFont.Text = "字体";
        // 
        // edFieldsOrderBy
        // 
        this.edFieldsOrderBy.Location = new System.Drawing.Point(170, 187);
        this.edFieldsOrderBy.Name = "edFieldsOrderBy";
        this.edFieldsOrderBy.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edFieldsOrderBy.Properties.Appearance.Options.UseFont = true;
        this.edFieldsOrderBy.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edFieldsOrderBy.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edFieldsOrderBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edFieldsOrderBy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edFieldsOrderBy.Size = new System.Drawing.Size(263, 25);
        this.edFieldsOrderBy.TabIndex = 24;
        // 
        // laFieldsOrderBy
        // 
        this.laFieldsOrderBy.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laFieldsOrderBy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laFieldsOrderBy.Location = new System.Drawing.Point(12, 189);
        this.laFieldsOrderBy.Name = "laFieldsOrderBy";
        this.laFieldsOrderBy.Size = new System.Drawing.Size(152, 20);
        this.laFieldsOrderBy.TabIndex = 23;
        this.laFieldsOrderBy.Text = "字段显示顺序";
        // 
        // edDateTimeFormat
        // 
        this.edDateTimeFormat.Location = new System.Drawing.Point(170, 156);
        this.edDateTimeFormat.Name = "edDateTimeFormat";
        this.edDateTimeFormat.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDateTimeFormat.Properties.Appearance.Options.UseFont = true;
        this.edDateTimeFormat.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDateTimeFormat.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDateTimeFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDateTimeFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDateTimeFormat.Size = new System.Drawing.Size(263, 25);
        this.edDateTimeFormat.TabIndex = 22;
        // 
        // laDateTimeFormat
        // 
        this.laDateTimeFormat.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDateTimeFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laDateTimeFormat.Location = new System.Drawing.Point(12, 158);
        this.laDateTimeFormat.Name = "laDateTimeFormat";
        this.laDateTimeFormat.Size = new System.Drawing.Size(152, 20);
        this.laDateTimeFormat.TabIndex = 21;
        this.laDateTimeFormat.Text = "日期和时间格式";
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(12, 295);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(427, 20);
        this.labelControl3.TabIndex = 20;
        this.labelControl3.Text = "注意:要应用这些选项，您需要刷新数据.";
        // 
        // edUuidEncoding
        // 
        this.edUuidEncoding.Location = new System.Drawing.Point(170, 125);
        this.edUuidEncoding.Name = "edUuidEncoding";
        this.edUuidEncoding.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUuidEncoding.Properties.Appearance.Options.UseFont = true;
        this.edUuidEncoding.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUuidEncoding.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edUuidEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edUuidEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edUuidEncoding.Size = new System.Drawing.Size(199, 25);
        this.edUuidEncoding.TabIndex = 19;
        // 
        // laUuidEncoding
        // 
        this.laUuidEncoding.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laUuidEncoding.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laUuidEncoding.Location = new System.Drawing.Point(12, 127);
        this.laUuidEncoding.Name = "laUuidEncoding";
        this.laUuidEncoding.Size = new System.Drawing.Size(152, 20);
        this.laUuidEncoding.TabIndex = 18;
        this.laUuidEncoding.Text = "遗留UUID编码";
        // 
        // gbTableView
        // 
        this.gbTableView.Controls.Add(this.edShowBinaryCaption);
        this.gbTableView.Controls.Add(this.edShowDocumentCaption);
        this.gbTableView.Controls.Add(this.edShowArrayCaption);
        this.gbTableView.Font = new System.Drawing.Font("Tahoma", 10F);
        this.gbTableView.Location = new System.Drawing.Point(12, 12);
        this.gbTableView.Name = "gbTableView";
        this.gbTableView.Size = new System.Drawing.Size(429, 103);
        this.gbTableView.TabIndex = 17;
        this.gbTableView.TabStop = false;
        this.gbTableView.Text = "文档视图";
        // 
        // edShowBinaryCaption
        // 
        this.edShowBinaryCaption.Location = new System.Drawing.Point(6, 76);
        this.edShowBinaryCaption.Name = "edShowBinaryCaption";
        this.edShowBinaryCaption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShowBinaryCaption.Properties.Appearance.Options.UseFont = true;
        this.edShowBinaryCaption.Properties.Caption = "显示“二进制”标题而不是二进制字段数据";
        this.edShowBinaryCaption.Size = new System.Drawing.Size(415, 21);
        this.edShowBinaryCaption.TabIndex = 18;
        // 
        // edShowDocumentCaption
        // 
        this.edShowDocumentCaption.Location = new System.Drawing.Point(6, 49);
        this.edShowDocumentCaption.Name = "edShowDocumentCaption";
        this.edShowDocumentCaption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShowDocumentCaption.Properties.Appearance.Options.UseFont = true;
        this.edShowDocumentCaption.Properties.Caption = "显示“文档”标题而不是文档字段数据";
        this.edShowDocumentCaption.Size = new System.Drawing.Size(415, 21);
        this.edShowDocumentCaption.TabIndex = 17;
        // 
        // edShowArrayCaption
        // 
        this.edShowArrayCaption.Location = new System.Drawing.Point(6, 22);
        this.edShowArrayCaption.Name = "edShowArrayCaption";
        this.edShowArrayCaption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edShowArrayCaption.Properties.Appearance.Options.UseFont = true;
        this.edShowArrayCaption.Properties.Caption = "显示'数组[]'，而不是数组字段数据";
        this.edShowArrayCaption.Size = new System.Drawing.Size(415, 21);
        this.edShowArrayCaption.TabIndex = 16;
        // 
        // tpOperationMonitor
        // 
        this.tpOperationMonitor.Controls.Add(this.labelControl6);
        this.tpOperationMonitor.Controls.Add(this.edAutoRefreshInterval);
        this.tpOperationMonitor.Controls.Add(this.laAutoRefreshInterval);
        this.tpOperationMonitor.ImageIndex = 8;
        this.tpOperationMonitor.Name = "tpOperationMonitor";
        this.tpOperationMonitor.Size = new System.Drawing.Size(453, 318);
        this.tpOperationMonitor.Text = "运行监控";
        // 
        // labelControl6
        // 
        this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl6.Location = new System.Drawing.Point(323, 12);
        this.labelControl6.Name = "labelControl6";
        this.labelControl6.Size = new System.Drawing.Size(95, 20);
        this.labelControl6.TabIndex = 6;
        this.labelControl6.Text = "sec";
        // 
        // edAutoRefreshInterval
        // 
        this.edAutoRefreshInterval.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edAutoRefreshInterval.Location = new System.Drawing.Point(245, 10);
        this.edAutoRefreshInterval.Name = "edAutoRefreshInterval";
        this.edAutoRefreshInterval.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edAutoRefreshInterval.Properties.Appearance.Options.UseFont = true;
        this.edAutoRefreshInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edAutoRefreshInterval.Properties.EditFormat.FormatString = "D";
        this.edAutoRefreshInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.edAutoRefreshInterval.Properties.Mask.EditMask = "D";
        this.edAutoRefreshInterval.Properties.MaxValue = new decimal(new int[] {
        100000,
        0,
        0,
        0});
        this.edAutoRefreshInterval.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edAutoRefreshInterval.Size = new System.Drawing.Size(62, 25);
        this.edAutoRefreshInterval.TabIndex = 5;
        // 
        // laAutoRefreshInterval
        // 
        this.laAutoRefreshInterval.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laAutoRefreshInterval.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laAutoRefreshInterval.Location = new System.Drawing.Point(12, 12);
        this.laAutoRefreshInterval.Name = "laAutoRefreshInterval";
        this.laAutoRefreshInterval.Size = new System.Drawing.Size(227, 20);
        this.laAutoRefreshInterval.TabIndex = 4;
        this.laAutoRefreshInterval.Text = "自动刷新每个操作";
        // 
        // MongoOptionsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(623, 393);
        this.HelpButton = true;
        this.Name = "MongoOptionsForm";
        ((System.ComponentModel.ISupportInitialize)(this.edShowPasswordsOnInput.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paBottom)).EndInit();
        this.paBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pcTop)).EndInit();
        this.pcTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pcPages)).EndInit();
        this.pcPages.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pcLeft)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tcPages)).EndInit();
        this.tcPages.ResumeLayout(false);
        this.xtraTabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paAntiMove)).EndInit();
        this.paAntiMove.ResumeLayout(false);
        this.tpCollectionEditor.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edDontLoadDocumnetsAutomatically.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDocumentLimit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDefaultTab.Properties)).EndInit();
        this.tpDBExplorer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edServersOrder.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edExpandCollectionsOnConnection.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHideReplicaSets.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHideShards.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHideSystemCollections.Properties)).EndInit();
        this.tpMongoUtilities.ResumeLayout(false);
        this.tpShell.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edDontOutputWarnings.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShellFontSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShellFontName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUseF5ToExecuteSelected.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tlJavaScriptLibraries)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDontOutputCommandDetails.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceShellAbortExecutionOnError.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edCheckUpdates.Properties)).EndInit();
        this.tpDataView.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edDataFontSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDataFont.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFieldsOrderBy.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDateTimeFormat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUuidEncoding.Properties)).EndInit();
        this.gbTableView.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edShowBinaryCaption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShowDocumentCaption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edShowArrayCaption.Properties)).EndInit();
        this.tpOperationMonitor.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edAutoRefreshInterval.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraTab.XtraTabPage tpCollectionEditor;
    private DevExpress.XtraEditors.SpinEdit edDocumentLimit;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.ComboBoxEdit edDefaultTab;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraTab.XtraTabPage tpDBExplorer;
    private DevExpress.XtraEditors.CheckEdit edHideSystemCollections;
    private DevExpress.XtraEditors.CheckEdit edHideShards;
    private DevExpress.XtraEditors.CheckEdit edHideReplicaSets;
    private DevExpress.XtraEditors.LabelControl laDBExplorerHing;
    private DevExpress.XtraTab.XtraTabPage tpMongoUtilities;
    private DevExpress.XtraEditors.LabelControl laPathToMongoRestore;
    private DevExpress.XtraEditors.LabelControl laPathToMongoDump;
    private DevExpress.XtraTab.XtraTabPage tpShell;
    private DevExpress.XtraEditors.CheckEdit ceShellAbortExecutionOnError;
    private DevExpress.XtraEditors.LabelControl laCheckUpdates2;
    private DevExpress.XtraEditors.ComboBoxEdit edCheckUpdates;
    private DevExpress.XtraEditors.LabelControl laCheckUpdates1;
    private FolderEditControl edPathToMongoRestore;
    private FolderEditControl edPathToMongoDump;
    private DevExpress.XtraTab.XtraTabPage tpDataView;
    private System.Windows.Forms.GroupBox gbTableView;
    private DevExpress.XtraEditors.CheckEdit edShowBinaryCaption;
    private DevExpress.XtraEditors.CheckEdit edShowDocumentCaption;
    private DevExpress.XtraEditors.CheckEdit edShowArrayCaption;
    private DevExpress.XtraEditors.ComboBoxEdit edUuidEncoding;
    private DevExpress.XtraEditors.LabelControl laUuidEncoding;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.ComboBoxEdit edDateTimeFormat;
    private DevExpress.XtraEditors.LabelControl laDateTimeFormat;
    private DevExpress.XtraEditors.CheckEdit edDontLoadDocumnetsAutomatically;
    private DevExpress.XtraEditors.CheckEdit edDontOutputCommandDetails;
    private DevExpress.XtraEditors.CheckEdit edExpandCollectionsOnConnection;
    private DevExpress.XtraEditors.ComboBoxEdit edFieldsOrderBy;
    private DevExpress.XtraEditors.LabelControl laFieldsOrderBy;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraTreeList.TreeList tlJavaScriptLibraries;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlJavaScriptFileName;
    private DevExpress.XtraEditors.SimpleButton bRemoveJavaScriptLib;
    private DevExpress.XtraEditors.SimpleButton bAddJavaScriptLib;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.CheckEdit edUseF5ToExecuteSelected;
    private DevExpress.XtraEditors.ComboBoxEdit edShellFontSize;
    private DevExpress.XtraEditors.LabelControl laShellFontSize;
    private DevExpress.XtraEditors.ComboBoxEdit edShellFontName;
    private DevExpress.XtraEditors.LabelControl laShellFont;
    private DevExpress.XtraEditors.CheckEdit edDontOutputWarnings;
    private DevExpress.XtraEditors.ComboBoxEdit edServersOrder;
    private DevExpress.XtraEditors.LabelControl laServersOrder;
    private DevExpress.XtraTab.XtraTabPage tpOperationMonitor;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.SpinEdit edAutoRefreshInterval;
    private DevExpress.XtraEditors.LabelControl laAutoRefreshInterval;
    private FolderEditControl edPathToTop;
    private DevExpress.XtraEditors.LabelControl laPathToTop;
    private DevExpress.XtraEditors.ComboBoxEdit edDataFontSize;
    private DevExpress.XtraEditors.LabelControl laDataSize;
    private DevExpress.XtraEditors.ComboBoxEdit edDataFont;
    private DevExpress.XtraEditors.LabelControl laDataFont;
}
