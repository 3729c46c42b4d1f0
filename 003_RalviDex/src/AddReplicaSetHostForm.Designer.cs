using DevExpress.XtraEditors;

using System.Windows.Forms;

partial class AddReplicaSetHostForm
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

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddReplicaSetHostForm));
        this.edPort = new DevExpress.XtraEditors.SpinEdit();
        this.laPort = new DevExpress.XtraEditors.LabelControl();
        this.edHost = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laHost = new DevExpress.XtraEditors.LabelControl();
        this.bevelLine2 = new BevelLine();
        this.edUseSSH = new DevExpress.XtraEditors.CheckEdit();
        this.SSHControl = new SSHTunnelOptionsControl();
        this.bTestConnection = new DevExpress.XtraEditors.SimpleButton();
        this.bTestSSHServerConnection = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edPort.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHost.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUseSSH.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 407);
        this.paButtons.Size = new System.Drawing.Size(447, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.bTestSSHServerConnection);
        this.paMain.Controls.Add(this.bTestConnection);
        this.paMain.Controls.Add(this.SSHControl);
        this.paMain.Controls.Add(this.edUseSSH);
        this.paMain.Controls.Add(this.bevelLine2);
        this.paMain.Controls.Add(this.edPort);
        this.paMain.Controls.Add(this.laPort);
        this.paMain.Controls.Add(this.edHost);
        this.paMain.Controls.Add(this.laHost);
        this.paMain.Size = new System.Drawing.Size(447, 407);
        // 
        // bOk
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(279, 13);
        // 
        // bCancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(360, 13);
        // 
        // edPort
        // 
        this.edPort.EditValue = new decimal(new int[] {
        27017,
        0,
        0,
        0});
        this.edPort.Location = new System.Drawing.Point(83, 51);
        this.edPort.Margin = new System.Windows.Forms.Padding(4);
        this.edPort.Name = "edPort";
        this.edPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPort.Properties.Appearance.Options.UseFont = true;
        this.edPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edPort.Properties.IsFloatValue = false;
        this.edPort.Properties.Mask.EditMask = "D";
        this.edPort.Properties.MaxValue = new decimal(new int[] {
        70000,
        0,
        0,
        0});
        this.edPort.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edPort.Size = new System.Drawing.Size(101, 25);
        this.edPort.TabIndex = 3;
        // 
        // laPort
        // 
        this.laPort.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPort.Location = new System.Drawing.Point(15, 54);
        this.laPort.Margin = new System.Windows.Forms.Padding(4);
        this.laPort.Name = "laPort";
        this.laPort.Size = new System.Drawing.Size(23, 16);
        this.laPort.TabIndex = 2;
        this.laPort.Text = "Port";
        // 
        // edHost
        // 
        this.edHost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.edHost.EditValue = "localhost";
        this.edHost.Location = new System.Drawing.Point(83, 20);
        this.edHost.Margin = new System.Windows.Forms.Padding(4);
        this.edHost.Name = "edHost";
        this.edHost.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHost.Properties.Appearance.Options.UseFont = true;
        this.edHost.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHost.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edHost.Size = new System.Drawing.Size(352, 25);
        this.edHost.TabIndex = 1;
        // 
        // laHost
        // 
        this.laHost.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laHost.Location = new System.Drawing.Point(15, 23);
        this.laHost.Margin = new System.Windows.Forms.Padding(4);
        this.laHost.Name = "laHost";
        this.laHost.Size = new System.Drawing.Size(25, 16);
        this.laHost.TabIndex = 0;
        this.laHost.Text = "Host";
        // 
        // bevelLine2
        // 
        this.bevelLine2.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
        this.bevelLine2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.bevelLine2.Enabled = false;
        this.bevelLine2.LineColor = System.Drawing.SystemColors.ScrollBar;
        this.bevelLine2.Location = new System.Drawing.Point(15, 80);
        this.bevelLine2.Margin = new System.Windows.Forms.Padding(0);
        this.bevelLine2.Name = "bevelLine2";
        this.bevelLine2.Size = new System.Drawing.Size(420, 9);
        this.bevelLine2.TabIndex = 9;
        // 
        // edUseSSH
        // 
        this.edUseSSH.Location = new System.Drawing.Point(13, 92);
        this.edUseSSH.Name = "edUseSSH";
        this.edUseSSH.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUseSSH.Properties.Appearance.Options.UseFont = true;
        this.edUseSSH.Properties.Caption = "Use SSH tunneling";
        this.edUseSSH.Size = new System.Drawing.Size(422, 21);
        this.edUseSSH.TabIndex = 4;
        // 
        // SSHControl
        // 
        this.SSHControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.SSHControl.Location = new System.Drawing.Point(15, 119);
        this.SSHControl.Margin = new System.Windows.Forms.Padding(4);
        this.SSHControl.Name = "SSHControl";
        this.SSHControl.Password = "";
        this.SSHControl.RecentHosts = ((System.Collections.Generic.IEnumerable<string>)(resources.GetObject("SSHControl.RecentHosts")));
        this.SSHControl.Size = new System.Drawing.Size(420, 208);
        this.SSHControl.SSHHost = "";
        this.SSHControl.SSHPort = 22;
        this.SSHControl.TabIndex = 5;
        this.SSHControl.UserName = "";
        // 
        // bTestConnection
        // 
        this.bTestConnection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bTestConnection.Appearance.Options.UseFont = true;
        this.bTestConnection.Location = new System.Drawing.Point(242, 365);
        this.bTestConnection.Name = "bTestConnection";
        this.bTestConnection.Size = new System.Drawing.Size(193, 25);
        this.bTestConnection.TabIndex = 7;
        this.bTestConnection.Text = "测试连接";
        // 
        // bTestSSHServerConnection
        // 
        this.bTestSSHServerConnection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bTestSSHServerConnection.Appearance.Options.UseFont = true;
        this.bTestSSHServerConnection.Location = new System.Drawing.Point(242, 334);
        this.bTestSSHServerConnection.Name = "bTestSSHServerConnection";
        this.bTestSSHServerConnection.Size = new System.Drawing.Size(193, 25);
        this.bTestSSHServerConnection.TabIndex = 6;
        this.bTestSSHServerConnection.Text = "Test SSH Server Connection";
        // 
        // AddReplicaSetHostForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(447, 457);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        this.Name = "AddReplicaSetHostForm";
        this.Text = "Add replica set member";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edPort.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edHost.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUseSSH.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    public SpinEdit edPort;
    private LabelControl laPort;
    public DevExpress.XtraEditors.ComboBoxEdit edHost;
    private LabelControl laHost;
    private BevelLine bevelLine2;
    private DevExpress.XtraEditors.CheckEdit edUseSSH;
    private SSHTunnelOptionsControl SSHControl;
    private DevExpress.XtraEditors.SimpleButton bTestSSHServerConnection;
    private DevExpress.XtraEditors.SimpleButton bTestConnection;
}
