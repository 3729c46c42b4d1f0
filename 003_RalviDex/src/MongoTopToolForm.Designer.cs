using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

partial class MongoTopToolForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if(disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MongoTopToolForm));
        this.edLocks = new DevExpress.XtraEditors.CheckEdit();
        this.paOptions2 = new DevExpress.XtraEditors.PanelControl();
        this.laLastRefreshHint = new DevExpress.XtraEditors.LabelControl();
        this.laRestartHint = new DevExpress.XtraEditors.LabelControl();
        this.edNamespace = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laNamespaces = new DevExpress.XtraEditors.LabelControl();
        this.edAutoRefreshInterval = new DevExpress.XtraEditors.SpinEdit();
        this.laAutoRefreshInterval = new DevExpress.XtraEditors.LabelControl();
        this.tlItems = new DevExpress.XtraTreeList.TreeList();
        this.tlcNs = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcRead = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.tlcWrite = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paOptions)).BeginInit();
        this.paOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paOutput)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ToolbarImages)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edLocks.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paOptions2)).BeginInit();
        this.paOptions2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edNamespace.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edAutoRefreshInterval.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tlItems)).BeginInit();
        this.SuspendLayout();
        // 
        // paMain
        // 
        this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMain.Size = new System.Drawing.Size(796, 509);
        // 
        // paOptions
        // 
        this.paOptions.Controls.Add(this.tlItems);
        this.paOptions.Controls.Add(this.paOptions2);
        this.paOptions.Size = new System.Drawing.Size(796, 398);
        // 
        // paOutput
        // 
        this.paOutput.Location = new System.Drawing.Point(0, 398);
        this.paOutput.Size = new System.Drawing.Size(796, 111);
        // 
        // imageCollection
        // 
        this.ToolbarImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ToolbarImages.Images.SetKeyName(0, "Execute.png");
        this.ToolbarImages.Images.SetKeyName(1, "cancel.png");
        this.ToolbarImages.Images.SetKeyName(2, "script_text.png");
        this.ToolbarImages.Images.SetKeyName(3, "refresh.png");
        this.ToolbarImages.Images.SetKeyName(4, "options2.png");
        // 
        // edLocks
        // 
        this.edLocks.Location = new System.Drawing.Point(8, 10);
        this.edLocks.Name = "edLocks";
        this.edLocks.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edLocks.Properties.Appearance.Options.UseFont = true;
        this.edLocks.Properties.Caption = "Report on use of per-database locks";
        this.edLocks.Size = new System.Drawing.Size(331, 21);
        this.edLocks.TabIndex = 1;
        // 
        // paOptions2
        // 
        this.paOptions2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paOptions2.Controls.Add(this.laLastRefreshHint);
        this.paOptions2.Controls.Add(this.laRestartHint);
        this.paOptions2.Controls.Add(this.edNamespace);
        this.paOptions2.Controls.Add(this.laNamespaces);
        this.paOptions2.Controls.Add(this.edAutoRefreshInterval);
        this.paOptions2.Controls.Add(this.laAutoRefreshInterval);
        this.paOptions2.Controls.Add(this.edLocks);
        this.paOptions2.Dock = System.Windows.Forms.DockStyle.Top;
        this.paOptions2.Location = new System.Drawing.Point(0, 0);
        this.paOptions2.MinimumSize = new System.Drawing.Size(0, 40);
        this.paOptions2.Name = "paOptions2";
        this.paOptions2.Size = new System.Drawing.Size(796, 128);
        this.paOptions2.TabIndex = 1;
        // 
        // laLastRefreshHint
        // 
        this.laLastRefreshHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laLastRefreshHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laLastRefreshHint.Location = new System.Drawing.Point(238, 37);
        this.laLastRefreshHint.Name = "laLastRefreshHint";
        this.laLastRefreshHint.Size = new System.Drawing.Size(302, 20);
        this.laLastRefreshHint.TabIndex = 27;
        this.laLastRefreshHint.Text = "Last refresh: 200.10.11";
        // 
        // laRestartHint
        // 
        this.laRestartHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laRestartHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laRestartHint.Location = new System.Drawing.Point(10, 97);
        this.laRestartHint.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
        this.laRestartHint.Name = "laRestartHint";
        this.laRestartHint.Size = new System.Drawing.Size(551, 25);
        this.laRestartHint.TabIndex = 26;
        this.laRestartHint.Text = "To change parameters click \'Abort\', change parameters  and click \'Execute\' to rest" +
    "art the tool.";
        // 
        // edNamespace
        // 
        this.edNamespace.EditValue = "";
        this.edNamespace.Location = new System.Drawing.Point(154, 67);
        this.edNamespace.Margin = new System.Windows.Forms.Padding(4);
        this.edNamespace.Name = "edNamespace";
        this.edNamespace.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edNamespace.Properties.Appearance.Options.UseFont = true;
        this.edNamespace.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edNamespace.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edNamespace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edNamespace.Properties.Items.AddRange(new object[] {
            "Standalone Host",
            "Replica Set"});
        this.edNamespace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edNamespace.Size = new System.Drawing.Size(265, 25);
        this.edNamespace.TabIndex = 11;
        // 
        // laNamespaces
        // 
        this.laNamespaces.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laNamespaces.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laNamespaces.Location = new System.Drawing.Point(10, 69);
        this.laNamespaces.Name = "laNamespaces";
        this.laNamespaces.Size = new System.Drawing.Size(127, 20);
        this.laNamespaces.TabIndex = 10;
        this.laNamespaces.Text = "Namespace";
        // 
        // edAutoRefreshInterval
        // 
        this.edAutoRefreshInterval.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.edAutoRefreshInterval.Location = new System.Drawing.Point(154, 35);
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
        this.edAutoRefreshInterval.TabIndex = 8;
        // 
        // laAutoRefreshInterval
        // 
        this.laAutoRefreshInterval.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laAutoRefreshInterval.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laAutoRefreshInterval.Location = new System.Drawing.Point(10, 37);
        this.laAutoRefreshInterval.Name = "laAutoRefreshInterval";
        this.laAutoRefreshInterval.Size = new System.Drawing.Size(127, 20);
        this.laAutoRefreshInterval.TabIndex = 7;
        this.laAutoRefreshInterval.Text = "Refresh interval (sec)";
        // 
        // tlItems
        // 
        this.tlItems.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlItems.Appearance.HeaderPanel.Options.UseFont = true;
        this.tlItems.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
        this.tlItems.Appearance.Row.Options.UseFont = true;
        this.tlItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcNs,
            this.tlcTotal,
            this.tlcRead,
            this.tlcWrite});
        this.tlItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlItems.Location = new System.Drawing.Point(0, 128);
        this.tlItems.Margin = new System.Windows.Forms.Padding(4);
        this.tlItems.Name = "tlItems";
        this.tlItems.OptionsBehavior.Editable = false;
        this.tlItems.OptionsView.AutoWidth = false;
        this.tlItems.OptionsView.ShowRoot = false;
        this.tlItems.Size = new System.Drawing.Size(796, 270);
        this.tlItems.TabIndex = 3;
        // 
        // tlcNs
        // 
        this.tlcNs.AppearanceCell.Options.UseTextOptions = true;
        this.tlcNs.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlcNs.Caption = "ns";
        this.tlcNs.FieldName = "ns";
        this.tlcNs.Name = "tlcNs";
        this.tlcNs.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlcNs.Visible = true;
        this.tlcNs.VisibleIndex = 0;
        this.tlcNs.Width = 280;
        // 
        // tlcTotal
        // 
        this.tlcTotal.AppearanceCell.Options.UseTextOptions = true;
        this.tlcTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlcTotal.Caption = "total";
        this.tlcTotal.FieldName = "total";
        this.tlcTotal.Name = "tlcTotal";
        this.tlcTotal.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlcTotal.Visible = true;
        this.tlcTotal.VisibleIndex = 1;
        this.tlcTotal.Width = 100;
        // 
        // tlcRead
        // 
        this.tlcRead.AppearanceCell.Options.UseTextOptions = true;
        this.tlcRead.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlcRead.Caption = "read";
        this.tlcRead.FieldName = "read";
        this.tlcRead.Name = "tlcRead";
        this.tlcRead.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.tlcRead.Visible = true;
        this.tlcRead.VisibleIndex = 2;
        this.tlcRead.Width = 100;
        // 
        // tlcWrite
        // 
        this.tlcWrite.AppearanceCell.Options.UseTextOptions = true;
        this.tlcWrite.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tlcWrite.Caption = "write";
        this.tlcWrite.FieldName = "write";
        this.tlcWrite.Name = "tlcWrite";
        this.tlcWrite.Visible = true;
        this.tlcWrite.VisibleIndex = 3;
        this.tlcWrite.Width = 100;
        // 
        // MongoTopToolForm
        // 
        this.Name = "MongoTopToolForm";
        this.Size = new System.Drawing.Size(796, 556);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paOptions)).EndInit();
        this.paOptions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paOutput)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ToolbarImages)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edLocks.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paOptions2)).EndInit();
        this.paOptions2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edNamespace.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edAutoRefreshInterval.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tlItems)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private PanelControl paOptions2;
    private CheckEdit edLocks;
    private TreeList tlItems;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNs;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotal;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRead;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWrite;
    private DevExpress.XtraEditors.SpinEdit edAutoRefreshInterval;
    private DevExpress.XtraEditors.LabelControl laAutoRefreshInterval;
    private DevExpress.XtraEditors.LabelControl laNamespaces;
    public ComboBoxEdit edNamespace;
    private LabelControl laRestartHint;
    private LabelControl laLastRefreshHint;
}
