/*
 * Holds a DevExpress settings panel for connection fields, a small version value type with feature
 * checks, and helpers that plug into menu, naming, literal-conversion and pattern-matching bases.
 * LoadSettings wraps each editor in an adapter from a DialogContext; the adapter is kept in a
 * field and handed out through a getter. The database drop-down is filled each time it opens by
 * calling the OutStringsHandler delegates that callers attach with AddListener. ServerVersion2
 * parses "major.minor.build[-tag]" text, compares versions through one packed integer, and answers
 * fixed threshold questions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BsonValue = MongoDB.Bson.BsonValue;
using Literal = Microsoft.SqlServer.TransactSql.ScriptDom.Literal;
using LiteralType = Microsoft.SqlServer.TransactSql.ScriptDom.LiteralType;

/// <summary>
/// Every getter returns null until LoadSettings has run, because the adapter fields are only
/// assigned there.
/// </summary>
internal sealed class DatabaseSettingsPanel : PlaceholderPanel, IPageStore2
{
    private IFieldList serverTypeValue;

    private SpinBinding portValue;

    private TextBinding hostValue;

    private TextBinding passwordValue;

    private SpinBinding timeoutValue;

    private IFieldList databaseValue;

    /// <summary>
    /// Multicast delegate asked for database names when the drop-down opens; null while nobody
    /// listens, and changed only through AddListener and RemoveListener.
    /// </summary>
    private OutStringsHandler databaseNamesRequested;

    private IContainer components;

    public LabelControl titleLabel;

    private OpenFileDialog openFileDialog;

    protected SpinEdit portEdit;

    protected ComboBoxEdit serverTypeBox;

    protected TextEdit hostEdit;

    protected TextEdit passwordEdit;

    protected LabelControl hostLabel;

    protected LabelControl passwordLabel;

    protected LabelControl portLabel;

    protected ComboBoxEdit databaseBox;

    protected LabelControl databaseLabel;

    protected SpinEdit timeoutEdit;

    protected LabelControl timeoutLabel;

    public DatabaseSettingsPanel()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// The host and password adapters receive their labels; server type, port, database and timeout
    /// receive null instead. Call this once before reading any getter.
    /// </summary>
    public void LoadSettings(DialogContext context)
    {
        this.SetPrimary(context.CreateComboAdapter(this.serverTypeBox, (LabelControl)null));
        this.SetCache(context.CreateSpinAdapter(this.portEdit, (LabelControl)null));
        this.SetName(context.CreateTextAdapter(this.hostEdit, this.hostLabel));
        this.SetLabel(context.CreateTextAdapter(this.passwordEdit, this.passwordLabel));
        this.SetOwner(context.CreateComboAdapter(this.databaseBox, (LabelControl)null));
        this.SetTimeoutSeconds(context.CreateSpinAdapter(this.timeoutEdit, (LabelControl)null));
    }

    /// <summary>
    /// Refills the database list on every open. BeginUpdate batches the item changes, and the wait
    /// cursor plus Application.DoEvents lets the cursor repaint before a possibly slow listener
    /// call.
    /// </summary>
    private void DatabaseBoxQueryPopup(object sender, System.ComponentModel.CancelEventArgs e)
    {
        this.databaseBox.Properties.Items.BeginUpdate();
        this.Cursor = Cursors.WaitCursor;

        Application.DoEvents();

        try
        {
            // The list is cleared first, so old names never survive, even when no listener is
            // attached.
            this.databaseBox.Properties.Items.Clear();

            try
            {
                // Returning here still runs the finally block, so the cursor and EndUpdate are
                // restored and the popup opens with an empty list.
                if (this.databaseNamesRequested == null)
                    return;

                // With several listeners attached, a multicast call leaves the out value set by
                // the last delegate invoked.
                this.databaseNamesRequested(out IEnumerable<string> names);

                foreach (string name in names)
                {
                    this.databaseBox.Properties.Items.Add((object)name);
                }
            }
            catch (Exception ex)
            {
                // Any exception from a listener or while adding names is shown as a looked-up
                // prefix followed by the exception message; setting Cancel keeps the popup from
                // opening.
                MessageDialog messageForm = new MessageDialog(Form.ActiveForm);
                messageForm.ShowError(StringLookup.GetString(-1399707539) + ex.Message);
                e.Cancel = true;
            }
        }
        finally
        {
            // Runs on every path, so each BeginUpdate is paired with EndUpdate and the cursor
            // always returns to default.
            this.Cursor = Cursors.Default;
            this.databaseBox.Properties.Items.EndUpdate();
        }
    }

    /// <summary>
    /// Shows one asterisk per character, so "abc" displays as "***". A null or non-string value
    /// displays as an empty string. Only the displayed text changes, not the stored value.
    /// </summary>
    private void PasswordEditCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
    {
        int num = e.Value is string ? ((string)e.Value).Length : 0;
        e.DisplayText = new string('*', num);
    }

    public IFieldList GetPrimary()
    {
        return this.serverTypeValue;
    }

    private void SetPrimary(IFieldList value)
    {
        this.serverTypeValue = value;
    }

    public SpinBinding GetCache()
    {
        return this.portValue;
    }

    private void SetCache(SpinBinding value)
    {
        this.portValue = value;
    }

    public TextBinding GetName()
    {
        return this.hostValue;
    }

    private void SetName(TextBinding value)
    {
        this.hostValue = value;
    }

    public TextBinding GetLabel()
    {
        return this.passwordValue;
    }

    private void SetLabel(TextBinding value)
    {
        this.passwordValue = value;
    }

    public SpinBinding GetTimeoutSeconds()
    {
        return this.timeoutValue;
    }

    public void SetTimeoutSeconds(SpinBinding value)
    {
        this.timeoutValue = value;
    }

    public IFieldList GetOwner()
    {
        return this.databaseValue;
    }

    private void SetOwner(IFieldList value)
    {
        this.databaseValue = value;
    }

    /// <summary>
    /// Adds a handler without a lock. The loop builds the combined delegate from the value it read
    /// and stores it only if the field still holds that value. If another thread changed it
    /// meanwhile, CompareExchange returns the newer value and the loop retries with it.
    /// </summary>
    public void AddListener(OutStringsHandler handler)
    {
        OutStringsHandler current = this.databaseNamesRequested;
        OutStringsHandler previous;
        do
        {
            previous = current;
            OutStringsHandler combined = (OutStringsHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref this.databaseNamesRequested, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Uses the same retry loop as AddListener. Delegate.Remove drops the last matching entry,
    /// leaves the list unchanged for a handler that was never added, and yields null once the final
    /// handler is gone.
    /// </summary>
    public void RemoveListener(OutStringsHandler handler)
    {
        OutStringsHandler current = this.databaseNamesRequested;
        OutStringsHandler previous;
        do
        {
            previous = current;
            OutStringsHandler remaining = (OutStringsHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref this.databaseNamesRequested, remaining, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// The components container exists only when designer components were registered, so it is
    /// checked for null before disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places the editors. BeginInit/EndInit and SuspendLayout bracket the setup so the
    /// property changes apply together. The port spin defaults to 3306, is limited to 1–65000 and
    /// uses an integer mask. The timeout spin defaults to 30 and sets only a maximum of 65000.
    /// </summary>
    private void InitializeComponent()
    {
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.serverTypeBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.portLabel = new DevExpress.XtraEditors.LabelControl();
        this.hostLabel = new DevExpress.XtraEditors.LabelControl();
        this.hostEdit = new DevExpress.XtraEditors.TextEdit();
        this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
        this.passwordEdit = new DevExpress.XtraEditors.TextEdit();
        this.portEdit = new DevExpress.XtraEditors.SpinEdit();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.databaseBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.databaseLabel = new DevExpress.XtraEditors.LabelControl();
        this.timeoutEdit = new DevExpress.XtraEditors.SpinEdit();
        this.timeoutLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.serverTypeBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.hostEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.portEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.databaseBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeoutEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.titleLabel.Location = new System.Drawing.Point(0, 3);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.titleLabel.Name = "RequiredDescription";
        this.titleLabel.Size = new System.Drawing.Size(25, 16);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "Local";
        // 
        // serverTypeBox
        // 
        this.serverTypeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.serverTypeBox.EditValue = "";
        this.serverTypeBox.Location = new System.Drawing.Point(85, 0);
        this.serverTypeBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.serverTypeBox.Name = "DataPath";
        this.serverTypeBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.serverTypeBox.Properties.Appearance.Options.UseFont = true;
        this.serverTypeBox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.serverTypeBox.Properties.AppearanceDropDown.Options.UseFont = true;
        this.serverTypeBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.serverTypeBox.Size = new System.Drawing.Size(284, 25);
        this.serverTypeBox.TabIndex = 1;
        // 
        // portLabel
        // 
        this.portLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.portLabel.Location = new System.Drawing.Point(0, 37);
        this.portLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.portLabel.Name = "logpath";
        this.portLabel.Size = new System.Drawing.Size(23, 16);
        this.portLabel.TabIndex = 2;
        this.portLabel.Text = "Port:";
        // 
        // hostLabel
        // 
        this.hostLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.hostLabel.Location = new System.Drawing.Point(0, 70);
        this.hostLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.hostLabel.Name = "labelControl_4";
        this.hostLabel.Size = new System.Drawing.Size(62, 16);
        this.hostLabel.TabIndex = 4;
        this.hostLabel.Text = "Username:";
        // 
        // hostEdit
        // 
        this.hostEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.hostEdit.Location = new System.Drawing.Point(85, 66);
        this.hostEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.hostEdit.Name = "initializationData";
        this.hostEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.hostEdit.Properties.Appearance.Options.UseFont = true;
        this.hostEdit.Size = new System.Drawing.Size(203, 25);
        this.hostEdit.TabIndex = 5;
        // 
        // passwordLabel
        // 
        this.passwordLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.passwordLabel.Location = new System.Drawing.Point(0, 103);
        this.passwordLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.passwordLabel.Name = "labelControl_9";
        this.passwordLabel.Size = new System.Drawing.Size(55, 16);
        this.passwordLabel.TabIndex = 6;
        this.passwordLabel.Text = "Password:";
        // 
        // passwordEdit
        // 
        this.passwordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.passwordEdit.Location = new System.Drawing.Point(85, 99);
        this.passwordEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.passwordEdit.Name = "screenshotPath";
        this.passwordEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.passwordEdit.Properties.Appearance.Options.UseFont = true;
        this.passwordEdit.Size = new System.Drawing.Size(203, 25);
        this.passwordEdit.TabIndex = 7;
        this.passwordEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.PasswordEditCustomDisplayText);
        // 
        // portEdit
        // 
        this.portEdit.EditValue = new decimal(new int[] {
        3306,
  0,
  0,
  0});
        this.portEdit.Location = new System.Drawing.Point(85, 33);
        this.portEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.portEdit.Name = "spinEdit_0";
        this.portEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.portEdit.Properties.Appearance.Options.UseFont = true;
        this.portEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.portEdit.Properties.IsFloatValue = false;
        this.portEdit.Properties.Mask.EditMask = "N00";
        this.portEdit.Properties.MaxValue = new decimal(new int[] {
        65000,
  0,
  0,
  0});
        this.portEdit.Properties.MinValue = new decimal(new int[] {
        1,
  0,
  0,
  0});
        this.portEdit.Size = new System.Drawing.Size(83, 25);
        this.portEdit.TabIndex = 3;
        // 
        // openFileDialog
        // 
        this.openFileDialog.FileName = "openFileDialog";
        this.openFileDialog.Filter = "Zip files (*.zip)|*.zip";
        // 
        // databaseBox
        // 
        this.databaseBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.databaseBox.EditValue = "";
        this.databaseBox.Location = new System.Drawing.Point(85, 165);
        this.databaseBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.databaseBox.Name = "comboBoxEdit_1";
        this.databaseBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.databaseBox.Properties.Appearance.Options.UseFont = true;
        this.databaseBox.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.databaseBox.Properties.AppearanceDropDown.Options.UseFont = true;
        this.databaseBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.databaseBox.Size = new System.Drawing.Size(284, 25);
        this.databaseBox.TabIndex = 11;
        this.databaseBox.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.DatabaseBoxQueryPopup);
        // 
        // databaseLabel
        // 
        this.databaseLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.databaseLabel.Location = new System.Drawing.Point(0, 169);
        this.databaseLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.databaseLabel.Name = "labelControl_8";
        this.databaseLabel.Size = new System.Drawing.Size(53, 16);
        this.databaseLabel.TabIndex = 10;
        this.databaseLabel.Text = "Database:";
        // 
        // timeoutEdit
        // 
        this.timeoutEdit.EditValue = new decimal(new int[] {
        30,
  0,
  0,
  0});
        this.timeoutEdit.Location = new System.Drawing.Point(85, 132);
        this.timeoutEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.timeoutEdit.Name = "spinEdit_1";
        this.timeoutEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.timeoutEdit.Properties.Appearance.Options.UseFont = true;
        this.timeoutEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.timeoutEdit.Properties.IsFloatValue = false;
        this.timeoutEdit.Properties.Mask.EditMask = "N00";
        this.timeoutEdit.Properties.MaxValue = new decimal(new int[] {
        65000,
  0,
  0,
  0});
        this.timeoutEdit.Size = new System.Drawing.Size(83, 25);
        this.timeoutEdit.TabIndex = 9;
        // 
        // timeoutLabel
        // 
        this.timeoutLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.timeoutLabel.Location = new System.Drawing.Point(0, 136);
        this.timeoutLabel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.timeoutLabel.Name = "labelControl_5";
        this.timeoutLabel.Size = new System.Drawing.Size(47, 16);
        this.timeoutLabel.TabIndex = 8;
        this.timeoutLabel.Text = "Sockets:";
        // 
        // DatabaseSettingsPanel
        // 
        this.Controls.Add(this.timeoutEdit);
        this.Controls.Add(this.timeoutLabel);
        this.Controls.Add(this.databaseBox);
        this.Controls.Add(this.databaseLabel);
        this.Controls.Add(this.portEdit);
        this.Controls.Add(this.passwordLabel);
        this.Controls.Add(this.passwordEdit);
        this.Controls.Add(this.hostLabel);
        this.Controls.Add(this.hostEdit);
        this.Controls.Add(this.portLabel);
        this.Controls.Add(this.serverTypeBox);
        this.Controls.Add(this.titleLabel);
        this.Font = new System.Drawing.Font("Tahoma", 10F);
        this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.Name = "WizardPageConnection";
        this.Size = new System.Drawing.Size(369, 190);
        ((System.ComponentModel.ISupportInitialize)(this.serverTypeBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.hostEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.passwordEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.portEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.databaseBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeoutEdit.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}

/// <summary>
/// An immutable version made of major, minor and build plus a text tag; an empty tag means none.
/// </summary>
internal sealed class ServerVersion2
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ServerVersion2"/> class.
    /// </summary>
    public ServerVersion2() : this(0, 0, 0, string.Empty)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ServerVersion2"/> class.
    /// </summary>
    /// <param name="major">The major.</param>
    /// <param name="minor">The minor.</param>
    /// <param name="revision">The build.</param>
    /// <param name="tag">The suffix.</param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public ServerVersion2(int major, int minor, int revision, string tag = "")
    {
        // A null tag is rejected, so Suffix is never null and ToString can compare it with
        // string.Empty.
        if (tag == null)
            throw new ArgumentNullException("tag");

        this._major = major;
        this._minor = minor;
        this._revision = revision;
        this._tag = tag;
    }

    private readonly int _major;
    private readonly int _minor;
    private readonly int _revision;
    private readonly string _tag;

    /// <summary>
    /// Shared instances handed out by the static accessors below; readonly fields make sharing them
    /// harmless.
    /// </summary>
    private static readonly ServerVersion2 _version4_0_0 = new ServerVersion2(4, 0, 0, string.Empty);
    private static readonly ServerVersion2 _version4_2_0 = new ServerVersion2(4, 2, 0, string.Empty);
    private static readonly ServerVersion2 _version6_0_0 = new ServerVersion2(6, 0, 0, string.Empty);
    private static readonly ServerVersion2 _version100_10_6 = new ServerVersion2(100, 10, 6, string.Empty);
    private static readonly ServerVersion2 _version200_3_2 = new ServerVersion2(200, 3, 2, string.Empty);
    private static readonly ServerVersion2 _version200_3_9 = new ServerVersion2(200, 3, 9, string.Empty);
    private static readonly ServerVersion2 _version4_0_0Legacy = new ServerVersion2(4, 0, 0, string.Empty);

    /// <summary>
    /// The pattern must cover the whole string. "4.2.1-rc0" gives 4, 2, 1 and "rc0"; "4.2" or
    /// "v4.2.1" gives null. With no dash, group 6 is empty rather than null, so the tag becomes "".
    /// </summary>
    public static ServerVersion2 Parse(string versionString)
    {
        var match = System.Text.RegularExpressions.Regex.Match(versionString, @"^((\d+)\.(\d+)\.(\d+))(-(.*))?$");
        if (!match.Success || match.Groups.Count < 4)
        {
            return null;
        }

        int major;
        // TryParse fails on digit runs too large for int, so such input also yields null instead
        // of throwing.
        if (!int.TryParse(match.Groups[2].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out major))
        {
            return null;
        }

        int minor;
        if (!int.TryParse(match.Groups[3].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out minor))
        {
            return null;
        }

        int revision;
        if (!int.TryParse(match.Groups[4].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out revision))
        {
            return null;
        }

        return new ServerVersion2(major, minor, revision, match.Groups[6].Value);
    }

    /// <summary>
    /// Returns the lower of this version and another version.
    /// </summary>
    /// <param name="other">The other version.</param>
    public ServerVersion2 Min(ServerVersion2 other)
    {
        // Compares only the packed numbers and ignores tags. On a tie this instance is returned,
        // so 4.0.0-rc1.Min(4.0.0) is the rc1 version.
        if (ToComparableNumber() > other.ToComparableNumber())
            return other;

        return this;
    }

    /// <summary>
    /// Determines whether the major version is at least 3.
    /// </summary>
    public bool IsMajorAtLeast3()
    {
        return Major() >= 3;
    }

    /// <summary>
    /// Determines whether this version is at least 3.2.
    /// </summary>
    public bool IsAtLeast3_2()
    {
        return (Major() > 3) ||
               (Major() == 3 && Minor() >= 2);
    }

    /// <summary>
    /// Determines whether this version is at least 3.2.1.
    /// </summary>
    public bool IsAtLeast3_2_1()
    {
        // For example, 3.2.0 is false, while 3.2.1, 3.3.0 and 4.0.0 are all true.
        return (Major() > 3) ||
               (Major() == 3 && Minor() > 2) ||
               (Major() == 3 && Minor() == 2 && Build() >= 1);
    }

    /// <summary>
    /// Determines whether this version is at least 3.6.5.
    /// </summary>
    public bool IsAtLeast3_6_5()
    {
        // For example, 3.6.4 is false, while 3.6.5, 3.7.0 and 4.0.0 are true.
        return (Major() > 3) ||
               (Major() == 3 && Minor() > 6) ||
               (Major() == 3 && Minor() == 6 && Build() >= 5);
    }

    /// <summary>
    /// Determines whether this version is at least 3.6.
    /// </summary>
    public bool IsAtLeast3_6()
    {
        return (Major() > 3) ||
               (Major() == 3 && Minor() >= 6);
    }

    /// <summary>
    /// Determines whether this version is at least 4.1.
    /// </summary>
    public bool IsAtLeast4_1()
    {
        return (Major() > 4) ||
               (Major() == 4 && Minor() >= 1);
    }

    /// <summary>
    /// Determines whether the major version is at least 6.
    /// </summary>
    public bool IsMajorAtLeast6()
    {
        return Major() >= 6;
    }

    /// <summary>
    /// Determines whether the major version is at least 100.
    /// </summary>
    public bool IsMajorAtLeast100()
    {
        return Major() >= 100;
    }

    /// <summary>
    /// Determines whether this version is at least 100.2.
    /// </summary>
    public bool IsAtLeast100_2()
    {
        return (Major() > 100) ||
               (Major() == 100 && Minor() >= 2);
    }

    /// <summary>
    /// Determines whether this version is 100.2.
    /// </summary>
    public bool IsVersion100_2()
    {
        // Matches major and minor exactly and accepts any build, so 100.2.7 is true and 100.3.0 is
        // false.
        return (Major() == 100 && Minor() == 2);
    }

    /// <summary>
    /// Determines whether this version is at least 100.10.
    /// </summary>
    public bool IsAtLeast100_10()
    {
        return (Major() > 100) ||
               (Major() == 100 && Minor() >= 10);
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String" /> that represents this instance.
    /// </returns>
    public override string ToString()
    {
        // "4.2.1" with tag "rc0" prints "4.2.1-rc0", the same shape Parse accepts.
        string result = $"{Major()}.{Minor()}.{Build()}";
        if (Suffix() != string.Empty)
            result += "-" + Suffix();

        return result;
    }

    public int Major()
    {
        return _major;
    }

    public int Minor()
    {
        return _minor;
    }

    public int Build()
    {
        return _revision;
    }

    public string Suffix()
    {
        return _tag;
    }

    public string ToText()
    {
        return ToString();
    }

    public int ToComparableNumber()
    {
        // Each lower part gets two decimal places: 4.2.1 gives (400 + 2) * 100 + 1 = 40201, and
        // 100.10.6 gives 1001006. Ordering follows version order while minor and build stay within
        // 0–99.
        return (Major() * 100 + Minor()) * 100 + Build();
    }

    /// <summary>
    /// Each accessor returns the same cached object on every call.
    /// </summary>
    public static ServerVersion2 Version4_0_0() => _version4_0_0;

    public static ServerVersion2 Version4_2_0() => _version4_2_0;

    public static ServerVersion2 Version6_0_0() => _version6_0_0;

    public static ServerVersion2 Version100_10_6() => _version100_10_6;

    public static ServerVersion2 Version200_3_2() => _version200_3_2;

    public static ServerVersion2 Version200_3_9() => _version200_3_9;

    public static ServerVersion2 Version4_0_0Legacy() => _version4_0_0Legacy;

    // Feature checks of the shell tool (100.x and 200.x stand for the new shell's 1.x and 2.x).
    /// <summary>The new shell from 1.10.6 takes the quoted connection string.</summary>
    public bool SupportsQuoting() => ToComparableNumber() >= _version100_10_6.ToComparableNumber();

    /// <summary>From 2.3.2 the new shell needs the TLS option written out.</summary>
    public bool RequiresTls() => ToComparableNumber() >= _version200_3_2.ToComparableNumber();

    /// <summary>Only the legacy shell (before the new shell's 100.x numbering) knows the legacy options.</summary>
    public bool SupportsLegacyOptions() => !IsMajorAtLeast100();
}

/// <summary>
/// Passes the fixed text "MongoDB" to the base constructor and adds no state of its own.
/// </summary>
internal sealed class StandardStringSource : NamedItem3
{
    public StandardStringSource()
        : base("MongoDB")
    {
    }
}

/// <summary>
/// A menu entry whose constructor text and Title both come from StringLookup. It offers itself for
/// every node and never expands.
/// </summary>
internal sealed class DefaultToolProvider : MenuNode
{
    public DefaultToolProvider()
        : base(StringLookup.GetString(-1399657946))
    {
    }

    /// <summary>
    /// Returns true whatever node is passed, including null.
    /// </summary>
    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }

    public override Image GetImage()
    { return ImageResources4.LoadBitmap09(); }

    public override bool CanExpand()
    {
        return false;
    }

    public override string Title()
    { return StringLookup.GetString(-1399657923); }
}

internal static class LiteralBsonConverter
{
    /// <summary>
    /// Chooses a BsonDataType from the literal's kind and passes the literal's raw text to
    /// BsonConverter.ParseValue. Real and Money both become Double, Numeric becomes Decimal128, and
    /// Integer becomes Int32.
    /// </summary>
    internal static BsonValue ToBsonValue(this Literal literal)
    {
        switch (literal.LiteralType)
        {
            case LiteralType.Integer:
                return BsonConverter.ParseValue(literal.Value, BsonDataType.Int32);
            case LiteralType.Real:
            case LiteralType.Money:
                return BsonConverter.ParseValue(literal.Value, BsonDataType.Double);
            case LiteralType.Binary:
                return BsonConverter.ParseValue(literal.Value, BsonDataType.Binary);
            case LiteralType.String:
                return BsonConverter.ParseValue(literal.Value, BsonDataType.String);
            case LiteralType.Null:
                return BsonConverter.ParseValue(literal.Value, BsonDataType.Null);
            case LiteralType.Numeric:
                return BsonConverter.ParseValue(literal.Value, BsonDataType.Decimal128);
            // These literal kinds have no mapping here and throw NotSupportedException; any other
            // enum value throws ArgumentOutOfRangeException.
            case LiteralType.Default:
            case LiteralType.Max:
            case LiteralType.Odbc:
            case LiteralType.Identifier:
                throw new NotSupportedException();
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}

/// <summary>
/// Passes the fixed text "MongoDB.Driver.MongoConnectionString" and false to the base constructor.
/// </summary>
internal sealed class MatchRuleFactory : TextPatternMatcher
{
    public MatchRuleFactory()
        : base(@"MongoDB.Driver.MongoConnectionString", false)
    {
    }

    /// <summary>
    /// Returns a new EmptyResult for every match and never reads the match.
    /// </summary>
    protected override NamedItem3 CreateResult(Match match)
    {
        return new EmptyResult();
    }
}
