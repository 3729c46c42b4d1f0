using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

/// <summary>
/// The register/edit server dialog (IEditorSession), bound by DetailPresenter to the connection
/// editor model. Its members carry the session interface's names; each binding wraps one editor.
/// </summary>
internal class RegisterServerForm : DialogForm, IEditorSession, IAccessible
{
	private readonly ITaggable modeBinding;
	private readonly ITaggable readPreferenceBinding;
	private readonly ITextBinding hostBinding;
	private readonly INumericBinding portBinding;
	private readonly ITextBinding aliasBinding;
	private readonly ITaggable authMechanismBinding;
	private readonly ITextBinding userBinding;
	private readonly ITextBinding passwordBinding;
	private readonly ITextBinding authSourceBinding;
	private readonly ICheckBinding favoriteBinding;
	private readonly ICheckBinding useTlsBinding;
	private readonly ITextBinding certificateFileBinding;
	private readonly ITextBinding certificatePasswordBinding;
	private readonly ITextBinding caFileBinding;
	private readonly ICheckBinding allowInvalidBinding;
	private readonly ITextBinding subjectBinding;
	private readonly IColumnView readSubjectButton;
	private readonly INumericBinding connectTimeoutBinding;
	private readonly INumericBinding socketTimeoutBinding;
	private readonly ITextBinding replicaSetNameBinding;
	private readonly IColumnView testConnectionButton;
	private readonly IColumnView testSshButton;
	private readonly ICheckBinding useSshBinding;
	private readonly ITextBinding sshHostBinding;
	private readonly INumericBinding sshPortBinding;
	private readonly ITextBinding sshUserBinding;
	private readonly ITextBinding sshPasswordBinding;
	private readonly ICheckBinding useSshKeyBinding;
	private readonly ITextBinding sshKeyFileBinding;
	private readonly ITextBinding sshPassphraseBinding;
	private readonly ICheckBinding autoConnectBinding;
	private readonly IColorBinding colorBinding;
	private readonly ITextBinding tagsBinding;
	private readonly IColumnView addMemberButton;
	private readonly IColumnView editMemberButton;
	private readonly IColumnView removeMemberButton;
	private readonly IColumnView importButton;
	private readonly IColumnView copyButton;
	private IEnumerable<string> recentHosts = new string[0];
	// Set while the member list or the copy-from list is refilled, so the refill raises no events.
	private bool updating;

	public event FoldChangedHandler FoldChanged;

	public event FoldExpandedHandler FoldExpanded;

	public RegisterServerForm(IControlBinder binder, Form owner) : base(binder, owner)
	{
		// The editors exist only after InitializeComponent, so every binding is made after it.
		this.InitializeComponent();
		this.modeBinding = binder.CreateComboEditBinding(this.edMode, this.laMode);
		this.readPreferenceBinding = binder.CreateComboEditBinding(this.edReadPreference, this.laReadPreference);
		this.hostBinding = binder.CreateComboEditBinding(this.edHost, this.laHost);
		this.portBinding = binder.CreateSpinEditBinding(this.edPort, this.laPort);
		this.aliasBinding = binder.CreateTextEditBinding(this.edAlias, this.laAlias);
		this.authMechanismBinding = binder.CreateComboEditBinding(this.edAuthMechanism, this.laAuthMechanism);
		this.userBinding = binder.CreateTextEditBinding(this.edUser, this.laUser);
		this.passwordBinding = binder.CreateTextEditBinding(this.edPassword, this.laPassword);
		this.authSourceBinding = binder.CreateTextEditBinding(this.edAuthSource, this.laAuthSource);
		this.favoriteBinding = binder.CreateCheckBinding(this.ceFavorite, null);
		this.useTlsBinding = binder.CreateCheckBinding(this.ceUseTls, null);
		this.certificateFileBinding = binder.CreateTextEditBinding(this.edCertificateFile, this.laCertificateFile);
		this.certificatePasswordBinding = binder.CreateTextEditBinding(this.edCertificatePassword, this.laCertificatePassword);
		this.caFileBinding = binder.CreateTextEditBinding(this.edCaFile, this.laCaFile);
		this.allowInvalidBinding = binder.CreateCheckBinding(this.ceAllowInvalid, null);
		this.subjectBinding = binder.CreateTextEditBinding(this.edSubject, this.laSubject);
		this.readSubjectButton = binder.CreateSimpleButtonBinding(this.bReadSubject);
		this.connectTimeoutBinding = binder.CreateSpinEditBinding(this.edConnectTimeout, this.laConnectTimeout);
		this.socketTimeoutBinding = binder.CreateSpinEditBinding(this.edSocketTimeout, this.laSocketTimeout);
		this.replicaSetNameBinding = binder.CreateTextEditBinding(this.edReplicaSetName, this.laReplicaSetName);
		this.testConnectionButton = binder.CreateSimpleButtonBinding(this.bTestConnection);
		this.testSshButton = binder.CreateSimpleButtonBinding(this.bTestSsh);
		this.useSshBinding = binder.CreateCheckBinding(this.ceUseSsh, null);
		// The SSH editors live inside SSHControl and are bound with their labels.
		this.sshHostBinding = binder.CreateComboEditBinding(this.SSHControl.HostControl, this.SSHControl.HostLabel);
		this.sshPortBinding = binder.CreateSpinEditBinding(this.SSHControl.PortControl, this.SSHControl.PortLabel);
		this.sshUserBinding = binder.CreateTextEditBinding(this.SSHControl.UserControl, this.SSHControl.UserLabel);
		this.sshPasswordBinding = binder.CreateTextEditBinding(this.SSHControl.PasswordControl, this.SSHControl.PasswordLabel);
		this.useSshKeyBinding = binder.CreateCheckBinding(this.SSHControl.UsePrivateKey, null);
		this.sshKeyFileBinding = binder.CreateTextEditBinding(this.SSHControl.PrivateKey, this.SSHControl.PrivateKeyLabel);
		this.sshPassphraseBinding = binder.CreateTextEditBinding(this.SSHControl.Passphrase, this.SSHControl.PassphraseLabel);
		this.autoConnectBinding = binder.CreateCheckBinding(this.ceAutoConnect, null);
		this.colorBinding = binder.CreateColorEditBinding(this.edColor, this.laColor);
		this.tagsBinding = binder.CreateTextEditBinding(this.edTags, this.laTags);
		this.addMemberButton = binder.CreateSimpleButtonBinding(this.bAddMember);
		this.editMemberButton = binder.CreateSimpleButtonBinding(this.bEditMember);
		this.removeMemberButton = binder.CreateSimpleButtonBinding(this.bRemoveMember);
		this.importButton = binder.CreateSimpleButtonBinding(this.bImport);
		this.copyButton = binder.CreateSimpleButtonBinding(this.bCopy);
		this.edMode.EditValueChanged += new EventHandler(this.OnModeChanged);
		this.lbMembers.Format += new ListControlConvertEventHandler(this.OnMemberFormat);
		this.lbMembers.SelectedIndexChanged += new EventHandler(this.OnMemberSelected);
		this.lbMembers.DoubleClick += new EventHandler(this.OnMemberDoubleClick);
		this.edCopyFrom.SelectedIndexChanged += new EventHandler(this.OnCopyFromSelected);
		this.tcPages.SelectedTabPage = this.tpConnection;
		this.UpdateModePanels();
	}

	public override void ShowForm()
	{
		this.tcPages.SelectedTabPage = this.tpConnection;
		this.edAlias.Focus();
		base.ShowForm();
	}

	/// <summary>
	/// Only the window title follows the edit flag; the editors stay as the model sets them.
	/// </summary>
	public void SetReadOnly(bool readOnly)
	{
		this.Text = readOnly ? "Edit Server" : "Register Server";
	}

	/// <summary>
	/// True shows the secret fields as plain text (the "show passwords on input" option); false
	/// masks them.
	/// </summary>
	public void SetDirty(bool dirty)
	{
		char passwordChar = dirty ? '\0' : '*';
		this.edPassword.Properties.PasswordChar = passwordChar;
		this.edCertificatePassword.Properties.PasswordChar = passwordChar;
		this.SSHControl.SetPasswordMask(dirty);
	}

	/// <summary>
	/// Replaces the replica set member list. The selection is left to Version.
	/// </summary>
	public void SetResults(IEnumerable<ConnectionEndpoint> results)
	{
		this.updating = true;
		try
		{
			this.lbMembers.BeginUpdate();
			this.lbMembers.Items.Clear();
			foreach (ConnectionEndpoint endpoint in results)
			{
				this.lbMembers.Items.Add(endpoint);
			}
			this.lbMembers.EndUpdate();
		}
		finally
		{
			this.updating = false;
		}
	}

	/// <summary>
	/// The names of the registered connections whose settings can be copied into this one.
	/// </summary>
	public void SetFilters(IEnumerable<string> filters)
	{
		this.updating = true;
		try
		{
			this.edCopyFrom.Properties.Items.Clear();
			foreach (string name in filters)
			{
				this.edCopyFrom.Properties.Items.Add(name);
			}
			this.edCopyFrom.SelectedIndex = -1;
		}
		finally
		{
			this.updating = false;
		}
	}

	/// <summary>
	/// Recent hosts, offered in the host box and the SSH host box.
	/// </summary>
	public IEnumerable<string> Words
	{
		get
		{
			return this.recentHosts;
		}
		set
		{
			this.recentHosts = value ?? new string[0];
			this.edHost.Properties.Items.Clear();
			foreach (string host in this.recentHosts)
			{
				this.edHost.Properties.Items.Add(host);
			}
			this.SSHControl.HostItems = this.recentHosts;
		}
	}

	/// <summary>
	/// The Id of the selected replica set member, or -1 when none is selected.
	/// </summary>
	public int Version
	{
		get
		{
			ConnectionEndpoint endpoint = this.lbMembers.SelectedItem as ConnectionEndpoint;
			return endpoint != null ? endpoint.GetIndex() : -1;
		}
		set
		{
			this.updating = true;
			try
			{
				this.lbMembers.SelectedIndex = -1;
				for (int i = 0; i < this.lbMembers.Items.Count; i++)
				{
					if (((ConnectionEndpoint)this.lbMembers.Items[i]).GetIndex() == value)
					{
						this.lbMembers.SelectedIndex = i;
						break;
					}
				}
			}
			finally
			{
				this.updating = false;
			}
		}
	}

	public ITaggable Indentation { get { return this.modeBinding; } }

	public ITaggable Tabs2 { get { return this.readPreferenceBinding; } }

	public ITextBinding Status { get { return this.hostBinding; } }

	public INumericBinding Tools { get { return this.portBinding; } }

	public ITextBinding Ruler { get { return this.aliasBinding; } }

	public ITaggable Margins { get { return this.authMechanismBinding; } }

	public ITextBinding Toolbar { get { return this.userBinding; } }

	public ITextBinding Sidebar { get { return this.passwordBinding; } }

	public ITextBinding Footer { get { return this.authSourceBinding; } }

	public ICheckBinding Tabs { get { return this.favoriteBinding; } }

	public ICheckBinding Pages { get { return this.useTlsBinding; } }

	public ITextBinding Popup { get { return this.certificateFileBinding; } }

	public ITextBinding Tooltip { get { return this.certificatePasswordBinding; } }

	public ITextBinding Callout { get { return this.caFileBinding; } }

	ICheckBinding IEditorSession.Dock { get { return this.allowInvalidBinding; } }

	public ITextBinding Header { get { return this.subjectBinding; } }

	IColumnView IEditorSession.Menu { get { return this.readSubjectButton; } }

	public INumericBinding Gadgets { get { return this.connectTimeoutBinding; } }

	public INumericBinding Plugins { get { return this.socketTimeoutBinding; } }

	public ITextBinding Scrollbar { get { return this.replicaSetNameBinding; } }

	public IColumnView Submenu { get { return this.testConnectionButton; } }

	IColumnView IEditorSession.ContextMenu { get { return this.testSshButton; } }

	public ICheckBinding Notifications { get { return this.useSshBinding; } }

	public ITextBinding Banner { get { return this.sshHostBinding; } }

	public INumericBinding Shortcuts { get { return this.sshPortBinding; } }

	public ITextBinding Splitter { get { return this.sshUserBinding; } }

	public ITextBinding Legend { get { return this.sshPasswordBinding; } }

	public ICheckBinding Ribbon { get { return this.useSshKeyBinding; } }

	public ITextBinding Overlay { get { return this.sshKeyFileBinding; } }

	public ITextBinding Marker { get { return this.sshPassphraseBinding; } }

	public ICheckBinding Group { get { return this.autoConnectBinding; } }

	public ITextBinding Placeholder { get { return this.tagsBinding; } }

	public IColorBinding Completion { get { return this.colorBinding; } }

	public IColumnView Toolstrip { get { return this.addMemberButton; } }

	public IColumnView Navigator { get { return this.editMemberButton; } }

	public IColumnView Tree { get { return this.removeMemberButton; } }

	public IColumnView Navbar { get { return this.importButton; } }

	public IColumnView Breadcrumbs { get { return this.copyButton; } }

	private void OnModeChanged(object sender, EventArgs e)
	{
		this.UpdateModePanels();
	}

	/// <summary>
	/// A replica set is given by its name and member list; the other modes by one host and port.
	/// </summary>
	private void UpdateModePanels()
	{
		bool replicaSet = this.edMode.Text == TopologyLabels.ToLabel(ConnectionTopology.ReplicaSet);
		this.paReplicaSet.Visible = replicaSet;
		this.paServer.Visible = !replicaSet;
	}

	private void OnMemberFormat(object sender, ListControlConvertEventArgs e)
	{
		ConnectionEndpoint endpoint = e.ListItem as ConnectionEndpoint;
		if (endpoint != null)
		{
			e.Value = endpoint.FormatAddress();
		}
	}

	private void OnMemberSelected(object sender, EventArgs e)
	{
		if (this.updating)
		{
			return;
		}
		FoldChangedHandler handler = this.FoldChanged;
		if (handler != null)
		{
			handler();
		}
	}

	/// <summary>
	/// A double click edits the member under the mouse, as the Edit button does.
	/// </summary>
	private void OnMemberDoubleClick(object sender, EventArgs e)
	{
		if (this.lbMembers.SelectedItem != null && this.bEditMember.Enabled)
		{
			this.bEditMember.PerformClick();
		}
	}

	private void OnCopyFromSelected(object sender, EventArgs e)
	{
		if (this.updating || this.edCopyFrom.SelectedIndex < 0)
		{
			return;
		}
		FoldExpandedHandler handler = this.FoldExpanded;
		if (handler != null)
		{
			handler(this.edCopyFrom.Text);
		}
	}

	private static LabelControl CreateLabel(Control parent, string text, int left, int top)
	{
		LabelControl label = new LabelControl();
		label.Appearance.Font = new Font("Tahoma", 10f);
		label.Location = new Point(left, top + 3);
		label.AutoSize = true;
		label.Text = text;
		parent.Controls.Add(label);
		return label;
	}

	private static T Place<T>(T control, Control parent, int left, int top, int width) where T : Control
	{
		control.Location = new Point(left, top);
		control.Size = new Size(width, 25);
		control.Font = new Font("Tahoma", 10f);
		parent.Controls.Add(control);
		return control;
	}

	private static ComboBoxEdit CreateList(Control parent, int left, int top, int width, bool editable)
	{
		ComboBoxEdit combo = RegisterServerForm.Place(new ComboBoxEdit(), parent, left, top, width);
		combo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		combo.Properties.TextEditStyle = editable ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
		return combo;
	}

	private static SpinEdit CreateSpin(Control parent, int left, int top, int width, int max)
	{
		SpinEdit spin = RegisterServerForm.Place(new SpinEdit(), parent, left, top, width);
		spin.Properties.IsFloatValue = false;
		spin.Properties.Mask.EditMask = "D";
		spin.Properties.MinValue = 0m;
		spin.Properties.MaxValue = max;
		return spin;
	}

	private static CheckEdit CreateCheck(Control parent, string caption, int left, int top, int width)
	{
		CheckEdit check = RegisterServerForm.Place(new CheckEdit(), parent, left, top, width);
		check.Properties.Caption = caption;
		return check;
	}

	private static SimpleButton CreateButton(Control parent, string text, int left, int top, int width)
	{
		SimpleButton button = RegisterServerForm.Place(new SimpleButton(), parent, left, top, width);
		button.Text = text;
		return button;
	}

	private static XtraTabPage CreatePage(XtraTabControl tabs, string text)
	{
		XtraTabPage page = new XtraTabPage();
		page.Text = text;
		tabs.TabPages.Add(page);
		return page;
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.tcPages = new XtraTabControl();
		this.tcPages.Dock = DockStyle.Fill;
		this.tcPages.Font = new Font("Tahoma", 10f);
		this.paMain.Controls.Add(this.tcPages);
		// Connection page: name, mode, then either host and port or the replica set.
		this.tpConnection = RegisterServerForm.CreatePage(this.tcPages, "Connection");
		this.laAlias = RegisterServerForm.CreateLabel(this.tpConnection, "Name", 15, 15);
		this.edAlias = RegisterServerForm.Place(new TextEdit(), this.tpConnection, 150, 15, 330);
		this.laMode = RegisterServerForm.CreateLabel(this.tpConnection, "Connection type", 15, 50);
		this.edMode = RegisterServerForm.CreateList(this.tpConnection, 150, 50, 330, false);
		this.paServer = RegisterServerForm.Place(new Panel(), this.tpConnection, 0, 85, 500);
		this.paServer.Height = 80;
		this.laHost = RegisterServerForm.CreateLabel(this.paServer, "Host", 15, 0);
		this.edHost = RegisterServerForm.CreateList(this.paServer, 150, 0, 330, true);
		this.laPort = RegisterServerForm.CreateLabel(this.paServer, "Port", 15, 35);
		this.edPort = RegisterServerForm.CreateSpin(this.paServer, 150, 35, 100, 65535);
		this.paReplicaSet = RegisterServerForm.Place(new Panel(), this.tpConnection, 0, 85, 500);
		this.paReplicaSet.Height = 200;
		this.laReplicaSetName = RegisterServerForm.CreateLabel(this.paReplicaSet, "Replica set name", 15, 0);
		this.edReplicaSetName = RegisterServerForm.Place(new TextEdit(), this.paReplicaSet, 150, 0, 330);
		this.laReadPreference = RegisterServerForm.CreateLabel(this.paReplicaSet, "Read preference", 15, 35);
		this.edReadPreference = RegisterServerForm.CreateList(this.paReplicaSet, 150, 35, 330, false);
		this.lbMembers = RegisterServerForm.Place(new ListBoxControl(), this.paReplicaSet, 15, 70, 340);
		this.lbMembers.Height = 125;
		this.lbMembers.FormattingEnabled = true;
		this.bAddMember = RegisterServerForm.CreateButton(this.paReplicaSet, "Add...", 365, 70, 115);
		this.bEditMember = RegisterServerForm.CreateButton(this.paReplicaSet, "Edit...", 365, 100, 115);
		this.bRemoveMember = RegisterServerForm.CreateButton(this.paReplicaSet, "Remove", 365, 130, 115);
		this.laCopyFrom = RegisterServerForm.CreateLabel(this.tpConnection, "Copy settings from", 15, 295);
		this.edCopyFrom = RegisterServerForm.CreateList(this.tpConnection, 150, 295, 330, false);
		this.bImport = RegisterServerForm.CreateButton(this.tpConnection, "Import connection string...", 15, 335, 225);
		this.bCopy = RegisterServerForm.CreateButton(this.tpConnection, "Copy connection string", 255, 335, 225);
		// Authentication page.
		this.tpAuthentication = RegisterServerForm.CreatePage(this.tcPages, "Authentication");
		this.laAuthMechanism = RegisterServerForm.CreateLabel(this.tpAuthentication, "Mechanism", 15, 15);
		this.edAuthMechanism = RegisterServerForm.CreateList(this.tpAuthentication, 150, 15, 330, false);
		this.laUser = RegisterServerForm.CreateLabel(this.tpAuthentication, "User name", 15, 50);
		this.edUser = RegisterServerForm.Place(new TextEdit(), this.tpAuthentication, 150, 50, 330);
		this.laPassword = RegisterServerForm.CreateLabel(this.tpAuthentication, "Password", 15, 85);
		this.edPassword = RegisterServerForm.Place(new TextEdit(), this.tpAuthentication, 150, 85, 330);
		this.laAuthSource = RegisterServerForm.CreateLabel(this.tpAuthentication, "Authentication database", 15, 120);
		this.edAuthSource = RegisterServerForm.Place(new TextEdit(), this.tpAuthentication, 150, 120, 330);
		// SSL/TLS page.
		this.tpTls = RegisterServerForm.CreatePage(this.tcPages, "SSL/TLS");
		this.ceUseTls = RegisterServerForm.CreateCheck(this.tpTls, "Use SSL/TLS", 13, 15, 465);
		this.laCertificateFile = RegisterServerForm.CreateLabel(this.tpTls, "Client certificate", 15, 50);
		this.edCertificateFile = RegisterServerForm.Place(new TextEdit(), this.tpTls, 150, 50, 330);
		this.laCertificatePassword = RegisterServerForm.CreateLabel(this.tpTls, "Certificate password", 15, 85);
		this.edCertificatePassword = RegisterServerForm.Place(new TextEdit(), this.tpTls, 150, 85, 330);
		this.laCaFile = RegisterServerForm.CreateLabel(this.tpTls, "CA certificate", 15, 120);
		this.edCaFile = RegisterServerForm.Place(new TextEdit(), this.tpTls, 150, 120, 330);
		this.ceAllowInvalid = RegisterServerForm.CreateCheck(this.tpTls, "Allow invalid certificates", 13, 155, 465);
		this.laSubject = RegisterServerForm.CreateLabel(this.tpTls, "Certificate subject", 15, 190);
		this.edSubject = RegisterServerForm.Place(new TextEdit(), this.tpTls, 150, 190, 330);
		this.bReadSubject = RegisterServerForm.CreateButton(this.tpTls, "Read from certificate", 300, 225, 180);
		// SSH page.
		this.tpSsh = RegisterServerForm.CreatePage(this.tcPages, "SSH");
		this.ceUseSsh = RegisterServerForm.CreateCheck(this.tpSsh, "Use SSH tunneling", 13, 15, 465);
		this.SSHControl = new SSHTunnelOptionsControl();
		this.SSHControl.Location = new Point(15, 45);
		this.SSHControl.Size = new Size(420, 210);
		this.SSHControl.Font = new Font("Microsoft Sans Serif", 10f);
		this.tpSsh.Controls.Add(this.SSHControl);
		this.bTestSsh = RegisterServerForm.CreateButton(this.tpSsh, "Test SSH Server Connection", 235, 265, 245);
		// Options page.
		this.tpOptions = RegisterServerForm.CreatePage(this.tcPages, "Options");
		this.laConnectTimeout = RegisterServerForm.CreateLabel(this.tpOptions, "Connect timeout (sec)", 15, 15);
		this.edConnectTimeout = RegisterServerForm.CreateSpin(this.tpOptions, 200, 15, 100, 3600);
		this.laSocketTimeout = RegisterServerForm.CreateLabel(this.tpOptions, "Socket timeout (sec)", 15, 50);
		this.edSocketTimeout = RegisterServerForm.CreateSpin(this.tpOptions, 200, 50, 100, 3600);
		this.ceFavorite = RegisterServerForm.CreateCheck(this.tpOptions, "Add to favorites", 13, 85, 465);
		this.ceAutoConnect = RegisterServerForm.CreateCheck(this.tpOptions, "Connect on startup", 13, 115, 465);
		this.laColor = RegisterServerForm.CreateLabel(this.tpOptions, "Color", 15, 150);
		this.edColor = RegisterServerForm.Place(new ColorEdit(), this.tpOptions, 200, 150, 150);
		this.laTags = RegisterServerForm.CreateLabel(this.tpOptions, "Tags", 15, 185);
		this.edTags = RegisterServerForm.Place(new TextEdit(), this.tpOptions, 200, 185, 280);
		// The test button sits in the button panel, left of OK and Cancel.
		this.bTestConnection = RegisterServerForm.CreateButton(this.paButtons, "Test Connection", 12, 13, 150);
		base.CancelButton = this.bCancel;
		base.ClientSize = new Size(530, 470);
		this.Font = new Font("Microsoft Sans Serif", 10f);
		base.Name = "RegisterServerForm";
		this.Text = "Register Server";
		this.ResumeLayout(false);
	}

	private XtraTabControl tcPages;
	private XtraTabPage tpConnection;
	private XtraTabPage tpAuthentication;
	private XtraTabPage tpTls;
	private XtraTabPage tpSsh;
	private XtraTabPage tpOptions;
	private Panel paServer;
	private Panel paReplicaSet;
	private LabelControl laAlias;
	private TextEdit edAlias;
	private LabelControl laMode;
	private ComboBoxEdit edMode;
	private LabelControl laHost;
	private ComboBoxEdit edHost;
	private LabelControl laPort;
	private SpinEdit edPort;
	private LabelControl laReplicaSetName;
	private TextEdit edReplicaSetName;
	private LabelControl laReadPreference;
	private ComboBoxEdit edReadPreference;
	private ListBoxControl lbMembers;
	private SimpleButton bAddMember;
	private SimpleButton bEditMember;
	private SimpleButton bRemoveMember;
	private LabelControl laCopyFrom;
	private ComboBoxEdit edCopyFrom;
	private SimpleButton bImport;
	private SimpleButton bCopy;
	private LabelControl laAuthMechanism;
	private ComboBoxEdit edAuthMechanism;
	private LabelControl laUser;
	private TextEdit edUser;
	private LabelControl laPassword;
	private TextEdit edPassword;
	private LabelControl laAuthSource;
	private TextEdit edAuthSource;
	private CheckEdit ceUseTls;
	private LabelControl laCertificateFile;
	private TextEdit edCertificateFile;
	private LabelControl laCertificatePassword;
	private TextEdit edCertificatePassword;
	private LabelControl laCaFile;
	private TextEdit edCaFile;
	private CheckEdit ceAllowInvalid;
	private LabelControl laSubject;
	private TextEdit edSubject;
	private SimpleButton bReadSubject;
	private CheckEdit ceUseSsh;
	private SSHTunnelOptionsControl SSHControl;
	private SimpleButton bTestSsh;
	private LabelControl laConnectTimeout;
	private SpinEdit edConnectTimeout;
	private LabelControl laSocketTimeout;
	private SpinEdit edSocketTimeout;
	private CheckEdit ceFavorite;
	private CheckEdit ceAutoConnect;
	private LabelControl laColor;
	private ColorEdit edColor;
	private LabelControl laTags;
	private TextEdit edTags;
	private SimpleButton bTestConnection;
}
