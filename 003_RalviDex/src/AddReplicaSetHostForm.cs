/*
 * A dialog for entering a replica set member's host and port, with optional SSH tunnel settings.
 * The constructor wraps each editor and button in a binding object made by the supplied factory.
 * Those bindings are exposed as properties with private setters, so outside code reads and writes
 * field values through them rather than through the raw controls. The remaining methods fill the
 * host drop-downs, switch the caption between add and edit, and pass the SSH enabled state to the
 * tunnel options control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

public partial class AddReplicaSetHostForm : DialogForm, IActivatableForm, INode {
  private IEditorBinding hostBinding;
  private INumericBinding portBinding;
  private ICheckBinding useSshBinding;
  private IEditorBinding sshHostBinding;
  private INumericBinding sshPortBinding;
  private IEditorBinding sshUserBinding;
  private IEditorBinding sshPasswordBinding;
  private ICheckBinding sshUsePrivateKeyBinding;
  private IEditorBinding sshPrivateKeyBinding;
  private IEditorBinding sshPassphraseBinding;
  private ITextEdit testConnectionBinding;
  private ITextEdit testSshConnectionBinding;

  /// <summary>
  /// InitializeComponent must run first, because it creates edHost, edPort, edUseSSH, SSHControl
  /// and both buttons; otherwise every factory call would receive null controls.
  /// </summary>
  public AddReplicaSetHostForm(IControlFactory aData, Form aMainForm): base(aData, aMainForm) {
    this.InitializeComponent();
    // The three main-form editors pass null as the second argument, while each SSH field passes
    // its matching label from SSHControl.
    this.HostBinding = aData.CreateComboEdit(this.edHost, null);
    this.PortBinding = aData.CreateSpinEdit(this.edPort, null);
    this.UseSshBinding = aData.CreateCheckEdit(this.edUseSSH, null);
    this.SshHostBinding = aData.CreateComboEdit(this.SSHControl.HostControl, this.SSHControl.HostLabel);
    this.SshPortBinding = aData.CreateSpinEdit(this.SSHControl.PortControl, this.SSHControl.PortLabel);
    this.SshUserBinding = aData.CreateTextEdit(this.SSHControl.UserControl, this.SSHControl.UserLabel);
    this.SshPasswordBinding = aData.CreateTextEdit(this.SSHControl.PasswordControl, this.SSHControl.PasswordLabel);
    this.SshUsePrivateKeyBinding = aData.CreateCheckEdit(this.SSHControl.UsePrivateKey, null);
    this.SshPrivateKeyBinding = aData.CreateTextEdit(this.SSHControl.PrivateKey, this.SSHControl.PrivateKeyLabel);
    this.SshPassphraseBinding = aData.CreateTextEdit(this.SSHControl.Passphrase, this.SSHControl.PassphraseLabel);
    // The two test buttons are made with CreateSimpleButton and stored as ITextEdit.
    this.TestConnectionBinding = aData.CreateSimpleButton(this.bTestConnection);
    this.TestSshConnectionBinding = aData.CreateSimpleButton(this.bTestSSHServerConnection);
  }
  /// <summary>
  /// Focus is set on the host combo before the base modal call, so the host field is active when
  /// the dialog opens.
  /// </summary>
  public override void ShowModal() {
    this.edHost.Focus();
    this.edHost.Select();
    base.ShowModal();
  }
  /// <summary>
  /// Each string goes into both the host list and the SSH host list. Nothing removes duplicates, so
  /// calling this twice with the same list adds every entry twice. A null argument throws when
  /// foreach starts.
  /// </summary>
  public void AddRecentHosts(IEnumerable<string> aRecents) {
    foreach (string s in aRecents) {
      this.edHost.Properties.Items.Add(s);
      this.SSHControl.HostControl.Properties.Items.Add(s);
    }
  }

  /// <summary>
  /// True gives "Edit replica set member"; false restores the designer's default caption.
  /// </summary>
  public void SetEditMode(bool aEditMode) {
    this.Text = aEditMode ? "Edit replica set member" : "Add replica set member";
  }

  /// <summary>
  /// Only SSHControl is affected; the edUseSSH check box keeps its current state and enabled flag.
  /// </summary>
  public void SetSshEnabled(bool aEnabled) {
    this.SSHControl.SetEnabled(aEnabled);
  }

  /// <summary>
  /// Every setter here is private and is assigned only in the constructor, so the bindings stay
  /// fixed for the life of the form.
  /// </summary>
  public IEditorBinding HostBinding {
    get { return this.hostBinding; }
    private set { this.hostBinding = value; }
  }
  public INumericBinding PortBinding {
    get { return this.portBinding; }
    private set { this.portBinding = value; }
  }
  public ICheckBinding UseSshBinding {
    get { return this.useSshBinding; }
    private set { this.useSshBinding = value; }
  }
  public IEditorBinding SshHostBinding {
    get { return this.sshHostBinding; }
    private set { this.sshHostBinding = value; }
  }
  public INumericBinding SshPortBinding {
    get { return this.sshPortBinding; }
    private set { this.sshPortBinding = value; }
  }
  public IEditorBinding SshUserBinding {
    get { return this.sshUserBinding; }
    private set { this.sshUserBinding = value; }
  }
  public IEditorBinding SshPasswordBinding {
    get { return this.sshPasswordBinding; }
    private set { this.sshPasswordBinding = value; }
  }
  public ICheckBinding SshUsePrivateKeyBinding {
    get { return this.sshUsePrivateKeyBinding; }
    private set { this.sshUsePrivateKeyBinding = value; }
  }
  public IEditorBinding SshPrivateKeyBinding {
    get { return this.sshPrivateKeyBinding; }
    private set { this.sshPrivateKeyBinding = value; }
  }
  public IEditorBinding SshPassphraseBinding {
    get { return this.sshPassphraseBinding; }
    private set { this.sshPassphraseBinding = value; }
  }
  public ITextEdit TestConnectionBinding {
    get { return this.testConnectionBinding; }
    private set { this.testConnectionBinding = value; }
  }
  public ITextEdit TestSshConnectionBinding {
    get { return this.testSshConnectionBinding; }
    private set { this.testSshConnectionBinding = value; }
  }
}
