using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal partial class MongoDBConnectionControl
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.laHost = new DevExpress.XtraEditors.LabelControl();
        this.HostEditor = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laPort = new DevExpress.XtraEditors.LabelControl();
        this.UserLabel = new DevExpress.XtraEditors.LabelControl();
        this.UserEditor = new DevExpress.XtraEditors.TextEdit();
        this.PasswordLabel = new DevExpress.XtraEditors.LabelControl();
        this.PasswordEditor = new DevExpress.XtraEditors.TextEdit();
        this.UseAuthenticationEditor = new DevExpress.XtraEditors.CheckEdit();
        this.AuthenticationDbLabel = new DevExpress.XtraEditors.LabelControl();
        this.AuthenticationDb = new DevExpress.XtraEditors.TextEdit();
        this.AuthMechanism = new DevExpress.XtraEditors.ComboBoxEdit();
        this.AuthMechanismLabel = new DevExpress.XtraEditors.LabelControl();
        this.PortEditor = new DevExpress.XtraEditors.SpinEdit();
        ((System.ComponentModel.ISupportInitialize)(this.HostEditor.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.UserEditor.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PasswordEditor.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.UseAuthenticationEditor.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.AuthenticationDb.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.AuthMechanism.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PortEditor.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // laHost
        // 
        this.laHost.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laHost.Location = new System.Drawing.Point(0, 3);
        this.laHost.Margin = new System.Windows.Forms.Padding(4);
        this.laHost.Name = "laHost";
        this.laHost.Size = new System.Drawing.Size(25, 16);
        this.laHost.TabIndex = 0;
        this.laHost.Text = "Host";
        // 
        // HostEditor
        // 
        this.HostEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.HostEditor.EditValue = "localhost";
        this.HostEditor.Location = new System.Drawing.Point(63, 0);
        this.HostEditor.Margin = new System.Windows.Forms.Padding(4);
        this.HostEditor.Name = "HostEditor";
        this.HostEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.HostEditor.Properties.Appearance.Options.UseFont = true;
        this.HostEditor.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.HostEditor.Properties.AppearanceDropDown.Options.UseFont = true;
        this.HostEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.HostEditor.Size = new System.Drawing.Size(306, 25);
        this.HostEditor.TabIndex = 1;
        this.HostEditor.EditValueChanged += new System.EventHandler(this.PasswordEditor_EditValueChanged);
        // 
        // laPort
        // 
        this.laPort.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPort.Location = new System.Drawing.Point(0, 34);
        this.laPort.Margin = new System.Windows.Forms.Padding(4);
        this.laPort.Name = "laPort";
        this.laPort.Size = new System.Drawing.Size(23, 16);
        this.laPort.TabIndex = 2;
        this.laPort.Text = "Port";
        // 
        // UserLabel
        // 
        this.UserLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.UserLabel.Location = new System.Drawing.Point(30, 126);
        this.UserLabel.Margin = new System.Windows.Forms.Padding(4);
        this.UserLabel.Name = "UserLabel";
        this.UserLabel.Size = new System.Drawing.Size(26, 16);
        this.UserLabel.TabIndex = 7;
        this.UserLabel.Text = "User";
        // 
        // UserEditor
        // 
        this.UserEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.UserEditor.Location = new System.Drawing.Point(157, 123);
        this.UserEditor.Margin = new System.Windows.Forms.Padding(4);
        this.UserEditor.Name = "UserEditor";
        this.UserEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.UserEditor.Properties.Appearance.Options.UseFont = true;
        this.UserEditor.Size = new System.Drawing.Size(212, 25);
        this.UserEditor.TabIndex = 8;
        this.UserEditor.EditValueChanged += new System.EventHandler(this.PasswordEditor_EditValueChanged);
        // 
        // PasswordLabel
        // 
        this.PasswordLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.PasswordLabel.Location = new System.Drawing.Point(30, 157);
        this.PasswordLabel.Margin = new System.Windows.Forms.Padding(4);
        this.PasswordLabel.Name = "PasswordLabel";
        this.PasswordLabel.Size = new System.Drawing.Size(55, 16);
        this.PasswordLabel.TabIndex = 9;
        this.PasswordLabel.Text = "Password";
        // 
        // PasswordEditor
        // 
        this.PasswordEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.PasswordEditor.Location = new System.Drawing.Point(157, 154);
        this.PasswordEditor.Margin = new System.Windows.Forms.Padding(4);
        this.PasswordEditor.Name = "PasswordEditor";
        this.PasswordEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.PasswordEditor.Properties.Appearance.Options.UseFont = true;
        this.PasswordEditor.Size = new System.Drawing.Size(212, 25);
        this.PasswordEditor.TabIndex = 10;
        this.PasswordEditor.EditValueChanged += new System.EventHandler(this.PasswordEditor_EditValueChanged);
        // 
        // UseAuthenticationEditor
        // 
        this.UseAuthenticationEditor.Location = new System.Drawing.Point(-2, 64);
        this.UseAuthenticationEditor.Name = "UseAuthenticationEditor";
        this.UseAuthenticationEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.UseAuthenticationEditor.Properties.Appearance.Options.UseFont = true;
        this.UseAuthenticationEditor.Properties.Caption = "Use authentication";
        this.UseAuthenticationEditor.Size = new System.Drawing.Size(236, 21);
        this.UseAuthenticationEditor.TabIndex = 4;
        // 
        // AuthenticationDbLabel
        // 
        this.AuthenticationDbLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.AuthenticationDbLabel.Location = new System.Drawing.Point(30, 188);
        this.AuthenticationDbLabel.Margin = new System.Windows.Forms.Padding(4);
        this.AuthenticationDbLabel.Name = "AuthenticationDbLabel";
        this.AuthenticationDbLabel.Size = new System.Drawing.Size(100, 16);
        this.AuthenticationDbLabel.TabIndex = 11;
        this.AuthenticationDbLabel.Text = "Authentication DB";
        // 
        // AuthenticationDb
        // 
        this.AuthenticationDb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.AuthenticationDb.Location = new System.Drawing.Point(157, 185);
        this.AuthenticationDb.Margin = new System.Windows.Forms.Padding(4);
        this.AuthenticationDb.Name = "AuthenticationDb";
        this.AuthenticationDb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.AuthenticationDb.Properties.Appearance.Options.UseFont = true;
        this.AuthenticationDb.Size = new System.Drawing.Size(212, 25);
        this.AuthenticationDb.TabIndex = 12;
        // 
        // AuthMechanism
        // 
        this.AuthMechanism.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.AuthMechanism.EditValue = "MONGODB-CR";
        this.AuthMechanism.Location = new System.Drawing.Point(157, 92);
        this.AuthMechanism.Margin = new System.Windows.Forms.Padding(4);
        this.AuthMechanism.Name = "AuthMechanism";
        this.AuthMechanism.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.AuthMechanism.Properties.Appearance.Options.UseFont = true;
        this.AuthMechanism.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.AuthMechanism.Properties.AppearanceDropDown.Options.UseFont = true;
        this.AuthMechanism.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.AuthMechanism.Properties.Items.AddRange(new object[] {
        "MONGODB-CR",
        "SCRAM-SHA-1",
        "PLAIN",
        "GSSAPI"});
        this.AuthMechanism.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.AuthMechanism.Size = new System.Drawing.Size(212, 25);
        this.AuthMechanism.TabIndex = 6;
        // 
        // AuthMechanismLabel
        // 
        this.AuthMechanismLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.AuthMechanismLabel.Location = new System.Drawing.Point(30, 95);
        this.AuthMechanismLabel.Margin = new System.Windows.Forms.Padding(4);
        this.AuthMechanismLabel.Name = "AuthMechanismLabel";
        this.AuthMechanismLabel.Size = new System.Drawing.Size(81, 16);
        this.AuthMechanismLabel.TabIndex = 5;
        this.AuthMechanismLabel.Text = "Authentication";
        // 
        // PortEditor
        // 
        this.PortEditor.EditValue = new decimal(new int[] {
        27017,
        0,
        0,
        0});
        this.PortEditor.Location = new System.Drawing.Point(63, 30);
        this.PortEditor.Margin = new System.Windows.Forms.Padding(4);
        this.PortEditor.Name = "PortEditor";
        this.PortEditor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.PortEditor.Properties.Appearance.Options.UseFont = true;
        this.PortEditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.PortEditor.Properties.IsFloatValue = false;
        this.PortEditor.Properties.Mask.EditMask = "D";
        this.PortEditor.Properties.MaxValue = new decimal(new int[] {
        70000,
        0,
        0,
        0});
        this.PortEditor.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.PortEditor.Size = new System.Drawing.Size(101, 25);
        this.PortEditor.TabIndex = 3;
        // 
        // MongoDBConnectionControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.PortEditor);
        this.Controls.Add(this.AuthMechanism);
        this.Controls.Add(this.AuthMechanismLabel);
        this.Controls.Add(this.AuthenticationDbLabel);
        this.Controls.Add(this.AuthenticationDb);
        this.Controls.Add(this.UseAuthenticationEditor);
        this.Controls.Add(this.PasswordLabel);
        this.Controls.Add(this.PasswordEditor);
        this.Controls.Add(this.UserLabel);
        this.Controls.Add(this.UserEditor);
        this.Controls.Add(this.laPort);
        this.Controls.Add(this.HostEditor);
        this.Controls.Add(this.laHost);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "MongoDBConnectionControl";
        this.Size = new System.Drawing.Size(369, 209);
        ((System.ComponentModel.ISupportInitialize)(this.HostEditor.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.UserEditor.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PasswordEditor.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.UseAuthenticationEditor.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.AuthenticationDb.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.AuthMechanism.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PortEditor.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl laHost;
    private DevExpress.XtraEditors.LabelControl laPort;
    public DevExpress.XtraEditors.LabelControl UserLabel;
    public DevExpress.XtraEditors.LabelControl PasswordLabel;
    public DevExpress.XtraEditors.ComboBoxEdit HostEditor;
    public DevExpress.XtraEditors.TextEdit UserEditor;
    public DevExpress.XtraEditors.TextEdit PasswordEditor;
    public DevExpress.XtraEditors.CheckEdit UseAuthenticationEditor;
    public DevExpress.XtraEditors.LabelControl AuthenticationDbLabel;
    public DevExpress.XtraEditors.TextEdit AuthenticationDb;
    public DevExpress.XtraEditors.ComboBoxEdit AuthMechanism;
    public DevExpress.XtraEditors.LabelControl AuthMechanismLabel;
    public DevExpress.XtraEditors.SpinEdit PortEditor;
}
