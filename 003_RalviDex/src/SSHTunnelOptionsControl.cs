/*
 * Edits SSH tunnel settings (host, port, user, and either a password or a private key file with
 * passphrase) and exposes them as properties over its editors. The use-private-key check box
 * enables one authentication group and disables the other. Edits to host, user or password raise
 * ValueChanged. The port, key and passphrase editors are not wired to it. Password and passphrase
 * are shown as asterisks by a display-text handler rather than by a mask character.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

#pragma warning disable 109

internal class SSHTunnelOptionsControl : UserControl
{
	private System.ComponentModel.IContainer components;

	public SpinEdit PortControl;

	public ComboBoxEdit HostControl;

	public TextEdit UserControl;

	public TextEdit PasswordControl;

	public LabelControl UserLabel;

	public LabelControl PasswordLabel;

	public LabelControl HostLabel;

	public LabelControl PortLabel;

	private SimpleButton bOpenSshPrivateKey;

	public TextEdit PrivateKey;

	private OpenFileDialog openFileDialog;

	public LabelControl PrivateKeyLabel;

	public CheckEdit UsePrivateKey;

	public LabelControl PassphraseLabel;

	public TextEdit Passphrase;

	public event ValueChangedHandler4 ValueChanged;

	public SSHTunnelOptionsControl()
	{
		InitializeComponent();
		// Clearing the mask character leaves the asterisks to the display-text handler.
		// InitializeComponent must run first, because it creates these editors and the check box
		// that UpdateAuthenticationControls reads.
		PasswordControl.Properties.PasswordChar = '\0';
		Passphrase.Properties.PasswordChar = '\0';
		UpdateAuthenticationControls();
	}

	public void SetPasswordMask(bool showPlain)
	{
		char pc = showPlain ? '\0' : '*';
		PasswordControl.Properties.PasswordChar = pc;
		Passphrase.Properties.PasswordChar = pc;
	}

	private void OnValueChanged(object sender)
	{
		ValueChangedHandler4 handler = ValueChanged;
		if (handler != null)
		{
			handler(sender);
		}
	}

	private void PasswordControl_EditValueChanged(object sender, EventArgs e)
	{
		OnValueChanged(sender);
	}

	public string Host
	{
		get
		{
			return HostControl.Text;
		}
		set
		{
			HostControl.Text = value;
		}
	}

	public IEnumerable<string> HostItems
	{
		get
		{
			List<string> list = new List<string>();
			foreach (object obj in HostControl.Properties.Items)
			{
				// Each item is cast to string and copied into a new list, so changing the returned
				// list leaves the combo items untouched.
				list.Add((string)obj);
			}
			return list;
		}
		set
		{
			HostControl.Properties.Items.Clear();
			foreach (string item in value)
			{
				HostControl.Properties.Items.Add(item);
			}
		}
	}

	public int Port
	{
		get
		{
			// Value is a decimal held to 1..65535 by MinValue and MaxValue, with a default of 22,
			// so the cast fits in an int.
			return (int)PortControl.Value;
		}
		set
		{
			PortControl.Value = value;
		}
	}

	public string User
	{
		get
		{
			return UserControl.Text;
		}
		set
		{
			UserControl.Text = value;
		}
	}

	public string Password
	{
		get
		{
			return PasswordControl.Text;
		}
		set
		{
			PasswordControl.Text = value;
		}
	}

	private void UsePrivateKey_EditValueChanged(object sender, EventArgs e)
	{
		UpdateAuthenticationControls();
	}

	private void Passphrase_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
	{
		// A non-string value shows as empty. For example, "abc" shows as three asterisks.
		int length = e.Value is string ? ((string)e.Value).Length : 0;
		e.DisplayText = new string('*', length);
	}

	private void UpdateAuthenticationControls()
	{
		PasswordLabel.Enabled = !UsePrivateKey.Checked;
		PasswordControl.Enabled = !UsePrivateKey.Checked;
		PrivateKeyLabel.Enabled = UsePrivateKey.Checked;
		PrivateKey.Enabled = UsePrivateKey.Checked;
		PassphraseLabel.Enabled = UsePrivateKey.Checked;
		Passphrase.Enabled = UsePrivateKey.Checked;
		bOpenSshPrivateKey.Enabled = UsePrivateKey.Checked;
	}

	private void bOpenSshPrivateKey_Click(object sender, EventArgs e)
	{
		// A non-empty path preselects that file. Otherwise the dialog keeps its last file name,
		// which starts as private.pem. Cancelling the dialog leaves the path unchanged.
		if (PrivateKey.Text != string.Empty)
		{
			openFileDialog.FileName = PrivateKey.Text;
		}
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			PrivateKey.Text = openFileDialog.FileName;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.HostLabel = new LabelControl();
		this.HostControl = new ComboBoxEdit();
		this.PortLabel = new LabelControl();
		this.UserLabel = new LabelControl();
		this.UserControl = new TextEdit();
		this.PasswordLabel = new LabelControl();
		this.PasswordControl = new TextEdit();
		this.PortControl = new SpinEdit();
		this.bOpenSshPrivateKey = new SimpleButton();
		this.PrivateKey = new TextEdit();
		this.PrivateKeyLabel = new LabelControl();
		this.UsePrivateKey = new CheckEdit();
		this.openFileDialog = new OpenFileDialog();
		this.PassphraseLabel = new LabelControl();
		this.Passphrase = new TextEdit();
		this.HostControl.Properties.BeginInit();
		this.UserControl.Properties.BeginInit();
		this.PasswordControl.Properties.BeginInit();
		this.PortControl.Properties.BeginInit();
		this.PrivateKey.Properties.BeginInit();
		this.UsePrivateKey.Properties.BeginInit();
		this.Passphrase.Properties.BeginInit();
		this.SuspendLayout();
		this.HostLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.HostLabel.Location = new System.Drawing.Point(0, 3);
		this.HostLabel.Margin = new System.Windows.Forms.Padding(4);
		this.HostLabel.Name = "HostLabel";
		this.HostLabel.Size = new System.Drawing.Size(53, 16);
		this.HostLabel.TabIndex = 0;
		this.HostLabel.Text = "SSH Host";
		this.HostControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.HostControl.EditValue = "";
		this.HostControl.Location = new System.Drawing.Point(85, 0);
		this.HostControl.Margin = new System.Windows.Forms.Padding(4);
		this.HostControl.Name = "HostControl";
		this.HostControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.HostControl.Properties.Appearance.Options.UseFont = true;
		this.HostControl.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
		this.HostControl.Properties.AppearanceDropDown.Options.UseFont = true;
		this.HostControl.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(ButtonPredefines.Combo)
		});
		this.HostControl.Size = new System.Drawing.Size(284, 25);
		this.HostControl.TabIndex = 1;
		this.HostControl.EditValueChanged += new EventHandler(PasswordControl_EditValueChanged);
		this.PortLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PortLabel.Location = new System.Drawing.Point(0, 34);
		this.PortLabel.Margin = new System.Windows.Forms.Padding(4);
		this.PortLabel.Name = "PortLabel";
		this.PortLabel.Size = new System.Drawing.Size(51, 16);
		this.PortLabel.TabIndex = 2;
		this.PortLabel.Text = "SSH Port";
		this.UserLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.UserLabel.Location = new System.Drawing.Point(0, 65);
		this.UserLabel.Margin = new System.Windows.Forms.Padding(4);
		this.UserLabel.Name = "UserLabel";
		this.UserLabel.Size = new System.Drawing.Size(26, 16);
		this.UserLabel.TabIndex = 5;
		this.UserLabel.Text = "User";
		this.UserControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.UserControl.Location = new System.Drawing.Point(85, 62);
		this.UserControl.Margin = new System.Windows.Forms.Padding(4);
		this.UserControl.Name = "UserControl";
		this.UserControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.UserControl.Properties.Appearance.Options.UseFont = true;
		this.UserControl.Size = new System.Drawing.Size(203, 25);
		this.UserControl.TabIndex = 6;
		this.UserControl.EditValueChanged += new EventHandler(PasswordControl_EditValueChanged);
		this.PasswordLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PasswordLabel.Location = new System.Drawing.Point(0, 96);
		this.PasswordLabel.Margin = new System.Windows.Forms.Padding(4);
		this.PasswordLabel.Name = "PasswordLabel";
		this.PasswordLabel.Size = new System.Drawing.Size(55, 16);
		this.PasswordLabel.TabIndex = 7;
		this.PasswordLabel.Text = "Password";
		this.PasswordControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.PasswordControl.Location = new System.Drawing.Point(85, 93);
		this.PasswordControl.Margin = new System.Windows.Forms.Padding(4);
		this.PasswordControl.Name = "PasswordControl";
		this.PasswordControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PasswordControl.Properties.Appearance.Options.UseFont = true;
		this.PasswordControl.Size = new System.Drawing.Size(203, 25);
		this.PasswordControl.TabIndex = 8;
		this.PasswordControl.EditValueChanged += new EventHandler(PasswordControl_EditValueChanged);
		this.PasswordControl.CustomDisplayText += new CustomDisplayTextEventHandler(Passphrase_CustomDisplayText);
		this.PortControl.EditValue = new decimal(new int[] {
			22,
			0,
			0,
			0
		});
		this.PortControl.Location = new System.Drawing.Point(85, 31);
		this.PortControl.Margin = new System.Windows.Forms.Padding(4);
		this.PortControl.Name = "PortControl";
		this.PortControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PortControl.Properties.Appearance.Options.UseFont = true;
		this.PortControl.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton()
		});
		this.PortControl.Properties.IsFloatValue = false;
		this.PortControl.Properties.Mask.EditMask = "D";
		this.PortControl.Properties.MaxValue = new decimal(new int[] {
			65535,
			0,
			0,
			0
		});
		this.PortControl.Properties.MinValue = 1m;
		this.PortControl.Size = new System.Drawing.Size(68, 25);
		this.PortControl.TabIndex = 3;
		this.bOpenSshPrivateKey.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.bOpenSshPrivateKey.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.bOpenSshPrivateKey.Appearance.Options.UseFont = true;
		this.bOpenSshPrivateKey.CausesValidation = false;
		this.bOpenSshPrivateKey.Image = ImageResources2.GetOpenFileIcon();
		this.bOpenSshPrivateKey.ImageLocation = ImageLocation.MiddleCenter;
		this.bOpenSshPrivateKey.Location = new System.Drawing.Point(347, 152);
		this.bOpenSshPrivateKey.Name = "bOpenSshPrivateKey";
		this.bOpenSshPrivateKey.Size = new System.Drawing.Size(22, 23);
		this.bOpenSshPrivateKey.TabIndex = 13;
		this.bOpenSshPrivateKey.Click += new EventHandler(bOpenSshPrivateKey_Click);
		this.PrivateKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.PrivateKey.Location = new System.Drawing.Point(85, 152);
		this.PrivateKey.Name = "PrivateKey";
		this.PrivateKey.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PrivateKey.Properties.Appearance.Options.UseFont = true;
		this.PrivateKey.Size = new System.Drawing.Size(262, 25);
		this.PrivateKey.TabIndex = 12;
		this.PrivateKeyLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PrivateKeyLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.PrivateKeyLabel.Location = new System.Drawing.Point(0, 154);
		this.PrivateKeyLabel.Name = "PrivateKeyLabel";
		this.PrivateKeyLabel.Size = new System.Drawing.Size(81, 20);
		this.PrivateKeyLabel.TabIndex = 11;
		this.PrivateKeyLabel.Text = "Private key";
		this.UsePrivateKey.Location = new System.Drawing.Point(-2, 125);
		this.UsePrivateKey.Name = "UsePrivateKey";
		this.UsePrivateKey.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.UsePrivateKey.Properties.Appearance.Options.UseFont = true;
		this.UsePrivateKey.Properties.Caption = "Use private key for authentication";
		this.UsePrivateKey.Size = new System.Drawing.Size(371, 21);
		this.UsePrivateKey.TabIndex = 10;
		this.UsePrivateKey.EditValueChanged += new EventHandler(UsePrivateKey_EditValueChanged);
		this.openFileDialog.FileName = "private.pem";
		this.openFileDialog.Filter = "All files|*.*";
		this.PassphraseLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.PassphraseLabel.Location = new System.Drawing.Point(0, 185);
		this.PassphraseLabel.Margin = new System.Windows.Forms.Padding(4);
		this.PassphraseLabel.Name = "PassphraseLabel";
		this.PassphraseLabel.Size = new System.Drawing.Size(65, 16);
		this.PassphraseLabel.TabIndex = 14;
		this.PassphraseLabel.Text = "Passphrase";
		this.Passphrase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.Passphrase.Location = new System.Drawing.Point(85, 182);
		this.Passphrase.Margin = new System.Windows.Forms.Padding(4);
		this.Passphrase.Name = "Passphrase";
		this.Passphrase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.Passphrase.Properties.Appearance.Options.UseFont = true;
		this.Passphrase.Size = new System.Drawing.Size(203, 25);
		this.Passphrase.TabIndex = 15;
		this.Passphrase.CustomDisplayText += new CustomDisplayTextEventHandler(Passphrase_CustomDisplayText);
		this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.PassphraseLabel);
		base.Controls.Add(this.Passphrase);
		base.Controls.Add(this.bOpenSshPrivateKey);
		base.Controls.Add(this.PrivateKey);
		base.Controls.Add(this.PrivateKeyLabel);
		base.Controls.Add(this.UsePrivateKey);
		base.Controls.Add(this.PortControl);
		base.Controls.Add(this.PasswordLabel);
		base.Controls.Add(this.PasswordControl);
		base.Controls.Add(this.UserLabel);
		base.Controls.Add(this.UserControl);
		base.Controls.Add(this.PortLabel);
		base.Controls.Add(this.HostControl);
		base.Controls.Add(this.HostLabel);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
		base.Margin = new System.Windows.Forms.Padding(4);
		base.Name = "SSHTunnelOptionsControl";
		base.Size = new System.Drawing.Size(369, 205);
		this.HostControl.Properties.EndInit();
		this.UserControl.Properties.EndInit();
		this.PasswordControl.Properties.EndInit();
		this.PortControl.Properties.EndInit();
		this.PrivateKey.Properties.EndInit();
		this.UsePrivateKey.Properties.EndInit();
		this.Passphrase.Properties.EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
