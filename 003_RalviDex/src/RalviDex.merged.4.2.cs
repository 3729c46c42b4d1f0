/*
 * A login dialog collects a user and password and an SSH user and password. The constructor wraps
 * each edit in a text binding from the supplied binder, and four getters expose those bindings.
 * Two flags, set by SetVisible and SetEnabled, show or hide the two credential panels. ShowForm
 * reads the flags to pick the focused field and the window height, so they must be set before the
 * form is shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal class ServerLoginForm : DialogForm, IServerLoginView, IAccessible
{
    /// <summary>
    /// Bindings are created once in the constructor and only read afterwards through the getters.
    /// </summary>
    private ITextBinding userBinding;
    private ITextBinding passwordBinding;
    private ITextBinding sshUserBinding;
    private ITextBinding sshPasswordBinding;
    /// <summary>
    /// Both flags start false, so a form shown without calling the setters opens at height 206 with
    /// focus on the SSH password.
    /// </summary>
    private bool authVisible;
    private bool sshVisible;

    private IContainer components;
    private LabelControl laServerName;
    private LabelControl laServer;
    private LabelControl laPassword;
    public TextEdit edPassword;
    private LabelControl laLogin;
    public TextEdit edUser;
    private BevelLine bevelLine2;
    private LabelControl laSSHPassword;
    public TextEdit edSSHPassword;
    private LabelControl laSSHUser;
    public TextEdit edSSHUser;
    private PanelControl paSSH;
    private PanelControl paAuth;
    private PanelControl paAlias;

    public ServerLoginForm(IControlBinder binder, Form owner) : base(binder, owner)
    {
        this.InitializeComponent();
        this.SetUserBinding(binder.CreateTextEditBinding(this.edUser, null));
        this.SetPasswordBinding(binder.CreateTextEditBinding(this.edPassword, null));
        this.SetSshUserBinding(binder.CreateTextEditBinding(this.edSSHUser, null));
        this.SetSshPasswordBinding(binder.CreateTextEditBinding(this.edSSHPassword, null));
    }

    public override void ShowForm()
    {
        // Focus goes to the password field when the user and password panel is shown, otherwise to
        // the SSH password.
        if (this.authVisible)
        {
            this.edPassword.Select();
        }
        else
        {
            this.edSSHPassword.Select();
        }
        // Height is 269 only when both panels are visible; for example, auth true with SSH false
        // gives 206.
        base.Size = new System.Drawing.Size(base.Size.Width, !this.authVisible || !this.sshVisible ? 206 : 269);
        base.ShowForm();
    }

    /// <summary>
    /// Each getter returns a binding that its name does not suggest: Sidebar gives the SSH
    /// password, Header the user, Footer the password and Body the SSH user.
    /// </summary>
    public ITextBinding Sidebar
    {
        get { return this.sshPasswordBinding; }
    }

    public ITextBinding Header
    {
        get { return this.userBinding; }
    }

    public ITextBinding Footer
    {
        get { return this.passwordBinding; }
    }

    public ITextBinding Body
    {
        get { return this.sshUserBinding; }
    }

    public void SetName(string serverName)
    {
        this.laServerName.Text = serverName;
    }

    public void SetVisible(bool visible)
    {
        // The flag is stored as well as applied, because ShowForm sizes the window from the flag
        // rather than from the panel.
        this.authVisible = visible;
        this.paAuth.Visible = visible;
    }

    public void SetEnabled(bool visible)
    {
        // This toggles the SSH panel's visibility and records the flag for ShowForm.
        this.sshVisible = visible;
        this.paSSH.Visible = visible;
    }

    private void SetPasswordBinding(ITextBinding binding)
    {
        this.passwordBinding = binding;
    }

    private void SetSshUserBinding(ITextBinding binding)
    {
        this.sshUserBinding = binding;
    }

    private void SetSshPasswordBinding(ITextBinding binding)
    {
        this.sshPasswordBinding = binding;
    }

    private void SetUserBinding(ITextBinding binding)
    {
        this.userBinding = binding;
    }

    private void InitializeComponent()
    {
        this.laPassword = new LabelControl();
        this.edPassword = new TextEdit();
        this.laLogin = new LabelControl();
        this.edUser = new TextEdit();
        this.laServer = new LabelControl();
        this.laServerName = new LabelControl();
        this.bevelLine2 = new BevelLine();
        this.laSSHPassword = new LabelControl();
        this.edSSHPassword = new TextEdit();
        this.laSSHUser = new LabelControl();
        this.edSSHUser = new TextEdit();
        this.paAlias = new PanelControl();
        this.paAuth = new PanelControl();
        this.paSSH = new PanelControl();
        ((ISupportInitialize)this.paButtons).BeginInit();
        this.paButtons.SuspendLayout();
        ((ISupportInitialize)this.paMain).BeginInit();
        this.paMain.SuspendLayout();
        ((ISupportInitialize)this.edPassword.Properties).BeginInit();
        ((ISupportInitialize)this.edUser.Properties).BeginInit();
        ((ISupportInitialize)this.edSSHPassword.Properties).BeginInit();
        ((ISupportInitialize)this.edSSHUser.Properties).BeginInit();
        ((ISupportInitialize)this.paAlias).BeginInit();
        this.paAlias.SuspendLayout();
        ((ISupportInitialize)this.paAuth).BeginInit();
        this.paAuth.SuspendLayout();
        ((ISupportInitialize)this.paSSH).BeginInit();
        this.paSSH.SuspendLayout();
        base.SuspendLayout();
        this.paButtons.Location = new System.Drawing.Point(0, 0xb8);
        this.paButtons.Size = new System.Drawing.Size(0x19f, 50);
        this.paMain.Controls.Add(this.paSSH);
        this.paMain.Controls.Add(this.paAuth);
        this.paMain.Controls.Add(this.paAlias);
        this.paMain.Size = new System.Drawing.Size(0x19f, 0xb8);
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(0xf7, 13);
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(0x148, 13);
        this.laPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laPassword.Location = new System.Drawing.Point(15, 0x2a);
        this.laPassword.Margin = new Padding(4);
        this.laPassword.Name = "laPassword";
        this.laPassword.Size = new System.Drawing.Size(0x37, 0x10);
        this.laPassword.TabIndex = 4;
        this.laPassword.Text = "Password";
        this.edPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.edPassword.Location = new System.Drawing.Point(0x79, 0x27);
        this.edPassword.Margin = new Padding(4);
        this.edPassword.Name = "edPassword";
        this.edPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edPassword.Properties.Appearance.Options.UseFont = true;
        this.edPassword.Properties.UseSystemPasswordChar = true;
        this.edPassword.Size = new System.Drawing.Size(0x119, 0x19);
        this.edPassword.TabIndex = 5;
        this.laLogin.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laLogin.Location = new System.Drawing.Point(15, 11);
        this.laLogin.Margin = new Padding(4);
        this.laLogin.Name = "laLogin";
        this.laLogin.Size = new System.Drawing.Size(0x1a, 0x10);
        this.laLogin.TabIndex = 2;
        this.laLogin.Text = "User";
        this.edUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.edUser.Location = new System.Drawing.Point(0x79, 8);
        this.edUser.Margin = new Padding(4);
        this.edUser.Name = "edUser";
        this.edUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edUser.Properties.Appearance.Options.UseFont = true;
        this.edUser.Size = new System.Drawing.Size(0x119, 0x19);
        this.edUser.TabIndex = 3;
        this.laServer.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laServer.Location = new System.Drawing.Point(12, 14);
        this.laServer.Margin = new Padding(4);
        this.laServer.Name = "laServer";
        this.laServer.Size = new System.Drawing.Size(0x2b, 0x10);
        this.laServer.TabIndex = 0;
        this.laServer.Text = "Server:";
        this.laServerName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laServerName.Location = new System.Drawing.Point(0x79, 14);
        this.laServerName.Margin = new Padding(4);
        this.laServerName.Name = "laServerName";
        this.laServerName.Size = new System.Drawing.Size(50, 0x10);
        this.laServerName.TabIndex = 1;
        this.laServerName.Text = "localhost";
        this.bevelLine2.Dock = DockStyle.Bottom;
        this.bevelLine2.SetLineColor(SystemColors.ScrollBar);
        this.bevelLine2.Location = new System.Drawing.Point(0, 0x29);
        this.bevelLine2.Margin = new Padding(4);
        this.bevelLine2.Name = "bevelLine2";
        this.bevelLine2.Size = new System.Drawing.Size(0x19f, 4);
        this.bevelLine2.TabIndex = 15;
        this.laSSHPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laSSHPassword.Location = new System.Drawing.Point(15, 0x2a);
        this.laSSHPassword.Margin = new Padding(4);
        this.laSSHPassword.Name = "laSSHPassword";
        this.laSSHPassword.Size = new System.Drawing.Size(0x53, 0x10);
        this.laSSHPassword.TabIndex = 0x12;
        this.laSSHPassword.Text = "SSH Password";
        this.edSSHPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.edSSHPassword.Location = new System.Drawing.Point(0x79, 0x27);
        this.edSSHPassword.Margin = new Padding(4);
        this.edSSHPassword.Name = "edSSHPassword";
        this.edSSHPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edSSHPassword.Properties.Appearance.Options.UseFont = true;
        this.edSSHPassword.Properties.UseSystemPasswordChar = true;
        this.edSSHPassword.Size = new System.Drawing.Size(0x119, 0x19);
        this.edSSHPassword.TabIndex = 0x13;
        this.laSSHUser.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.laSSHUser.Location = new System.Drawing.Point(15, 11);
        this.laSSHUser.Margin = new Padding(4);
        this.laSSHUser.Name = "laSSHUser";
        this.laSSHUser.Size = new System.Drawing.Size(0x36, 0x10);
        this.laSSHUser.TabIndex = 0x10;
        this.laSSHUser.Text = "SSH User";
        this.edSSHUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.edSSHUser.Location = new System.Drawing.Point(0x79, 8);
        this.edSSHUser.Margin = new Padding(4);
        this.edSSHUser.Name = "edSSHUser";
        this.edSSHUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edSSHUser.Properties.Appearance.Options.UseFont = true;
        this.edSSHUser.Size = new System.Drawing.Size(0x119, 0x19);
        this.edSSHUser.TabIndex = 0x11;
        this.paAlias.BorderStyle = BorderStyles.NoBorder;
        this.paAlias.Controls.Add(this.laServerName);
        this.paAlias.Controls.Add(this.laServer);
        this.paAlias.Controls.Add(this.bevelLine2);
        this.paAlias.Dock = DockStyle.Top;
        this.paAlias.Location = new System.Drawing.Point(0, 0);
        this.paAlias.Name = "paAlias";
        this.paAlias.Size = new System.Drawing.Size(0x19f, 0x2d);
        this.paAlias.TabIndex = 0;
        this.paAuth.BorderStyle = BorderStyles.NoBorder;
        this.paAuth.Controls.Add(this.laPassword);
        this.paAuth.Controls.Add(this.laLogin);
        this.paAuth.Controls.Add(this.edUser);
        this.paAuth.Controls.Add(this.edPassword);
        this.paAuth.Dock = DockStyle.Top;
        this.paAuth.Location = new System.Drawing.Point(0, 0x2d);
        this.paAuth.Name = "paAuth";
        this.paAuth.Size = new System.Drawing.Size(0x19f, 0x40);
        this.paAuth.TabIndex = 1;
        this.paSSH.BorderStyle = BorderStyles.NoBorder;
        this.paSSH.Controls.Add(this.laSSHPassword);
        this.paSSH.Controls.Add(this.laSSHUser);
        this.paSSH.Controls.Add(this.edSSHUser);
        this.paSSH.Controls.Add(this.edSSHPassword);
        this.paSSH.Dock = DockStyle.Top;
        this.paSSH.Location = new System.Drawing.Point(0, 0x6d);
        this.paSSH.Name = "paSSH";
        this.paSSH.Size = new System.Drawing.Size(0x19f, 0x4a);
        this.paSSH.TabIndex = 2;
        base.AutoScaleMode = AutoScaleMode.Inherit;
        base.CancelButton = this.bCancel;
        base.ClientSize = new System.Drawing.Size(0x19f, 0xea);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        base.Name = "ServerLoginForm";
        this.Text = "Server Login";
        ((ISupportInitialize)this.paButtons).EndInit();
        this.paButtons.ResumeLayout(false);
        ((ISupportInitialize)this.paMain).EndInit();
        this.paMain.ResumeLayout(false);
        ((ISupportInitialize)this.edPassword.Properties).EndInit();
        ((ISupportInitialize)this.edUser.Properties).EndInit();
        ((ISupportInitialize)this.edSSHPassword.Properties).EndInit();
        ((ISupportInitialize)this.edSSHUser.Properties).EndInit();
        ((ISupportInitialize)this.paAlias).EndInit();
        this.paAlias.ResumeLayout(false);
        this.paAlias.PerformLayout();
        ((ISupportInitialize)this.paAuth).EndInit();
        this.paAuth.ResumeLayout(false);
        this.paAuth.PerformLayout();
        ((ISupportInitialize)this.paSSH).EndInit();
        this.paSSH.ResumeLayout(false);
        this.paSSH.PerformLayout();
        base.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        // The components container is released only on explicit disposal, not from a finalizer.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
