/*
 * A DevExpress settings panel for a server connection. It holds a URL combo, a port spinner, a
 * "Use Credentials" check, a database-type combo, and three text boxes labelled User, Password and
 * Default Database. The get/set methods read and write the editors directly. Edits in the URL
 * combo and the boxes labelled User and Password all go to one value-changed callback, which
 * receives the edited control as sender. Subscribers are added and removed with lock-free
 * compare-exchange loops. The constructor builds the controls before any accessor can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;

internal sealed class ConnectionSettingsPanel : PlaceholderPanel
{
    /// <summary>
    /// Combined subscriber delegate; it is null while nobody is subscribed.
    /// </summary>
    private ObjectHandler2 valueChanged;

    private IContainer components;

    private LabelControl urlLabel;

    private LabelControl portLabel;

    public LabelControl HostLabel;

    public LabelControl UserLabel;

    public ComboBoxEdit TitleBox;

    public TextEdit HostBox;

    public TextEdit UserBox;

    public CheckEdit RememberCheck;

    public LabelControl PasswordLabel;

    public TextEdit PasswordBox;

    public ComboBoxEdit ModeBox;

    public LabelControl ModeLabel;

    public SpinEdit PortSpin;

    public ConnectionSettingsPanel()
    {
        this.InitializeComponent();
    }

    private void RaiseValueChanged(object sender)
    {
        // Copy to a local so that a concurrent removal nulling the field between the check and the
        // call can't lead to invoking null.
        ObjectHandler2 handler = this.valueChanged;
        if (handler != null)
        {
            handler(sender);
        }
    }

    /// <summary>
    /// Shared by TitleBox, HostBox and UserBox; the EventArgs are dropped and only the editor is
    /// passed on.
    /// </summary>
    private void OnEditValueChanged(object sender, EventArgs e)
    {
        this.RaiseValueChanged(sender);
    }

    public string GetTitle()
    {
        return this.TitleBox.Text;
    }

    public void SetTitle(string value)
    {
        this.TitleBox.Text = value;
    }

    /// <summary>
    /// Builds a new list each call; an item that isn't a string would make the cast throw.
    /// </summary>
    public IEnumerable<string> GetTitleItems()
    {
        List<string> result = new List<string>();
        foreach (object item in this.TitleBox.Properties.Items)
        {
            result.Add((string)item);
        }

        return result;
    }

    /// <summary>
    /// Replaces the whole drop-down list; a null sequence throws when enumerated.
    /// </summary>
    public void SetTitleItems(IEnumerable<string> items)
    {
        this.TitleBox.Properties.Items.Clear();
        foreach (string item in items)
        {
            this.TitleBox.Properties.Items.Add(item);
        }
    }

    /// <summary>
    /// The decimal value is truncated to int; IsFloatValue is false, so it holds whole numbers.
    /// </summary>
    public int GetPort()
    {
        return (int)this.PortSpin.Value;
    }

    public void SetPort(int value)
    {
        this.PortSpin.Value = value;
    }

    public string GetHost()
    {
        return this.HostBox.Text;
    }

    public void SetHost(string value)
    {
        this.HostBox.Text = value;
    }

    public string GetUser()
    {
        return this.UserBox.Text;
    }

    public void SetUser(string value)
    {
        this.UserBox.Text = value;
    }

    public int GetTitleBoxLeft()
    {
        return this.TitleBox.Left;
    }

    /// <summary>
    /// Moves the left edge of TitleBox and PortSpin while keeping their right edges fixed. For
    /// example, with Left 63 and new value 100, num is -37, so TitleBox shrinks from 306 to 269 and
    /// PortSpin from 101 to 64.
    /// </summary>
    public void SetTitleBoxLeft(int value)
    {
        int num = this.TitleBox.Left - value;
        this.TitleBox.Left = value;
        this.TitleBox.Width += num;
        this.PortSpin.Left = value;
        this.PortSpin.Width += num;
    }

    /// <summary>
    /// Combine with the current list and swap it in only if the field is unchanged; otherwise retry
    /// with the value another thread stored.
    /// </summary>
    public void AddValueChanged(ObjectHandler2 handler)
    {
        ObjectHandler2 current = this.valueChanged;
        ObjectHandler2 previous;
        do
        {
            previous = current;
            ObjectHandler2 value = (ObjectHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref this.valueChanged, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Same retry loop; removing a handler that isn't subscribed leaves the list as it was, and
    /// removing the last one stores null.
    /// </summary>
    public void RemoveValueChanged(ObjectHandler2 handler)
    {
        ObjectHandler2 current = this.valueChanged;
        ObjectHandler2 previous;
        do
        {
            previous = current;
            ObjectHandler2 value = (ObjectHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref this.valueChanged, value, previous);
        }
        while (current != previous);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// BeginInit and SuspendLayout batch the property changes below and must stay paired with the
    /// EndInit, ResumeLayout and PerformLayout calls at the end. Defaults are URL "localhost", port
    /// 27017 and type "MongoDB"; the type combo only allows picking from its four items.
    /// </summary>
    private void InitializeComponent()
    {
        this.urlLabel = new DevExpress.XtraEditors.LabelControl();
        this.TitleBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.portLabel = new DevExpress.XtraEditors.LabelControl();
        this.HostLabel = new DevExpress.XtraEditors.LabelControl();
        this.HostBox = new DevExpress.XtraEditors.TextEdit();
        this.UserLabel = new DevExpress.XtraEditors.LabelControl();
        this.UserBox = new DevExpress.XtraEditors.TextEdit();
        this.RememberCheck = new DevExpress.XtraEditors.CheckEdit();
        this.PasswordLabel = new DevExpress.XtraEditors.LabelControl();
        this.PasswordBox = new DevExpress.XtraEditors.TextEdit();
        this.ModeBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.ModeLabel = new DevExpress.XtraEditors.LabelControl();
        this.PortSpin = new DevExpress.XtraEditors.SpinEdit();
        ((ISupportInitialize)this.TitleBox.Properties).BeginInit();
        ((ISupportInitialize)this.HostBox.Properties).BeginInit();
        ((ISupportInitialize)this.UserBox.Properties).BeginInit();
        ((ISupportInitialize)this.RememberCheck.Properties).BeginInit();
        ((ISupportInitialize)this.PasswordBox.Properties).BeginInit();
        ((ISupportInitialize)this.ModeBox.Properties).BeginInit();
        ((ISupportInitialize)this.PortSpin.Properties).BeginInit();
        SuspendLayout();
        this.urlLabel.Appearance.Font = new Font("Segoe UI", 10f);
        this.urlLabel.Location = new Point(0, 3);
        this.urlLabel.Margin = new Padding(4);
        this.urlLabel.Name = "labelControl1";
        this.urlLabel.Size = new Size(25, 16);
        this.urlLabel.TabIndex = 0;
        this.urlLabel.Text = "URL";
        this.TitleBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.TitleBox.EditValue = "localhost";
        this.TitleBox.Location = new Point(63, 0);
        this.TitleBox.Margin = new Padding(4);
        this.TitleBox.Name = "comboUrl";
        this.TitleBox.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.TitleBox.Properties.Appearance.Options.UseFont = true;
        this.TitleBox.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10f);
        this.TitleBox.Properties.AppearanceDropDown.Options.UseFont = true;
        this.TitleBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.TitleBox.Size = new Size(306, 25);
        this.TitleBox.TabIndex = 1;
        this.TitleBox.EditValueChanged += OnEditValueChanged;
        this.portLabel.Appearance.Font = new Font("Segoe UI", 10f);
        this.portLabel.Location = new Point(0, 34);
        this.portLabel.Margin = new Padding(4);
        this.portLabel.Name = "labelControl2";
        this.portLabel.Size = new Size(23, 16);
        this.portLabel.TabIndex = 2;
        this.portLabel.Text = "Port";
        this.HostLabel.Appearance.Font = new Font("Segoe UI", 10f);
        this.HostLabel.Location = new Point(30, 126);
        this.HostLabel.Margin = new Padding(4);
        this.HostLabel.Name = "labelControl3";
        this.HostLabel.Size = new Size(26, 16);
        this.HostLabel.TabIndex = 7;
        this.HostLabel.Text = "User";
        this.HostBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.HostBox.Location = new Point(157, 123);
        this.HostBox.Margin = new Padding(4);
        this.HostBox.Name = "txtUser";
        this.HostBox.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.HostBox.Properties.Appearance.Options.UseFont = true;
        this.HostBox.Size = new Size(212, 25);
        this.HostBox.TabIndex = 8;
        this.HostBox.EditValueChanged += OnEditValueChanged;
        this.UserLabel.Appearance.Font = new Font("Segoe UI", 10f);
        this.UserLabel.Location = new Point(30, 157);
        this.UserLabel.Margin = new Padding(4);
        this.UserLabel.Name = "labelControl4";
        this.UserLabel.Size = new Size(55, 16);
        this.UserLabel.TabIndex = 9;
        this.UserLabel.Text = "Password";
        this.UserBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.UserBox.Location = new Point(157, 154);
        this.UserBox.Margin = new Padding(4);
        this.UserBox.Name = "txtPassword";
        this.UserBox.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.UserBox.Properties.Appearance.Options.UseFont = true;
        this.UserBox.Properties.PasswordChar = '*';
        this.UserBox.Size = new Size(212, 25);
        this.UserBox.TabIndex = 10;
        this.UserBox.EditValueChanged += OnEditValueChanged;
        this.RememberCheck.Location = new Point(-2, 64);
        this.RememberCheck.Name = "chkCredentials";
        this.RememberCheck.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.RememberCheck.Properties.Appearance.Options.UseFont = true;
        this.RememberCheck.Properties.Caption = "Use Credentials";
        this.RememberCheck.Size = new Size(236, 21);
        this.RememberCheck.TabIndex = 4;
        this.PasswordLabel.Appearance.Font = new Font("Segoe UI", 10f);
        this.PasswordLabel.Location = new Point(30, 188);
        this.PasswordLabel.Margin = new Padding(4);
        this.PasswordLabel.Name = "labelControl5";
        this.PasswordLabel.Size = new Size(100, 16);
        this.PasswordLabel.TabIndex = 11;
        this.PasswordLabel.Text = "Default Database";
        this.PasswordBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.PasswordBox.Location = new Point(157, 185);
        this.PasswordBox.Margin = new Padding(4);
        this.PasswordBox.Name = "txtDefaultDatabase";
        this.PasswordBox.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.PasswordBox.Properties.Appearance.Options.UseFont = true;
        this.PasswordBox.Size = new Size(212, 25);
        this.PasswordBox.TabIndex = 12;
        this.ModeBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.ModeBox.EditValue = "MongoDB";
        this.ModeBox.Location = new Point(157, 92);
        this.ModeBox.Margin = new Padding(4);
        this.ModeBox.Name = "cbDriver";
        this.ModeBox.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.ModeBox.Properties.Appearance.Options.UseFont = true;
        this.ModeBox.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10f);
        this.ModeBox.Properties.AppearanceDropDown.Options.UseFont = true;
        this.ModeBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.ModeBox.Properties.Items.AddRange(new object[4] { "MongoDB", "Redis", "MySql", "MsSql" });
        this.ModeBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.ModeBox.Size = new Size(212, 25);
        this.ModeBox.TabIndex = 6;
        this.ModeLabel.Appearance.Font = new Font("Segoe UI", 10f);
        this.ModeLabel.Location = new Point(30, 95);
        this.ModeLabel.Margin = new Padding(4);
        this.ModeLabel.Name = "labelControl6";
        this.ModeLabel.Size = new Size(81, 16);
        this.ModeLabel.TabIndex = 5;
        this.ModeLabel.Text = "Database Type";
        this.PortSpin.EditValue = new decimal(new int[4] { 27017, 0, 0, 0 });
        this.PortSpin.Location = new Point(63, 30);
        this.PortSpin.Margin = new Padding(4);
        this.PortSpin.Name = "numPort";
        this.PortSpin.Properties.Appearance.Font = new Font("Segoe UI", 10f);
        this.PortSpin.Properties.Appearance.Options.UseFont = true;
        this.PortSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton() });
        this.PortSpin.Properties.IsFloatValue = false;
        this.PortSpin.Properties.Mask.EditMask = "N00";
        this.PortSpin.Properties.MaxValue = new decimal(new int[4] { 70000, 0, 0, 0 });
        this.PortSpin.Properties.MinValue = new decimal(new int[4] { 1, 0, 0, 0 });
        this.PortSpin.Size = new Size(101, 25);
        this.PortSpin.TabIndex = 3;
        Controls.Add(this.PortSpin);
        Controls.Add(this.ModeBox);
        Controls.Add(this.ModeLabel);
        Controls.Add(this.PasswordLabel);
        Controls.Add(this.PasswordBox);
        Controls.Add(this.RememberCheck);
        Controls.Add(this.UserLabel);
        Controls.Add(this.UserBox);
        Controls.Add(this.HostLabel);
        Controls.Add(this.HostBox);
        Controls.Add(this.portLabel);
        Controls.Add(this.TitleBox);
        Controls.Add(this.urlLabel);
        Font = new Font("Segoe UI", 10f);
        Margin = new Padding(4);
        Name = "AddServerForm";
        Size = new Size(369, 209);
        ((ISupportInitialize)this.TitleBox.Properties).EndInit();
        ((ISupportInitialize)this.HostBox.Properties).EndInit();
        ((ISupportInitialize)this.UserBox.Properties).EndInit();
        ((ISupportInitialize)this.RememberCheck.Properties).EndInit();
        ((ISupportInitialize)this.PasswordBox.Properties).EndInit();
        ((ISupportInitialize)this.ModeBox.Properties).EndInit();
        ((ISupportInitialize)this.PortSpin.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
