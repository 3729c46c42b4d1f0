/*
 * Dialog for adding or editing a replica set member. It holds host and port editors, an SSH
 * tunnelling checkbox, an SSH options control and two test buttons. The constructor builds the
 * controls, wraps each one in a binding taken from the supplied binder and stores it. The public
 * accessors hand those bindings to outside code, which reads and writes the form's values through
 * them. Assign fills both host dropdowns, Enable picks the add or edit caption, and Activate
 * toggles password masking.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

internal class AddReplicaSetHostForm : DialogForm, IPaneLayout, IAccessible
{
    // Methods
    public AddReplicaSetHostForm(IControlBinder binder, Form owner) : base(binder, owner)
    {
        // This must run before the binder calls below, because those calls receive the editor and
        // label controls that InitializeComponent creates.
        this.InitializeComponent();
        // The host, port and SSH-checkbox bindings get a null label, while each SSH field is bound
        // together with its own label.
        this.SetPane(binder.CreateComboEditBinding(this.edHost, null));
        this.SetPanel(binder.CreateSpinEditBinding(this.edPort, null));
        this.SetMarker(binder.CreateCheckBinding(this.edUseSSH, null));
        this.SetCanvas(binder.CreateComboEditBinding(this.SSHControl.HostControl, this.SSHControl.HostLabel));
        this.SetGrip(binder.CreateSpinEditBinding(this.SSHControl.PortControl, this.SSHControl.PortLabel));
        this.SetHandle(binder.CreateTextEditBinding(this.SSHControl.UserControl, this.SSHControl.UserLabel));
        this.SetKnob(binder.CreateTextEditBinding(this.SSHControl.PasswordControl, this.SSHControl.PasswordLabel));
        this.SetNotch(binder.CreateCheckBinding(this.SSHControl.UsePrivateKey, null));
        this.SetSeam(binder.CreateTextEditBinding(this.SSHControl.PrivateKey, this.SSHControl.PrivateKeyLabel));
        this.SetRidge(binder.CreateTextEditBinding(this.SSHControl.Passphrase, this.SSHControl.PassphraseLabel));
        // Both test buttons are exposed as IColumnView bindings, through Tab and Tip.
        this.SetTab(binder.CreateSimpleButtonBinding(this.bTestConnection));
        this.SetTip(binder.CreateSimpleButtonBinding(this.bTestSSHServerConnection));
    }

    public override void ShowForm()
    {
        // Focusing the host editor before the base ShowForm runs makes it the active control when
        // the dialog opens.
        this.edHost.Focus();
        this.edHost.Select();
        base.ShowForm();
    }

    public void Assign(IEnumerable<string> hosts)
    {
        // Each host goes into both the main and the SSH host dropdowns. Existing items are kept,
        // and duplicates are added as given.
        foreach (string item in hosts)
        {
            this.edHost.Properties.Items.Add(item);
            this.SSHControl.HostControl.Properties.Items.Add(item);
        }
    }

    public void Enable(bool edit)
    {
        // Only the caption changes here, and no field is cleared or disabled.
        this.Text = edit ? "Edit replica set member" : "Add replica set member";
    }

    public void Activate(bool mask)
    {
        // Masking applies only to the password editor inside the SSH options control.
        this.SSHControl.SetPasswordMask(mask);
    }

    public ITextBinding Pane()
    {
        return this.pane;
    }

    private void SetPane(ITextBinding value)
    {
        this.pane = value;
    }

    public INumericBinding Panel()
    {
        return this.panel;
    }

    private void SetPanel(INumericBinding value)
    {
        this.panel = value;
    }

    public ICheckBinding Marker()
    {
        return this.marker;
    }

    private void SetMarker(ICheckBinding value)
    {
        this.marker = value;
    }

    public ITextBinding Canvas()
    {
        return this.canvas;
    }

    private void SetCanvas(ITextBinding value)
    {
        this.canvas = value;
    }

    public INumericBinding Grip()
    {
        return this.grip;
    }

    private void SetGrip(INumericBinding value)
    {
        this.grip = value;
    }

    /// <summary>
    /// The new modifier hides the inherited Form.Handle. Code holding this object as a Form or
    /// Control still gets the window handle, and only an AddReplicaSetHostForm reference returns
    /// the binding.
    /// </summary>
    public new ITextBinding Handle()
    {
        return this.handle;
    }

    private void SetHandle(ITextBinding value)
    {
        this.handle = value;
    }

    public ITextBinding Knob()
    {
        return this.knob;
    }

    private void SetKnob(ITextBinding value)
    {
        this.knob = value;
    }

    public ICheckBinding Notch()
    {
        return this.notch;
    }

    private void SetNotch(ICheckBinding value)
    {
        this.notch = value;
    }

    public ITextBinding Seam()
    {
        return this.seam;
    }

    private void SetSeam(ITextBinding value)
    {
        this.seam = value;
    }

    public ITextBinding Ridge()
    {
        return this.ridge;
    }

    private void SetRidge(ITextBinding value)
    {
        this.ridge = value;
    }

    public IColumnView Tab()
    {
        return this.tab;
    }

    private void SetTab(IColumnView value)
    {
        this.tab = value;
    }

    public IColumnView Tip()
    {
        return this.tip;
    }

    private void SetTip(IColumnView value)
    {
        this.tip = value;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The host starts as "localhost", the port as 27017 with a whole-number mask and a minimum of
    /// 1, and the SSH port as 22. Assigning bCancel as CancelButton lets Escape close the dialog
    /// with DialogResult.Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AddReplicaSetHostForm));
        this.edPort = new SpinEdit();
        this.laPort = new LabelControl();
        this.edHost = new ComboBoxEdit();
        this.laHost = new LabelControl();
        this.bevelLine2 = new BevelLine();
        this.edUseSSH = new CheckEdit();
        this.SSHControl = new SSHTunnelOptionsControl();
        this.bTestConnection = new SimpleButton();
        this.bTestSSHServerConnection = new SimpleButton();
        ((ISupportInitialize) this.paButtons).BeginInit();
        this.paButtons.SuspendLayout();
        ((ISupportInitialize) this.paMain).BeginInit();
        this.paMain.SuspendLayout();
        this.edPort.Properties.BeginInit();
        this.edHost.Properties.BeginInit();
        this.edUseSSH.Properties.BeginInit();
        this.SuspendLayout();
        this.paButtons.Location = new Point(0, 0x197);
        this.paButtons.Size = new Size(0x1bf, 50);
        this.paMain.Controls.Add(this.bTestSSHServerConnection);
        this.paMain.Controls.Add(this.bTestConnection);
        this.paMain.Controls.Add(this.SSHControl);
        this.paMain.Controls.Add(this.edUseSSH);
        this.paMain.Controls.Add(this.bevelLine2);
        this.paMain.Controls.Add(this.edPort);
        this.paMain.Controls.Add(this.laPort);
        this.paMain.Controls.Add(this.edHost);
        this.paMain.Controls.Add(this.laHost);
        this.paMain.Size = new Size(0x1bf, 0x197);
        this.bOk.Appearance.Font = new Font("Tahoma", 10f);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new Point(0x117, 13);
        this.bCancel.Appearance.Font = new Font("Tahoma", 10f);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = DialogResult.Cancel;
        this.bCancel.Location = new Point(360, 13);
        this.edPort.EditValue = (decimal) 27017L;
        this.edPort.Location = new Point(0x53, 0x33);
        this.edPort.Margin = new Padding(4, 4, 4, 4);
        this.edPort.Name = "edPort";
        this.edPort.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edPort.Properties.Appearance.Options.UseFont = true;
        this.edPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        this.edPort.Properties.IsFloatValue = false;
        this.edPort.Properties.Mask.EditMask = "D";
        this.edPort.Properties.MaxValue = (decimal) 70000L;
        this.edPort.Properties.MinValue = (decimal) 1L;
        this.edPort.Size = new Size(0x65, 0x19);
        this.edPort.TabIndex = 3;
        this.laPort.Appearance.Font = new Font("Tahoma", 10f);
        this.laPort.Location = new Point(15, 0x36);
        this.laPort.Margin = new Padding(4, 4, 4, 4);
        this.laPort.Name = "laPort";
        this.laPort.Size = new Size(0x17, 0x10);
        this.laPort.TabIndex = 2;
        this.laPort.Text = "Port";
        this.edHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.edHost.EditValue = "localhost";
        this.edHost.Location = new Point(0x53, 20);
        this.edHost.Margin = new Padding(4, 4, 4, 4);
        this.edHost.Name = "edHost";
        this.edHost.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edHost.Properties.Appearance.Options.UseFont = true;
        this.edHost.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10f);
        this.edHost.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.edHost.Size = new Size(0x160, 0x19);
        this.edHost.TabIndex = 1;
        this.laHost.Appearance.Font = new Font("Tahoma", 10f);
        this.laHost.Location = new Point(15, 0x17);
        this.laHost.Margin = new Padding(4, 4, 4, 4);
        this.laHost.Name = "laHost";
        this.laHost.Size = new Size(0x19, 0x10);
        this.laHost.TabIndex = 0;
        this.laHost.Text = "Host";
        this.bevelLine2.AutoValidate = AutoValidate.Disable;
        this.bevelLine2.BackgroundImageLayout = ImageLayout.None;
        this.bevelLine2.Enabled = false;
        this.bevelLine2.SetLineColor(SystemColors.ScrollBar);
        this.bevelLine2.Location = new Point(15, 80);
        this.bevelLine2.Margin = new Padding(0, 0, 0, 0);
        this.bevelLine2.Name = "bevelLine2";
        this.bevelLine2.Size = new Size(420, 9);
        this.bevelLine2.TabIndex = 9;
        this.edUseSSH.Location = new Point(13, 0x5c);
        this.edUseSSH.Name = "edUseSSH";
        this.edUseSSH.Properties.Appearance.Font = new Font("Tahoma", 10f);
        this.edUseSSH.Properties.Appearance.Options.UseFont = true;
        this.edUseSSH.Properties.Caption = "Use SSH tunneling";
        this.edUseSSH.Size = new Size(0x1a6, 0x15);
        this.edUseSSH.TabIndex = 4;
        this.SSHControl.Font = new Font("Microsoft Sans Serif", 10f);
        this.SSHControl.Location = new Point(15, 0x77);
        this.SSHControl.Margin = new Padding(4, 4, 4, 4);
        this.SSHControl.Name = "SSHControl";
        this.SSHControl.Password = "";
        this.SSHControl.HostItems = (IEnumerable<string>) resources.GetObject("SSHControl.RecentHosts");
        this.SSHControl.Size = new Size(420, 0xd0);
        this.SSHControl.Host = "";
        this.SSHControl.Port = 0x16;
        this.SSHControl.TabIndex = 5;
        this.SSHControl.User = "";
        this.bTestConnection.Appearance.Font = new Font("Tahoma", 10f);
        this.bTestConnection.Appearance.Options.UseFont = true;
        this.bTestConnection.Location = new Point(0xf2, 0x16d);
        this.bTestConnection.Name = "bTestConnection";
        this.bTestConnection.Size = new Size(0xc1, 0x19);
        this.bTestConnection.TabIndex = 7;
        this.bTestConnection.Text = "Test Connection";
        this.bTestSSHServerConnection.Appearance.Font = new Font("Tahoma", 10f);
        this.bTestSSHServerConnection.Appearance.Options.UseFont = true;
        this.bTestSSHServerConnection.Location = new Point(0xf2, 0x14e);
        this.bTestSSHServerConnection.Name = "bTestSSHServerConnection";
        this.bTestSSHServerConnection.Size = new Size(0xc1, 0x19);
        this.bTestSSHServerConnection.TabIndex = 6;
        this.bTestSSHServerConnection.Text = "Test SSH Server Connection";
        base.AutoScaleMode = AutoScaleMode.Inherit;
        base.CancelButton = this.bCancel;
        base.ClientSize = new Size(0x1bf, 0x1c9);
        this.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
        base.Name = "AddReplicaSetHostForm";
        this.Text = "Add replica set member";
        ((ISupportInitialize) this.paButtons).EndInit();
        this.paButtons.ResumeLayout(false);
        ((ISupportInitialize) this.paMain).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        this.edPort.Properties.EndInit();
        this.edHost.Properties.EndInit();
        this.edUseSSH.Properties.EndInit();
        this.ResumeLayout(false);
    }

    // Fields
    private ITextBinding pane;
    /// <summary>
    /// Each binding field is assigned once, in the constructor, through its private setter.
    /// </summary>
    private INumericBinding panel;
    private ICheckBinding marker;
    private ITextBinding canvas;
    private INumericBinding grip;
    private ITextBinding handle;
    private ITextBinding knob;
    private ICheckBinding notch;
    private ITextBinding seam;
    private ITextBinding ridge;
    private IColumnView tab;
    private IColumnView tip;
    private IContainer components;
    /// <summary>
    /// edPort and edHost are public, so outside code can reach these editors directly as well as
    /// through their bindings.
    /// </summary>
    public SpinEdit edPort;
    private LabelControl laPort;
    public ComboBoxEdit edHost;
    private LabelControl laHost;
    private BevelLine bevelLine2;
    private CheckEdit edUseSSH;
    private SSHTunnelOptionsControl SSHControl;
    private SimpleButton bTestSSHServerConnection;
    private SimpleButton bTestConnection;
}
