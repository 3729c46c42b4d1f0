partial class EditDbRoleForm
{
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.LabelControl laRole;
    public DevExpress.XtraEditors.ComboBoxEdit edRole;
    public DevExpress.XtraEditors.ComboBoxEdit edDatabase;
    private DevExpress.XtraEditors.LabelControl laDatabase;
    private DevExpress.Utils.ImageCollection ilItems;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDbRoleForm));
        this.laRole = new DevExpress.XtraEditors.LabelControl();
        this.edRole = new DevExpress.XtraEditors.ComboBoxEdit();
        this.edDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDatabase = new DevExpress.XtraEditors.LabelControl();
        this.ilItems = new DevExpress.Utils.ImageCollection(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edRole.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilItems)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 80);
        this.paButtons.Size = new System.Drawing.Size(503, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.edDatabase);
        this.paMain.Controls.Add(this.laDatabase);
        this.paMain.Controls.Add(this.edRole);
        this.paMain.Controls.Add(this.laRole);
        this.paMain.Size = new System.Drawing.Size(503, 80);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.bOk.Location = new System.Drawing.Point(686, 15);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(767, 15);
        // 
        // laRole
        // 
        this.laRole.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laRole.Location = new System.Drawing.Point(12, 47);
        this.laRole.Name = "laRole";
        this.laRole.Size = new System.Drawing.Size(25, 16);
        this.laRole.TabIndex = 0;
        this.laRole.Text = "Role";
        // 
        // edRole
        // 
        this.edRole.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.edRole.EditValue = "";
        this.edRole.Location = new System.Drawing.Point(94, 44);
        this.edRole.Margin = new System.Windows.Forms.Padding(4);
        this.edRole.Name = "edRole";
        this.edRole.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edRole.Properties.Appearance.Options.UseFont = true;
        this.edRole.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edRole.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edRole.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edRole.Properties.DropDownRows = 14;
        this.edRole.Size = new System.Drawing.Size(396, 23);
        this.edRole.TabIndex = 1;
        this.edRole.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edRole_QueryPopUp);
        // 
        // edDatabase
        // 
        this.edDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.edDatabase.EditValue = "";
        this.edDatabase.Location = new System.Drawing.Point(94, 13);
        this.edDatabase.Margin = new System.Windows.Forms.Padding(4);
        this.edDatabase.Name = "edDatabase";
        this.edDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDatabase.Properties.Appearance.Options.UseFont = true;
        this.edDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDatabase.Properties.DropDownRows = 14;
        this.edDatabase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edDatabase.Size = new System.Drawing.Size(396, 23);
        this.edDatabase.TabIndex = 0;
        // 
        // laDatabase
        // 
        this.laDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDatabase.Location = new System.Drawing.Point(12, 16);
        this.laDatabase.Name = "laDatabase";
        this.laDatabase.Size = new System.Drawing.Size(53, 16);
        this.laDatabase.TabIndex = 3;
        this.laDatabase.Text = "Database";
        // 
        // ilItems
        // 
        this.ilItems.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilItems.ImageStream")));
        // 
        // EditDbRoleForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(503, 130);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.Name = "EditDbRoleForm";
        this.Text = "Add DB Role";
        this.Shown += new System.EventHandler(this.EditDbRoleForm_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edRole.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilItems)).EndInit();
        this.ResumeLayout(false);
    }
}
