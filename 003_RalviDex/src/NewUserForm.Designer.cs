using DevExpress.XtraEditors;

partial class NewUserForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.laUserName = new DevExpress.XtraEditors.LabelControl();
        this.edUserName = new DevExpress.XtraEditors.TextEdit();
        this.edPassword22 = new DevExpress.XtraEditors.TextEdit();
        this.laPassword22 = new DevExpress.XtraEditors.LabelControl();
        this.edConfirmPassword22 = new DevExpress.XtraEditors.TextEdit();
        this.laConfirmPassword22 = new DevExpress.XtraEditors.LabelControl();
        this.ceReadOnly22 = new DevExpress.XtraEditors.CheckEdit();
        this.paUserName = new DevExpress.XtraEditors.PanelControl();
        this.pa22Features = new DevExpress.XtraEditors.PanelControl();
        this.pa24Features = new DevExpress.XtraEditors.PanelControl();
        this.laRoles = new DevExpress.XtraEditors.LabelControl();
        this.cbRoles = new DevExpress.XtraEditors.CheckedListBoxControl();
        this.edUserSource = new DevExpress.XtraEditors.TextEdit();
        this.laUserSource = new DevExpress.XtraEditors.LabelControl();
        this.cbUseUserSource = new DevExpress.XtraEditors.CheckEdit();
        this.cbUsePassword = new DevExpress.XtraEditors.CheckEdit();
        this.edPassword24 = new DevExpress.XtraEditors.TextEdit();
        this.edConfirmPassword24 = new DevExpress.XtraEditors.TextEdit();
        this.laPassword24 = new DevExpress.XtraEditors.LabelControl();
        this.laConfirmPassword24 = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edUserName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPassword22.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edConfirmPassword22.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceReadOnly22.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paUserName)).BeginInit();
        this.paUserName.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pa22Features)).BeginInit();
        this.pa22Features.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pa24Features)).BeginInit();
        this.pa24Features.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbRoles)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUserSource.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbUseUserSource.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbUsePassword.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPassword24.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edConfirmPassword24.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 467);
        this.paButtons.Size = new System.Drawing.Size(503, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.pa24Features);
        this.paMain.Controls.Add(this.pa22Features);
        this.paMain.Controls.Add(this.paUserName);
        this.paMain.Size = new System.Drawing.Size(503, 467);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(170, 15);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(251, 15);
        // 
        // laUserName
        // 
        this.laUserName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laUserName.Location = new System.Drawing.Point(12, 15);
        this.laUserName.Name = "laUserName";
        this.laUserName.Size = new System.Drawing.Size(62, 16);
        this.laUserName.TabIndex = 0;
        this.laUserName.Text = "User name";
        // 
        // edUserName
        // 
        this.edUserName.Anchor = (System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right);
        this.edUserName.Location = new System.Drawing.Point(135, 12);
        this.edUserName.Name = "edUserName";
        this.edUserName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUserName.Properties.Appearance.Options.UseFont = true;
        this.edUserName.Size = new System.Drawing.Size(356, 25);
        this.edUserName.TabIndex = 1;
        // 
        // edPassword22
        // 
        this.edPassword22.Anchor = (System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right);
        this.edPassword22.Location = new System.Drawing.Point(135, 6);
        this.edPassword22.Name = "edPassword22";
        this.edPassword22.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPassword22.Properties.Appearance.Options.UseFont = true;
        this.edPassword22.Properties.PasswordChar = '*';
        this.edPassword22.Size = new System.Drawing.Size(356, 25);
        this.edPassword22.TabIndex = 3;
        // 
        // laPassword22
        // 
        this.laPassword22.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPassword22.Location = new System.Drawing.Point(12, 9);
        this.laPassword22.Name = "laPassword22";
        this.laPassword22.Size = new System.Drawing.Size(55, 16);
        this.laPassword22.TabIndex = 2;
        this.laPassword22.Text = "Password";
        // 
        // edConfirmPassword22
        // 
        this.edConfirmPassword22.Anchor = (System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right);
        this.edConfirmPassword22.Location = new System.Drawing.Point(135, 35);
        this.edConfirmPassword22.Name = "edConfirmPassword22";
        this.edConfirmPassword22.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edConfirmPassword22.Properties.Appearance.Options.UseFont = true;
        this.edConfirmPassword22.Properties.PasswordChar = '*';
        this.edConfirmPassword22.Size = new System.Drawing.Size(356, 25);
        this.edConfirmPassword22.TabIndex = 5;
        // 
        // laConfirmPassword22
        // 
        this.laConfirmPassword22.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laConfirmPassword22.Location = new System.Drawing.Point(12, 38);
        this.laConfirmPassword22.Name = "laConfirmPassword22";
        this.laConfirmPassword22.Size = new System.Drawing.Size(104, 16);
        this.laConfirmPassword22.TabIndex = 4;
        this.laConfirmPassword22.Text = "Confirm password";
        // 
        // ceReadOnly22
        // 
        this.ceReadOnly22.Location = new System.Drawing.Point(133, 64);
        this.ceReadOnly22.Name = "ceReadOnly22";
        this.ceReadOnly22.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.ceReadOnly22.Properties.Appearance.Options.UseFont = true;
        this.ceReadOnly22.Properties.Caption = "Read only";
        this.ceReadOnly22.Size = new System.Drawing.Size(297, 21);
        this.ceReadOnly22.TabIndex = 6;
        // 
        // paUserName
        // 
        this.paUserName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paUserName.Controls.Add(this.laUserName);
        this.paUserName.Controls.Add(this.edUserName);
        this.paUserName.Dock = System.Windows.Forms.DockStyle.Top;
        this.paUserName.Location = new System.Drawing.Point(0, 0);
        this.paUserName.Name = "paUserName";
        this.paUserName.Size = new System.Drawing.Size(503, 35);
        this.paUserName.TabIndex = 7;
        // 
        // pa22Features
        // 
        this.pa22Features.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pa22Features.Controls.Add(this.edPassword22);
        this.pa22Features.Controls.Add(this.ceReadOnly22);
        this.pa22Features.Controls.Add(this.edConfirmPassword22);
        this.pa22Features.Controls.Add(this.laPassword22);
        this.pa22Features.Controls.Add(this.laConfirmPassword22);
        this.pa22Features.Dock = System.Windows.Forms.DockStyle.Top;
        this.pa22Features.Location = new System.Drawing.Point(0, 35);
        this.pa22Features.Name = "pa22Features";
        this.pa22Features.Size = new System.Drawing.Size(503, 90);
        this.pa22Features.TabIndex = 8;
        // 
        // pa24Features
        // 
        this.pa24Features.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pa24Features.Controls.Add(this.laRoles);
        this.pa24Features.Controls.Add(this.cbRoles);
        this.pa24Features.Controls.Add(this.edUserSource);
        this.pa24Features.Controls.Add(this.laUserSource);
        this.pa24Features.Controls.Add(this.cbUseUserSource);
        this.pa24Features.Controls.Add(this.cbUsePassword);
        this.pa24Features.Controls.Add(this.edPassword24);
        this.pa24Features.Controls.Add(this.edConfirmPassword24);
        this.pa24Features.Controls.Add(this.laPassword24);
        this.pa24Features.Controls.Add(this.laConfirmPassword24);
        this.pa24Features.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pa24Features.Location = new System.Drawing.Point(0, 125);
        this.pa24Features.Name = "pa24Features";
        this.pa24Features.Size = new System.Drawing.Size(503, 342);
        this.pa24Features.TabIndex = 10;
        // 
        // laRoles
        // 
        this.laRoles.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laRoles.Location = new System.Drawing.Point(12, 153);
        this.laRoles.Name = "laRoles";
        this.laRoles.Size = new System.Drawing.Size(31, 16);
        this.laRoles.TabIndex = 12;
        this.laRoles.Text = "Roles";
        // 
        // cbRoles
        // 
        this.cbRoles.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbRoles.Appearance.Options.UseFont = true;
        this.cbRoles.Location = new System.Drawing.Point(30, 175);
        this.cbRoles.Name = "cbRoles";
        this.cbRoles.HotTrackItems = true;
        this.cbRoles.Size = new System.Drawing.Size(461, 154);
        this.cbRoles.TabIndex = 11;
        // 
        // edUserSource
        // 
        this.edUserSource.Anchor = (System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right);
        this.edUserSource.Location = new System.Drawing.Point(156, 118);
        this.edUserSource.Name = "edUserSource";
        this.edUserSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUserSource.Properties.Appearance.Options.UseFont = true;
        this.edUserSource.Size = new System.Drawing.Size(335, 25);
        this.edUserSource.TabIndex = 10;
        // 
        // laUserSource
        // 
        this.laUserSource.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laUserSource.Location = new System.Drawing.Point(30, 121);
        this.laUserSource.Name = "laUserSource";
        this.laUserSource.Size = new System.Drawing.Size(65, 16);
        this.laUserSource.TabIndex = 9;
        this.laUserSource.Text = "userSource";
        // 
        // cbUseUserSource
        // 
        this.cbUseUserSource.Cursor = System.Windows.Forms.Cursors.Default;
        this.cbUseUserSource.Location = new System.Drawing.Point(10, 91);
        this.cbUseUserSource.Name = "cbUseUserSource";
        this.cbUseUserSource.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbUseUserSource.Properties.Appearance.Options.UseFont = true;
        this.cbUseUserSource.Properties.Caption = "Use credentials database";
        this.cbUseUserSource.Properties.CheckStyle =
            DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.cbUseUserSource.Size = new System.Drawing.Size(420, 21);
        this.cbUseUserSource.TabIndex = 8;
        // 
        // cbUsePassword
        // 
        this.cbUsePassword.Cursor = System.Windows.Forms.Cursors.Default;
        this.cbUsePassword.EditValue = true;
        this.cbUsePassword.Location = new System.Drawing.Point(10, 6);
        this.cbUsePassword.Name = "cbUsePassword";
        this.cbUsePassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.cbUsePassword.Properties.Appearance.Options.UseFont = true;
        this.cbUsePassword.Properties.Caption = "Use password";
        this.cbUsePassword.Properties.CheckStyle =
            DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.cbUsePassword.Size = new System.Drawing.Size(420, 21);
        this.cbUsePassword.TabIndex = 7;
        // 
        // edPassword24
        // 
        this.edPassword24.Anchor = (System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right);
        this.edPassword24.Location = new System.Drawing.Point(156, 33);
        this.edPassword24.Name = "edPassword24";
        this.edPassword24.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPassword24.Properties.Appearance.Options.UseFont = true;
        this.edPassword24.Properties.PasswordChar = '*';
        this.edPassword24.Size = new System.Drawing.Size(335, 25);
        this.edPassword24.TabIndex = 3;
        // 
        // edConfirmPassword24
        // 
        this.edConfirmPassword24.Anchor = (System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right);
        this.edConfirmPassword24.Location = new System.Drawing.Point(156, 62);
        this.edConfirmPassword24.Name = "edConfirmPassword24";
        this.edConfirmPassword24.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edConfirmPassword24.Properties.Appearance.Options.UseFont = true;
        this.edConfirmPassword24.Properties.PasswordChar = '*';
        this.edConfirmPassword24.Size = new System.Drawing.Size(335, 25);
        this.edConfirmPassword24.TabIndex = 5;
        // 
        // laPassword24
        // 
        this.laPassword24.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPassword24.Location = new System.Drawing.Point(30, 36);
        this.laPassword24.Name = "laPassword24";
        this.laPassword24.Size = new System.Drawing.Size(55, 16);
        this.laPassword24.TabIndex = 2;
        this.laPassword24.Text = "Password";
        // 
        // laConfirmPassword24
        // 
        this.laConfirmPassword24.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laConfirmPassword24.Location = new System.Drawing.Point(30, 65);
        this.laConfirmPassword24.Name = "laConfirmPassword24";
        this.laConfirmPassword24.Size = new System.Drawing.Size(104, 16);
        this.laConfirmPassword24.TabIndex = 4;
        this.laConfirmPassword24.Text = "Confirm password";
        // 
        // NewUserForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(503, 517);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "NewUserForm";
        this.Text = "Create new user";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.edUserName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPassword22.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edConfirmPassword22.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ceReadOnly22.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paUserName)).EndInit();
        this.paUserName.ResumeLayout(false);
        this.paUserName.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pa22Features)).EndInit();
        this.pa22Features.ResumeLayout(false);
        this.pa22Features.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pa24Features)).EndInit();
        this.pa24Features.ResumeLayout(false);
        this.pa24Features.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbRoles)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUserSource.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbUseUserSource.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbUsePassword.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPassword24.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edConfirmPassword24.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private TextEdit edUserName;
    private LabelControl laUserName;
    private TextEdit edConfirmPassword22;
    private LabelControl laConfirmPassword22;
    private TextEdit edPassword22;
    private LabelControl laPassword22;
    private CheckEdit ceReadOnly22;
    private PanelControl pa22Features;
    private PanelControl paUserName;
    private PanelControl pa24Features;
    private LabelControl laRoles;
    private CheckedListBoxControl cbRoles;
    private TextEdit edUserSource;
    private LabelControl laUserSource;
    private CheckEdit cbUseUserSource;
    private CheckEdit cbUsePassword;
    private TextEdit edPassword24;
    private TextEdit edConfirmPassword24;
    private LabelControl laPassword24;
    private LabelControl laConfirmPassword24;
}
