#pragma warning disable 1591

internal sealed class OptionsPage2 : MainForm2, IPageCatalog2, IPageTimer, IWidget
{
    private IFieldList firstSchema;
    private IFieldList secondSchema;
    private IFieldList thirdSchema;
    private IFieldList fourthSchema;
    private CheckBinding firstTable;
    private CheckBinding secondTable;
    private CheckBinding thirdTable;
    private CheckBinding fourthTable;
    private CheckBinding fifthTable;
    private CheckBinding sixthTable;
    private CheckBinding seventhTable;
    private CheckBinding eighthTable;
    private IPageSet view;
    private readonly CheckBinding ninthTable;
    private readonly IFieldList firstCatalog;
    private readonly SpinBinding firstSpin;
    private readonly SpinBinding secondSpin;
    private readonly CheckBinding tenthTable;
    private readonly CheckBinding eleventhTable;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.FolderBrowserDialog FolderDialog;
    private System.Windows.Forms.OpenFileDialog FileDialog;
    protected internal DevExpress.XtraTab.XtraTabControl pageTabs;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraEditors.SimpleButton btnGetApplication;
    private DevExpress.XtraEditors.SimpleButton btnGetData;
    private DevExpress.XtraEditors.CheckEdit ceDelData;
    private DevExpress.XtraEditors.ComboBoxEdit edFile;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.ComboBoxEdit edAppPath;
    private DevExpress.XtraEditors.CheckEdit ceUpdate;
    private DevExpress.XtraEditors.LabelControl ceEdit;
    private DevExpress.XtraEditors.ComboBoxEdit edConString;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.CheckEdit ceClear;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraEditors.CheckEdit ceExtraOption;
    private DevExpress.XtraEditors.CheckEdit ceWinAuth;
    private DevExpress.XtraEditors.CheckEdit ceTSL;
    private DevExpress.XtraEditors.SpinEdit seConnTimeout;
    private DevExpress.XtraEditors.LabelControl lbConnTimeout;
    private DevExpress.XtraEditors.SpinEdit seConnectCount;
    private DevExpress.XtraEditors.LabelControl lbConnCount;
    private DevExpress.XtraEditors.ComboBoxEdit edSockTimeout;
    private DevExpress.XtraEditors.LabelControl lbSockType;
    private CodeEditorControl rchParams;
    private DevExpress.XtraEditors.CheckEdit ceCluster;
    private DevExpress.XtraEditors.CheckEdit chClusterLinear;
    private DevExpress.XtraEditors.LabelControl lbClusterCount;
    private DevExpress.XtraEditors.CheckEdit ceWinPipe;
    private DevExpress.XtraEditors.CheckEdit ceUnixSSH;
    private DevExpress.XtraEditors.CheckEdit ceCustom;
    private DevExpress.XtraEditors.ComboBoxEdit ceReadOnly;

    public OptionsPage2()
    {
        InitializeComponent();
    }

    public OptionsPage2(DialogContext context) : base(context)
    {
        InitializeComponent();
        SetFirstSchema(context.CreateComboAdapter(edConString, null));
        SetSecondSchema(context.CreateComboAdapter(ceReadOnly, null));
        SetThirdSchema(context.CreateComboAdapter(edAppPath, null));
        SetFourthSchema(context.CreateComboAdapter(edSockTimeout, lbClusterCount));
        SetFirstTable(context.CreateCheckAdapter(ceWinAuth, null));
        SetSecondTable(context.CreateCheckAdapter(ceClear, null));
        SetThirdTable(context.CreateCheckAdapter(ceCustom, null));
        SetFourthTable(context.CreateCheckAdapter(ceUpdate, null));
        SetFifthTable(context.CreateCheckAdapter(chClusterLinear, null));
        SetSixthTable(context.CreateCheckAdapter(ceCluster, null));
        SetSeventhTable(context.CreateCheckAdapter(ceTSL, null));
        SetEighthTable(context.CreateCheckAdapter(ceWinPipe, null));
        SetView(new StringListBinder(rchParams, null));
        ninthTable = context.CreateCheckAdapter(ceDelData, null);
        firstCatalog = context.CreateComboAdapter(edFile, labelControl5);
        firstSpin = context.CreateSpinAdapter(seConnectCount, null);
        secondSpin = context.CreateSpinAdapter(seConnTimeout, null);
        tenthTable = context.CreateCheckAdapter(ceUnixSSH, null);
        eleventhTable = context.CreateCheckAdapter(ceExtraOption, null);
        btnGetApplication.Image = ImageResources7.LoadBitmap26();
        btnGetData.Image = ImageResources7.LoadBitmap26();
        pageTabs.SelectedTabPage = xtraTabPage1;
    }

    protected override System.Drawing.Image GetIcon()
    {
        return ImageResources7.LoadBitmap22();
    }

    private void btnGetApplication_Click(object sender, System.EventArgs e)
    {
        if (FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            edAppPath.Text = FolderDialog.SelectedPath;
        }
    }

    private void btnGetData_Click(object sender, System.EventArgs e)
    {
        if (FileDialog.FileName == string.Empty)
        {
            FileDialog.FileName = edFile.Text;
        }
        if (FileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            edFile.Text = FileDialog.FileName;
        }
    }

    public IFieldList GetFirstSchema()
    {
        return firstSchema;
    }

    private void SetFirstSchema(IFieldList value)
    {
        firstSchema = value;
    }

    public IFieldList GetSecondSchema()
    {
        return secondSchema;
    }

    private void SetSecondSchema(IFieldList value)
    {
        secondSchema = value;
    }

    public IFieldList GetThirdSchema()
    {
        return thirdSchema;
    }

    private void SetThirdSchema(IFieldList value)
    {
        thirdSchema = value;
    }

    public IFieldList GetFourthSchema()
    {
        return fourthSchema;
    }

    private void SetFourthSchema(IFieldList value)
    {
        fourthSchema = value;
    }

    public CheckBinding GetFirstTable()
    {
        return firstTable;
    }

    private void SetFirstTable(CheckBinding value)
    {
        firstTable = value;
    }

    public CheckBinding GetSecondTable()
    {
        return secondTable;
    }

    private void SetSecondTable(CheckBinding value)
    {
        secondTable = value;
    }

    public CheckBinding GetThirdTable()
    {
        return thirdTable;
    }

    private void SetThirdTable(CheckBinding value)
    {
        thirdTable = value;
    }

    public CheckBinding GetFourthTable()
    {
        return fourthTable;
    }

    private void SetFourthTable(CheckBinding value)
    {
        fourthTable = value;
    }

    public CheckBinding GetFifthTable()
    {
        return fifthTable;
    }

    private void SetFifthTable(CheckBinding value)
    {
        fifthTable = value;
    }

    public CheckBinding GetSixthTable()
    {
        return sixthTable;
    }

    private void SetSixthTable(CheckBinding value)
    {
        sixthTable = value;
    }

    public CheckBinding GetSeventhTable()
    {
        return seventhTable;
    }

    private void SetSeventhTable(CheckBinding value)
    {
        seventhTable = value;
    }

    public CheckBinding GetEighthTable()
    {
        return eighthTable;
    }

    private void SetEighthTable(CheckBinding value)
    {
        eighthTable = value;
    }

    public IPageSet GetView()
    {
        return view;
    }

    private void SetView(IPageSet value)
    {
        view = value;
    }

    public CheckBinding GetNinthTable()
    {
        return ninthTable;
    }

    public IFieldList GetFirstCatalog()
    {
        return firstCatalog;
    }

    public SpinBinding GetFirstSpin()
    {
        return firstSpin;
    }

    public SpinBinding GetSecondSpin()
    {
        return secondSpin;
    }

    public CheckBinding GetTenthTable()
    {
        return tenthTable;
    }

    public CheckBinding GetEleventhTable()
    {
        return eleventhTable;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsPage2));
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
        this.FileDialog = new System.Windows.Forms.OpenFileDialog();
        this.pageTabs = new DevExpress.XtraTab.XtraTabControl();
        this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        this.btnGetData = new DevExpress.XtraEditors.SimpleButton();
        this.btnGetApplication = new DevExpress.XtraEditors.SimpleButton();
        this.ceDelData = new DevExpress.XtraEditors.CheckEdit();
        this.edFile = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.edAppPath = new DevExpress.XtraEditors.ComboBoxEdit();
        this.ceUpdate = new DevExpress.XtraEditors.CheckEdit();
        this.ceCustom = new DevExpress.XtraEditors.CheckEdit();
        this.ceReadOnly = new DevExpress.XtraEditors.ComboBoxEdit();
        this.ceEdit = new DevExpress.XtraEditors.LabelControl();
        this.edConString = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.ceClear = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        this.ceExtraOption = new DevExpress.XtraEditors.CheckEdit();
        this.ceUnixSSH = new DevExpress.XtraEditors.CheckEdit();
        this.seConnTimeout = new DevExpress.XtraEditors.SpinEdit();
        this.lbConnTimeout = new DevExpress.XtraEditors.LabelControl();
        this.seConnectCount = new DevExpress.XtraEditors.SpinEdit();
        this.lbConnCount = new DevExpress.XtraEditors.LabelControl();
        this.edSockTimeout = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lbSockType = new DevExpress.XtraEditors.LabelControl();
        this.rchParams = new CodeEditorControl();
        this.ceTSL = new DevExpress.XtraEditors.CheckEdit();
        this.ceWinAuth = new DevExpress.XtraEditors.CheckEdit();
        this.lbClusterCount = new DevExpress.XtraEditors.LabelControl();
        this.ceWinPipe = new DevExpress.XtraEditors.CheckEdit();
        this.ceCluster = new DevExpress.XtraEditors.CheckEdit();
        this.chClusterLinear = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logPanel)).BeginInit();
        this.logPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pageTabs)).BeginInit();
        this.pageTabs.SuspendLayout();
        this.xtraTabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ceDelData.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFile.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edAppPath.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceUpdate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceCustom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceReadOnly.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edConString.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceClear.Properties)).BeginInit();
        this.xtraTabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ceExtraOption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceUnixSSH.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.seConnTimeout.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.seConnectCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edSockTimeout.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceTSL.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceWinAuth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceWinPipe.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceCluster.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chClusterLinear.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Location = new System.Drawing.Point(0, 30);
        this.mainPanel.Size = new System.Drawing.Size(796, 647);
        // 
        // logPanel
        // 
        this.logPanel.Appearance.Options.UseBackColor = true;
        this.logPanel.Controls.Add(this.pageTabs);
        this.logPanel.MinimumSize = new System.Drawing.Size(0, 385);
        this.logPanel.Size = new System.Drawing.Size(796, 385);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Location = new System.Drawing.Point(0, 385);
        this.bottomPanel.Size = new System.Drawing.Size(796, 262);
        // 
        // splitter
        // 
        this.splitter.Location = new System.Drawing.Point(0, 385);
        this.splitter.Size = new System.Drawing.Size(796, 4);
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imRight.ImageStream")));
        this.imageList.Images.SetKeyName(0, "shape-rectangle-rounded-3.png");
        this.imageList.Images.SetKeyName(1, "shape-rectangle-vertical-sharp.png");
        this.imageList.Images.SetKeyName(2, "shape-line.png");
        this.imageList.Images.SetKeyName(3, "shape-connector-curved-arrow.png");
        this.imageList.Images.SetKeyName(4, "shape-connector-curved-arrow-2.png");
        // 
        // FileDialog
        // 
        this.FileDialog.DefaultExt = "exe";
        this.FileDialog.Filter = "Exe Files (*.exe)|*.exe|All Files|*.*";
        // 
        // pageTabs
        // 
        this.pageTabs.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.pageTabs.Appearance.Options.UseFont = true;
        this.pageTabs.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
        this.pageTabs.AppearancePage.Header.Options.UseFont = true;
        this.pageTabs.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 10F);
        this.pageTabs.AppearancePage.HeaderActive.Options.UseFont = true;
        this.pageTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        editorButtonImageOptions1.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
        this.pageTabs.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
        new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, editorButtonImageOptions1, serializableAppearanceObject1, "Close", null, null)});
        this.pageTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pageTabs.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
        this.pageTabs.Location = new System.Drawing.Point(0, 0);
        this.pageTabs.Name = "tabMain";
        this.pageTabs.PaintStyleName = "Default";
        this.pageTabs.SelectedTabPage = this.xtraTabPage1;
        this.pageTabs.Size = new System.Drawing.Size(796, 385);
        this.pageTabs.TabIndex = 29;
        this.pageTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.xtraTabPage1,
        this.xtraTabPage2});
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.Controls.Add(this.btnGetData);
        this.xtraTabPage1.Controls.Add(this.btnGetApplication);
        this.xtraTabPage1.Controls.Add(this.ceDelData);
        this.xtraTabPage1.Controls.Add(this.edFile);
        this.xtraTabPage1.Controls.Add(this.labelControl5);
        this.xtraTabPage1.Controls.Add(this.edAppPath);
        this.xtraTabPage1.Controls.Add(this.ceUpdate);
        this.xtraTabPage1.Controls.Add(this.ceCustom);
        this.xtraTabPage1.Controls.Add(this.ceReadOnly);
        this.xtraTabPage1.Controls.Add(this.ceEdit);
        this.xtraTabPage1.Controls.Add(this.edConString);
        this.xtraTabPage1.Controls.Add(this.labelControl1);
        this.xtraTabPage1.Controls.Add(this.ceClear);
        this.xtraTabPage1.Controls.Add(this.labelControl2);
        this.xtraTabPage1.Name = "xtraTabPage1";
        this.xtraTabPage1.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
        this.xtraTabPage1.Size = new System.Drawing.Size(788, 349);
        this.xtraTabPage1.Text = "General";
        // 
        // btnGetData
        // 
        this.btnGetData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnGetData.CausesValidation = false;
        this.btnGetData.ImageOptions.Image = ((System.Drawing.Image)(ImageResources7.LoadBitmap26()));
        this.btnGetData.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnGetData.Location = new System.Drawing.Point(750, 44);
        this.btnGetData.Name = "btnGetData";
        this.btnGetData.Size = new System.Drawing.Size(22, 23);
        this.btnGetData.TabIndex = 5;
        this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
        // 
        // btnGetApplication
        // 
        this.btnGetApplication.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnGetApplication.CausesValidation = false;
        this.btnGetApplication.ImageOptions.Image = ((System.Drawing.Image)(ImageResources7.LoadBitmap26()));
        this.btnGetApplication.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnGetApplication.Location = new System.Drawing.Point(750, 15);
        this.btnGetApplication.Name = "btnGetApplication";
        this.btnGetApplication.Size = new System.Drawing.Size(22, 23);
        this.btnGetApplication.TabIndex = 2;
        this.btnGetApplication.Click += new System.EventHandler(this.btnGetApplication_Click);
        // 
        // ceDelData
        // 
        this.ceDelData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceDelData.Location = new System.Drawing.Point(13, 213);
        this.ceDelData.Name = "ceDelData";
        this.ceDelData.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceDelData.Properties.Appearance.Options.UseFont = true;
        this.ceDelData.Properties.Caption = "On application exit, delete application to open after closing app";
        this.ceDelData.Size = new System.Drawing.Size(759, 25);
        this.ceDelData.TabIndex = 13;
        // 
        // edFile
        // 
        this.edFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edFile.Location = new System.Drawing.Point(207, 44);
        this.edFile.Name = "edFile";
        this.edFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edFile.Properties.Appearance.Options.UseFont = true;
        this.edFile.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edFile.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edFile.Size = new System.Drawing.Size(537, 28);
        this.edFile.TabIndex = 4;
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.labelControl5.Appearance.Options.UseFont = true;
        this.labelControl5.Location = new System.Drawing.Point(15, 46);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(166, 21);
        this.labelControl5.TabIndex = 3;
        this.labelControl5.Text = "Access Database File:";
        // 
        // edAppPath
        // 
        this.edAppPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edAppPath.Location = new System.Drawing.Point(207, 15);
        this.edAppPath.Name = "edAppPath";
        this.edAppPath.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edAppPath.Properties.Appearance.Options.UseFont = true;
        this.edAppPath.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edAppPath.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edAppPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edAppPath.Size = new System.Drawing.Size(537, 28);
        this.edAppPath.TabIndex = 1;
        // 
        // ceUpdate
        // 
        this.ceUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceUpdate.Location = new System.Drawing.Point(13, 186);
        this.ceUpdate.Name = "ceUpdate";
        this.ceUpdate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceUpdate.Properties.Appearance.Options.UseFont = true;
        this.ceUpdate.Properties.Caption = "Update application list at start";
        this.ceUpdate.Size = new System.Drawing.Size(759, 25);
        this.ceUpdate.TabIndex = 12;
        // 
        // ceCustom
        // 
        this.ceCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceCustom.Location = new System.Drawing.Point(13, 159);
        this.ceCustom.Name = "ceCustom";
        this.ceCustom.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceCustom.Properties.Appearance.Options.UseFont = true;
        this.ceCustom.Properties.Caption = "Allow using custom connection string";
        this.ceCustom.Size = new System.Drawing.Size(759, 25);
        this.ceCustom.TabIndex = 11;
        // 
        // ceReadOnly
        // 
        this.ceReadOnly.Location = new System.Drawing.Point(207, 103);
        this.ceReadOnly.Name = "ceReadOnly";
        this.ceReadOnly.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceReadOnly.Properties.Appearance.Options.UseFont = true;
        this.ceReadOnly.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceReadOnly.Properties.AppearanceDropDown.Options.UseFont = true;
        this.ceReadOnly.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.ceReadOnly.Size = new System.Drawing.Size(274, 28);
        this.ceReadOnly.TabIndex = 9;
        // 
        // ceEdit
        // 
        this.ceEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceEdit.Appearance.Options.UseFont = true;
        this.ceEdit.Location = new System.Drawing.Point(15, 106);
        this.ceEdit.Name = "ceEdit";
        this.ceEdit.Size = new System.Drawing.Size(224, 21);
        this.ceEdit.TabIndex = 8;
        this.ceEdit.Text = "Start read only / Hide edit String";
        // 
        // edConString
        // 
        this.edConString.Location = new System.Drawing.Point(207, 74);
        this.edConString.Name = "edConString";
        this.edConString.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edConString.Properties.Appearance.Options.UseFont = true;
        this.edConString.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edConString.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edConString.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edConString.Size = new System.Drawing.Size(274, 28);
        this.edConString.TabIndex = 7;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.labelControl1.Appearance.Options.UseFont = true;
        this.labelControl1.Location = new System.Drawing.Point(15, 75);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(171, 21);
        this.labelControl1.TabIndex = 6;
        this.labelControl1.Text = "Default Connection Mode:";
        // 
        // ceClear
        // 
        this.ceClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceClear.Location = new System.Drawing.Point(13, 132);
        this.ceClear.Name = "ceClear";
        this.ceClear.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceClear.Properties.Appearance.Options.UseFont = true;
        this.ceClear.Properties.Caption = "Clear log and delete log file at start";
        this.ceClear.Size = new System.Drawing.Size(759, 25);
        this.ceClear.TabIndex = 10;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.labelControl2.Appearance.Options.UseFont = true;
        this.labelControl2.Location = new System.Drawing.Point(15, 18);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(201, 21);
        this.labelControl2.TabIndex = 0;
        this.labelControl2.Text = "Application To Open After:";
        // 
        // xtraTabPage2
        // 
        this.xtraTabPage2.Controls.Add(this.ceExtraOption);
        this.xtraTabPage2.Controls.Add(this.ceUnixSSH);
        this.xtraTabPage2.Controls.Add(this.seConnTimeout);
        this.xtraTabPage2.Controls.Add(this.lbConnTimeout);
        this.xtraTabPage2.Controls.Add(this.seConnectCount);
        this.xtraTabPage2.Controls.Add(this.lbConnCount);
        this.xtraTabPage2.Controls.Add(this.edSockTimeout);
        this.xtraTabPage2.Controls.Add(this.lbSockType);
        this.xtraTabPage2.Controls.Add(this.rchParams);
        this.xtraTabPage2.Controls.Add(this.ceTSL);
        this.xtraTabPage2.Controls.Add(this.ceWinAuth);
        this.xtraTabPage2.Controls.Add(this.lbClusterCount);
        this.xtraTabPage2.Controls.Add(this.ceWinPipe);
        this.xtraTabPage2.Controls.Add(this.ceCluster);
        this.xtraTabPage2.Controls.Add(this.chClusterLinear);
        this.xtraTabPage2.Name = "xtraTabPage2";
        this.xtraTabPage2.Size = new System.Drawing.Size(788, 349);
        this.xtraTabPage2.Text = "Advanced";
        // 
        // ceExtraOption
        // 
        this.ceExtraOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceExtraOption.Location = new System.Drawing.Point(13, 206);
        this.ceExtraOption.Name = "ceExtraOption";
        this.ceExtraOption.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceExtraOption.Properties.Appearance.Options.UseFont = true;
        this.ceExtraOption.Properties.Caption = "";
        this.ceExtraOption.Size = new System.Drawing.Size(757, 25);
        this.ceExtraOption.TabIndex = 8;
        // 
        // ceCluster
        // 
        this.ceCluster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceCluster.Location = new System.Drawing.Point(13, 98);
        this.ceCluster.Name = "ceCluster";
        this.ceCluster.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceCluster.Properties.Appearance.Options.UseFont = true;
        this.ceCluster.Properties.Caption = "Read from all nodes";
        this.ceCluster.Size = new System.Drawing.Size(757, 25);
        this.ceCluster.TabIndex = 4;
        // 
        // chClusterLinear
        // 
        this.chClusterLinear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.chClusterLinear.Location = new System.Drawing.Point(13, 71);
        this.chClusterLinear.Name = "chClusterLinear";
        this.chClusterLinear.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.chClusterLinear.Properties.Appearance.Options.UseFont = true;
        this.chClusterLinear.Properties.Caption = "Linear read/write balancing";
        this.chClusterLinear.Size = new System.Drawing.Size(757, 25);
        this.chClusterLinear.TabIndex = 3;
        // 
        // seConnTimeout
        // 
        this.seConnTimeout.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.seConnTimeout.Location = new System.Drawing.Point(618, 265);
        this.seConnTimeout.Margin = new System.Windows.Forms.Padding(4);
        this.seConnTimeout.Name = "seConnTimeout";
        this.seConnTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.seConnTimeout.Properties.Appearance.Options.UseFont = true;
        this.seConnTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.seConnTimeout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.seConnTimeout.Properties.IsFloatValue = false;
        this.seConnTimeout.Properties.Mask.EditMask = "N00";
        this.seConnTimeout.Properties.MaxValue = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.seConnTimeout.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.seConnTimeout.Size = new System.Drawing.Size(72, 28);
        this.seConnTimeout.TabIndex = 12;
        // 
        // lbConnTimeout
        // 
        this.lbConnTimeout.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.lbConnTimeout.Appearance.Options.UseFont = true;
        this.lbConnTimeout.Location = new System.Drawing.Point(15, 268);
        this.lbConnTimeout.Margin = new System.Windows.Forms.Padding(4);
        this.lbConnTimeout.Name = "lbConnTimeout";
        this.lbConnTimeout.Size = new System.Drawing.Size(745, 21);
        this.lbConnTimeout.TabIndex = 11;
        this.lbConnTimeout.Text = "Connect Timeout (in seconds):";
        // 
        // seConnectCount
        // 
        this.seConnectCount.EditValue = new decimal(new int[] {
        4,
        0,
        0,
        0});
        this.seConnectCount.Location = new System.Drawing.Point(618, 234);
        this.seConnectCount.Margin = new System.Windows.Forms.Padding(4);
        this.seConnectCount.Name = "seConnectCount";
        this.seConnectCount.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.seConnectCount.Properties.Appearance.Options.UseFont = true;
        this.seConnectCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.seConnectCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.seConnectCount.Properties.IsFloatValue = false;
        this.seConnectCount.Properties.Mask.EditMask = "N00";
        this.seConnectCount.Properties.MaxValue = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this.seConnectCount.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.seConnectCount.Size = new System.Drawing.Size(72, 28);
        this.seConnectCount.TabIndex = 10;
        // 
        // lbConnCount
        // 
        this.lbConnCount.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.lbConnCount.Appearance.Options.UseFont = true;
        this.lbConnCount.Location = new System.Drawing.Point(15, 237);
        this.lbConnCount.Margin = new System.Windows.Forms.Padding(4);
        this.lbConnCount.Name = "lbConnCount";
        this.lbConnCount.Size = new System.Drawing.Size(648, 21);
        this.lbConnCount.TabIndex = 9;
        this.lbConnCount.Text = "Preferred Connection Pool Size:";
        // 
        // edSockTimeout
        // 
        this.edSockTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edSockTimeout.Location = new System.Drawing.Point(202, 15);
        this.edSockTimeout.Name = "edSockTimeout";
        this.edSockTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edSockTimeout.Properties.Appearance.Options.UseFont = true;
        this.edSockTimeout.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.edSockTimeout.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edSockTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edSockTimeout.Size = new System.Drawing.Size(568, 28);
        this.edSockTimeout.TabIndex = 1;
        // 
        // lbSockType
        // 
        this.lbSockType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.lbSockType.Appearance.Options.UseFont = true;
        this.lbSockType.Location = new System.Drawing.Point(15, 296);
        this.lbSockType.Name = "lbSockType";
        this.lbSockType.Size = new System.Drawing.Size(96, 21);
        this.lbSockType.TabIndex = 13;
        this.lbSockType.Text = "Additional Param in Link String:";
        // 
        // rchParams
        // 
        this.rchParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.rchParams.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.rchParams.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.rchParams.SetAutocompleteSource(null);
        this.rchParams.Location = new System.Drawing.Point(112, 296);
        this.rchParams.Margin = new System.Windows.Forms.Padding(4);
        this.rchParams.Name = "rchParams";
        this.rchParams.SetReadOnly(false);
        this.rchParams.SetText(string.Empty);
        this.rchParams.Size = new System.Drawing.Size(658, 53);
        this.rchParams.TabIndex = 14;
        // 
        // lbClusterCount
        // 
        this.lbClusterCount.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.lbClusterCount.Appearance.Options.UseFont = true;
        this.lbClusterCount.Location = new System.Drawing.Point(15, 18);
        this.lbClusterCount.Name = "lbClusterCount";
        this.lbClusterCount.Size = new System.Drawing.Size(223, 21);
        this.lbClusterCount.TabIndex = 0;
        this.lbClusterCount.Text = "Cluster Read Preference";
        // 
        // ceTSL
        // 
        this.ceTSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceTSL.Location = new System.Drawing.Point(13, 125);
        this.ceTSL.Name = "ceTSL";
        this.ceTSL.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceTSL.Properties.Appearance.Options.UseFont = true;
        this.ceTSL.Properties.Caption = "TSL is enabled if SSH or HTTPS";
        this.ceTSL.Size = new System.Drawing.Size(757, 25);
        this.ceTSL.TabIndex = 5;
        // 
        // ceWinAuth
        // 
        this.ceWinAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceWinAuth.Location = new System.Drawing.Point(13, 44);
        this.ceWinAuth.Name = "ceWinAuth";
        this.ceWinAuth.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceWinAuth.Properties.Appearance.Options.UseFont = true;
        this.ceWinAuth.Properties.Caption = "Use windows authentication";
        this.ceWinAuth.Size = new System.Drawing.Size(757, 25);
        this.ceWinAuth.TabIndex = 2;
        // 
        // ceWinPipe
        // 
        this.ceWinPipe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceWinPipe.Location = new System.Drawing.Point(13, 152);
        this.ceWinPipe.Name = "ceWinPipe";
        this.ceWinPipe.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceWinPipe.Properties.Appearance.Options.UseFont = true;
        this.ceWinPipe.Properties.Caption = "Use Windows Pipe instead of SSH/HTTP";
        this.ceWinPipe.Size = new System.Drawing.Size(757, 25);
        this.ceWinPipe.TabIndex = 6;
        // 
        // ceUnixSSH
        // 
        this.ceUnixSSH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ceUnixSSH.Location = new System.Drawing.Point(13, 179);
        this.ceUnixSSH.Name = "ceUnixSSH";
        this.ceUnixSSH.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.ceUnixSSH.Properties.Appearance.Options.UseFont = true;
        this.ceUnixSSH.Properties.Caption = "Use Native Auth SSH Encryption";
        this.ceUnixSSH.Size = new System.Drawing.Size(757, 25);
        this.ceUnixSSH.TabIndex = 7;
        // 
        // OptionsPage2
        // 
        this.Name = "FormLogin";
        this.Size = new System.Drawing.Size(796, 708);
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.logPanel)).EndInit();
        this.logPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pageTabs)).EndInit();
        this.pageTabs.ResumeLayout(false);
        this.xtraTabPage1.ResumeLayout(false);
        this.xtraTabPage1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ceDelData.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edFile.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edAppPath.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceUpdate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceCustom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceReadOnly.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edConString.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceClear.Properties)).EndInit();
        this.xtraTabPage2.ResumeLayout(false);
        this.xtraTabPage2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ceExtraOption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceUnixSSH.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.seConnTimeout.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.seConnectCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edSockTimeout.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceTSL.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceWinAuth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceWinPipe.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceCluster.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chClusterLinear.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}

#pragma warning restore 1591
