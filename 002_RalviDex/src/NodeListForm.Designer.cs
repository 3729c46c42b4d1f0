using System.Windows.Forms;

partial class NodeListForm
{
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraBars.PopupMenu popupMenu1;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraTreeList.TreeList rolesTree;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeListForm));
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
        this.userGadged = new DevExpress.XtraEditors.LabelControl();
        this.rolesTree = new DevExpress.XtraTreeList.TreeList();
        this.roleNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.rolePriveledgeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
        this.panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rolesTree)).BeginInit();
        this.SuspendLayout();
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "read.png");
        this.imageCollection1.Images.SetKeyName(1, "write.png");
        this.imageCollection1.Images.SetKeyName(2, "admin_14434.png");
        this.imageCollection1.Images.SetKeyName(3, "1445534636_save-into-archive.png");
        this.imageCollection1.Images.SetKeyName(4, "vcard-2.png");
        this.imageCollection1.Images.SetKeyName(5, "PE_NetSharing_48x48.png");
        this.imageCollection1.Images.SetKeyName(6, "1468110164_ManageUsers.png");
        this.imageCollection1.Images.SetKeyName(7, "file-restore.png");
        this.imageCollection1.Images.SetKeyName(8, "1468110174_account_ypes.png");
        this.imageCollection1.Images.SetKeyName(9, "my_account_icon-icons.com_49555.png");
        this.imageCollection1.Images.SetKeyName(10, "Hdd-Hotswap-Red-icon.png");
        this.imageCollection1.Images.SetKeyName(11, "delete5.png");
        this.imageCollection1.Images.SetKeyName(12, "JellyYoga.ico");
        this.imageCollection1.Images.SetKeyName(13, "READ.PNG");
        // 
        // popupMenu1
        // 
        this.popupMenu1.Manager = this.barManager1;
        this.popupMenu1.Name = "popupMenu1";
        // 
        // barManager1
        // 
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.DockWindowTabFont = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.barManager1.Form = this;
        this.barManager1.MaxItemId = 16;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
        this.barDockControlTop.Size = new System.Drawing.Size(252, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 377);
        this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
        this.barDockControlBottom.Size = new System.Drawing.Size(252, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 377);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(252, 0);
        this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 377);
        // 
        // panelControl1
        // 
        this.panelControl1.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
        this.panelControl1.Appearance.Options.UseFont = true;
        this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl1.Controls.Add(this.userGadged);
        this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelControl1.Location = new System.Drawing.Point(0, 0);
        this.panelControl1.Name = "panelControl1";
        this.panelControl1.Size = new System.Drawing.Size(252, 20);
        this.panelControl1.TabIndex = 5;
        // 
        // labelControl13
        // 
        this.userGadged.Appearance.Font = new System.Drawing.Font("Courier New", 10F);
        this.userGadged.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.userGadged.Dock = System.Windows.Forms.DockStyle.Fill;
        this.userGadged.Location = new System.Drawing.Point(0, 0);
        this.userGadged.Name = "labelControl13";
        this.userGadged.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this.userGadged.Size = new System.Drawing.Size(252, 20);
        this.userGadged.TabIndex = 0;
        this.userGadged.Text = "Role";
        // 
        // rolesTree
        // 
        this.rolesTree.Appearance.Row.Font = new System.Drawing.Font("Courier New", 10F);
        this.rolesTree.Appearance.Row.Options.UseFont = true;
        this.rolesTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        this.rolesTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.roleNameColumn,
        this.rolePriveledgeColumn});
        this.rolesTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rolesTree.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.rolesTree.Location = new System.Drawing.Point(0, 20);
        this.rolesTree.Margin = new System.Windows.Forms.Padding(4);
        this.rolesTree.Name = "rolesTree";
        this.rolesTree.BeginUnboundLoad();
        this.rolesTree.AppendNode(new object[] {
        "Test node",
        "Test node"}, -1);
        this.rolesTree.EndUnboundLoad();
        this.rolesTree.OptionsBehavior.Editable = false;
        this.rolesTree.OptionsView.ShowColumns = false;
        this.rolesTree.OptionsView.ShowIndicator = false;
        this.rolesTree.OptionsView.ShowRoot = false;
        this.rolesTree.SelectImageList = this.imageCollection1;
        this.rolesTree.Size = new System.Drawing.Size(252, 357);
        this.rolesTree.TabIndex = 6;
        this.rolesTree.TreeLevelWidth = 12;
        this.rolesTree.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Solid;
        // 
        // columnRoleName
        // 
        this.roleNameColumn.Caption = "Role";
        this.roleNameColumn.FieldName = "Role";
        this.roleNameColumn.MinWidth = 75;
        this.roleNameColumn.Name = "columnRoleName";
        this.roleNameColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.roleNameColumn.Visible = true;
        this.roleNameColumn.VisibleIndex = 0;
        // 
        // columnPriveledgeName
        // 
        this.rolePriveledgeColumn.Caption = "Access";
        this.rolePriveledgeColumn.FieldName = "Access";
        this.rolePriveledgeColumn.Name = "columnPriveledgeName";
        this.rolePriveledgeColumn.Visible = true;
        this.rolePriveledgeColumn.VisibleIndex = 1;
        // 
        // NodeListForm
        // 
        this.Controls.Add(this.rolesTree);
        this.Controls.Add(this.panelControl1);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "NodeListForm";
        this.Size = new System.Drawing.Size(252, 377);
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
        this.panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.rolesTree)).EndInit();
        this.ResumeLayout(false);

    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl userGadged;
    private DevExpress.XtraTreeList.Columns.TreeListColumn roleNameColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn rolePriveledgeColumn;

    #endregion
}
