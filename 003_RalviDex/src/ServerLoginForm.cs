/*
 * Shows a modal login dialog with a server name and up to two credential sections: user and
 * password, and SSH user and password. The constructor builds the controls and then wraps each of
 * the four text editors in a binding from the control factory, which callers reach through the
 * Get…Binding accessors. SetAuthVisible and SetSshVisible must run before ShowModal, which reads
 * the stored flags to choose the focused field and the window height.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public class ServerLoginForm : DialogForm, IInfoView, INode
{
    private IEditorBinding userBinding;
    private IEditorBinding passwordBinding;
    private IEditorBinding sshUserBinding;
    private IEditorBinding sshPasswordBinding;
    /// <summary>
    /// Kept alongside the panels' Visible flags so ShowModal can size and focus the dialog from
    /// them.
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

    public ServerLoginForm(IControlFactory controlFactory, Form owner)
        : base(controlFactory, owner)
    {
        InitializeComponent();
        // Must follow InitializeComponent, because the editors are still null before it runs.
        SetUserBinding(controlFactory.CreateTextEdit(edUser, null));
        SetPasswordBinding(controlFactory.CreateTextEdit(edPassword, null));
        SetSshUserBinding(controlFactory.CreateTextEdit(edSSHUser, null));
        SetSshPasswordBinding(controlFactory.CreateTextEdit(edSSHPassword, null));
    }

    public override void ShowModal()
    {
        // When the auth section is hidden, the SSH password gets focus, even if the SSH section is
        // hidden too.
        if (authVisible)
            edPassword.Select();
        else
            edSSHPassword.Select();
        // The taller height of 269 is used only when both sections are shown. With just one
        // section, or neither, the height is 206.
        Size = new Size(Size.Width, !authVisible || !sshVisible ? 206 : 269);
        base.ShowModal();
    }

    public void SetServerName(string serverName)
    {
        laServerName.Text = serverName;
    }

    public void SetAuthVisible(bool visible)
    {
        authVisible = visible;
        paAuth.Visible = visible;
    }

    public void SetSshVisible(bool visible)
    {
        sshVisible = visible;
        // Show/hide fields relevant to SSH connection.
        paSSH.Visible = visible;
    }

    public IEditorBinding GetUserBinding()
    {
        return userBinding;
    }

    private void SetUserBinding(IEditorBinding binding)
    {
        userBinding = binding;
    }

    public IEditorBinding GetPasswordBinding()
    {
        return passwordBinding;
    }

    private void SetPasswordBinding(IEditorBinding binding)
    {
        passwordBinding = binding;
    }

    public IEditorBinding GetSshUserBinding()
    {
        return sshUserBinding;
    }

    private void SetSshUserBinding(IEditorBinding binding)
    {
        sshUserBinding = binding;
    }

    public IEditorBinding GetSshPasswordBinding()
    {
        return sshPasswordBinding;
    }

    private void SetSshPasswordBinding(IEditorBinding binding)
    {
        sshPasswordBinding = binding;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// The three panels are docked to the top of paMain, so hiding paAuth or paSSH lets the panels
    /// below it move up.
    /// </summary>
    private void InitializeComponent()
    {
        laPassword = new LabelControl();
        edPassword = new TextEdit();
        laLogin = new LabelControl();
        edUser = new TextEdit();
        laServer = new LabelControl();
        laServerName = new LabelControl();
        bevelLine2 = new BevelLine();
        laSSHPassword = new LabelControl();
        edSSHPassword = new TextEdit();
        laSSHUser = new LabelControl();
        edSSHUser = new TextEdit();
        paAlias = new PanelControl();
        paAuth = new PanelControl();
        paSSH = new PanelControl();
        ((ISupportInitialize)paButtons).BeginInit();
        paButtons.SuspendLayout();
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)edPassword.Properties).BeginInit();
        ((ISupportInitialize)edUser.Properties).BeginInit();
        ((ISupportInitialize)edSSHPassword.Properties).BeginInit();
        ((ISupportInitialize)edSSHUser.Properties).BeginInit();
        ((ISupportInitialize)paAlias).BeginInit();
        paAlias.SuspendLayout();
        ((ISupportInitialize)paAuth).BeginInit();
        paAuth.SuspendLayout();
        ((ISupportInitialize)paSSH).BeginInit();
        paSSH.SuspendLayout();
        SuspendLayout();
        // 
        // paButtons
        // 
        paButtons.Location = new Point(0, 184);
        paButtons.Size = new Size(415, 50);
        // 
        // paMain
        // 
        paMain.Controls.Add(paSSH);
        paMain.Controls.Add(paAuth);
        paMain.Controls.Add(paAlias);
        paMain.Size = new Size(415, 184);
        // 
        // bOk
        // 
        bOk.Appearance.Font = new Font("Tahoma", 10F);
        bOk.Appearance.Options.UseFont = true;
        bOk.Location = new Point(247, 13);
        // 
        // bCancel
        // 
        bCancel.Appearance.Font = new Font("Tahoma", 10F);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = DialogResult.Cancel;
        bCancel.Location = new Point(328, 13);
        // 
        // laPassword
        // 
        laPassword.Appearance.Font = new Font("Tahoma", 10F);
        laPassword.Location = new Point(15, 42);
        laPassword.Margin = new Padding(4);
        laPassword.Name = "laPassword";
        laPassword.Size = new Size(55, 16);
        laPassword.TabIndex = 4;
        laPassword.Text = "Password";
        // 
        // edPassword
        // 
        edPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        edPassword.Location = new Point(121, 39);
        edPassword.Margin = new Padding(4);
        edPassword.Name = "edPassword";
        edPassword.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edPassword.Properties.Appearance.Options.UseFont = true;
        edPassword.Properties.UseSystemPasswordChar = true;
        edPassword.Size = new Size(281, 25);
        edPassword.TabIndex = 5;
        // 
        // laLogin
        // 
        laLogin.Appearance.Font = new Font("Tahoma", 10F);
        laLogin.Location = new Point(15, 11);
        laLogin.Margin = new Padding(4);
        laLogin.Name = "laLogin";
        laLogin.Size = new Size(26, 16);
        laLogin.TabIndex = 2;
        laLogin.Text = "User";
        // 
        // edUser
        // 
        edUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        edUser.Location = new Point(121, 8);
        edUser.Margin = new Padding(4);
        edUser.Name = "edUser";
        edUser.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edUser.Properties.Appearance.Options.UseFont = true;
        edUser.Size = new Size(281, 25);
        edUser.TabIndex = 3;
        // 
        // laServer
        // 
        laServer.Appearance.Font = new Font("Tahoma", 10F);
        laServer.Location = new Point(12, 14);
        laServer.Margin = new Padding(4);
        laServer.Name = "laServer";
        laServer.Size = new Size(43, 16);
        laServer.TabIndex = 0;
        laServer.Text = "Server:";
        // 
        // laServerName
        // 
        laServerName.Appearance.Font = new Font("Tahoma", 10F);
        laServerName.Location = new Point(121, 14);
        laServerName.Margin = new Padding(4);
        laServerName.Name = "laServerName";
        laServerName.Size = new Size(50, 16);
        laServerName.TabIndex = 1;
        laServerName.Text = "localhost";
        // 
        // bevelLine2
        // 
        bevelLine2.Dock = DockStyle.Bottom;
        bevelLine2.SetLineColor(SystemColors.ScrollBar);
        bevelLine2.Location = new Point(0, 41);
        bevelLine2.Margin = new Padding(4);
        bevelLine2.Name = "bevelLine2";
        bevelLine2.Size = new Size(415, 4);
        bevelLine2.TabIndex = 15;
        // 
        // laSSHPassword
        // 
        laSSHPassword.Appearance.Font = new Font("Tahoma", 10F);
        laSSHPassword.Location = new Point(15, 42);
        laSSHPassword.Margin = new Padding(4);
        laSSHPassword.Name = "laSSHPassword";
        laSSHPassword.Size = new Size(83, 16);
        laSSHPassword.TabIndex = 18;
        laSSHPassword.Text = "SSH Password";
        // 
        // edSSHPassword
        // 
        edSSHPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        edSSHPassword.Location = new Point(121, 39);
        edSSHPassword.Margin = new Padding(4);
        edSSHPassword.Name = "edSSHPassword";
        edSSHPassword.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edSSHPassword.Properties.Appearance.Options.UseFont = true;
        edSSHPassword.Properties.UseSystemPasswordChar = true;
        edSSHPassword.Size = new Size(281, 25);
        edSSHPassword.TabIndex = 19;
        // 
        // laSSHUser
        // 
        laSSHUser.Appearance.Font = new Font("Tahoma", 10F);
        laSSHUser.Location = new Point(15, 11);
        laSSHUser.Margin = new Padding(4);
        laSSHUser.Name = "laSSHUser";
        laSSHUser.Size = new Size(54, 16);
        laSSHUser.TabIndex = 16;
        laSSHUser.Text = "SSH User";
        // 
        // edSSHUser
        // 
        edSSHUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        edSSHUser.Location = new Point(121, 8);
        edSSHUser.Margin = new Padding(4);
        edSSHUser.Name = "edSSHUser";
        edSSHUser.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edSSHUser.Properties.Appearance.Options.UseFont = true;
        edSSHUser.Size = new Size(281, 25);
        edSSHUser.TabIndex = 17;
        // 
        // paAlias
        // 
        paAlias.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paAlias.Controls.Add(laServerName);
        paAlias.Controls.Add(laServer);
        paAlias.Controls.Add(bevelLine2);
        paAlias.Dock = DockStyle.Top;
        paAlias.Location = new Point(0, 0);
        paAlias.Name = "paAlias";
        paAlias.Size = new Size(415, 45);
        paAlias.TabIndex = 0;
        // 
        // paAuth
        // 
        paAuth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paAuth.Controls.Add(laPassword);
        paAuth.Controls.Add(laLogin);
        paAuth.Controls.Add(edUser);
        paAuth.Controls.Add(edPassword);
        paAuth.Dock = DockStyle.Top;
        paAuth.Location = new Point(0, 45);
        paAuth.Name = "paAuth";
        paAuth.Size = new Size(415, 64);
        paAuth.TabIndex = 1;
        // 
        // paSSH
        // 
        paSSH.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paSSH.Controls.Add(laSSHPassword);
        paSSH.Controls.Add(laSSHUser);
        paSSH.Controls.Add(edSSHUser);
        paSSH.Controls.Add(edSSHPassword);
        paSSH.Dock = DockStyle.Top;
        paSSH.Location = new Point(0, 109);
        paSSH.Name = "paSSH";
        paSSH.Size = new Size(415, 74);
        paSSH.TabIndex = 2;
        // 
        // ServerLoginForm
        // 
        AutoScaleMode = AutoScaleMode.Inherit;
        CancelButton = bCancel;
        ClientSize = new Size(415, 234);
        Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        Name = "ServerLoginForm";
        Text = "Server Login";
        ((ISupportInitialize)paButtons).EndInit();
        paButtons.ResumeLayout(false);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize)edPassword.Properties).EndInit();
        ((ISupportInitialize)edUser.Properties).EndInit();
        ((ISupportInitialize)edSSHPassword.Properties).EndInit();
        ((ISupportInitialize)edSSHUser.Properties).EndInit();
        ((ISupportInitialize)paAlias).EndInit();
        paAlias.ResumeLayout(false);
        paAlias.PerformLayout();
        ((ISupportInitialize)paAuth).EndInit();
        paAuth.ResumeLayout(false);
        paAuth.PerformLayout();
        ((ISupportInitialize)paSSH).EndInit();
        paSSH.ResumeLayout(false);
        paSSH.PerformLayout();
        ResumeLayout(false);
    }
}
