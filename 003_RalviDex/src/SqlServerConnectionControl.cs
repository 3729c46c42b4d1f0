/*
 * Provides a WinForms panel for entering SQL Server connection settings: server, authentication
 * mode, user name, password, timeout and database. LoadSettings passes each DevExpress editor to
 * an IControlFactory and keeps the returned binding objects, which callers read through the
 * GetNode* methods. The server and database drop-downs are refilled each time they open, by
 * calling handlers that callers subscribe. Any edit to these fields raises the settingsChanged
 * callback.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public class SqlServerConnectionControl : UserControl, ITreeNodeEvents
{
    public SqlServerConnectionControl() => InitializeComponent();

    /// <summary>
    /// Must run before the GetNode* getters are used, because each one returns null until its field
    /// is set here. Only the user and password editors are passed with their labels; the others get
    /// null.
    /// </summary>
    public void LoadSettings(IControlFactory controlFactory)
    {
        SetNodeOwner(controlFactory.CreateComboEdit(edServer, null));
        SetNodeLeft(controlFactory.CreateCheckEdit(edUseWindowsAuthentication, null));
        SetNodeRight(controlFactory.CreateCheckEdit(edUseSqlServerAuthentication, null));
        SetNodeLabel(controlFactory.CreateTextEdit(edUser, laUser));
        SetNodeTag(controlFactory.CreateTextEdit(edPassword, laPassword));
        SetNodeData(controlFactory.CreateSpinEdit(edConnectionTimeout, null));
        SetNodeState(controlFactory.CreateComboEdit(edDatabase, null));
    }

    /// <summary>
    /// The sender is not passed on, and nothing happens when no handler is subscribed.
    /// </summary>
    private void OnSettingsChanged(object sender)
    {
        if (settingsChanged != null)
        {
            settingsChanged();
        }
    }

    /// <summary>
    /// Shared by the EditValueChanged or CheckedChanged events of every editor, not only the
    /// database box, so any field change reaches OnSettingsChanged.
    /// </summary>
    private void edDatabase_EditValueChanged(object sender, EventArgs e) => OnSettingsChanged(sender);

    /// <summary>
    /// Rebuilds the server list each time the drop-down opens. DoEvents lets the wait cursor appear
    /// before the possibly slow call, and the finally block restores the cursor and closes
    /// BeginUpdate even when that call throws.
    /// </summary>
    private void edServer_QueryPopUp(object sender, CancelEventArgs e)
    {
        edServer.Properties.Items.BeginUpdate();
        Cursor = Cursors.WaitCursor;
        Application.DoEvents();
        try
        {
            edServer.Properties.Items.Clear();
            try
            {
                // With no subscriber the list stays empty and the popup still opens.
                if (retrieveServers is { })
                {
                    // If several handlers are subscribed, each runs in turn and the out value left
                    // by the last one is the list used.
                    retrieveServers(out IEnumerable<string> enumerable);
                    foreach (string item in enumerable)
                    {
                        edServer.Properties.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // The list was already cleared, so after a failure it stays empty and the popup is
                // cancelled.
                string arg = $"Unable to retrieve instances.\r\n{ex.Message}";
                new ErrorDialogForm(Form.ActiveForm).ShowMessage(arg);
                e.Cancel = true;
            }
        }
        finally
        {
            Cursor = Cursors.Default;
            edServer.Properties.Items.EndUpdate();
        }
    }

    /// <summary>
    /// Same flow as the server popup, but the names come from the primaryItemsRequest handlers.
    /// </summary>
    private void edDatabase_QueryPopUp(object sender, CancelEventArgs e)
    {
        edDatabase.Properties.Items.BeginUpdate();
        Cursor = Cursors.WaitCursor;
        Application.DoEvents();
        try
        {
            edDatabase.Properties.Items.Clear();
            try
            {
                if (primaryItemsRequest is { })
                {
                    primaryItemsRequest(out IEnumerable<string> enumerable);
                    foreach (string item in enumerable)
                    {
                        edDatabase.Properties.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                string arg = string.Format("Unable to retrieve databases.\r\n{0}", ex.Message);
                new ErrorDialogForm(Form.ActiveForm).ShowMessage(arg);
                e.Cancel = true;
            }
        }
        finally
        {
            Cursor = Cursors.Default;
            edDatabase.Properties.Items.EndUpdate();
        }
    }

    /// <summary>
    /// Shows one asterisk per character of the stored text, so "abc" shows as "***". A value that
    /// is not a string, such as null, shows as empty text.
    /// </summary>
    private void edPassword_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
        int num = e.Value is string ? ((string)e.Value).Length : 0;
        e.DisplayText = new string('*', num);
    }

    public IComboEdit GetNodeOwner() => serverEdit;

    private void SetNodeOwner(IComboEdit value) => serverEdit = value;

    public ICheckBinding GetNodeLeft() => windowsAuthenticationCheck;

    private void SetNodeLeft(ICheckBinding value) => windowsAuthenticationCheck = value;

    public ICheckBinding GetNodeRight() => sqlServerAuthenticationCheck;

    private void SetNodeRight(ICheckBinding value) => sqlServerAuthenticationCheck = value;

    public IEditorBinding GetNodeLabel() => userEdit;

    private void SetNodeLabel(IEditorBinding value) => userEdit = value;

    public IEditorBinding GetNodeTag() => passwordEdit;

    private void SetNodeTag(IEditorBinding value) => passwordEdit = value;

    public INumericBinding GetNodeData() => connectionTimeoutEdit;

    private void SetNodeData(INumericBinding value) => connectionTimeoutEdit = value;

    public IComboEdit GetNodeState() => databaseEdit;

    private void SetNodeState(IComboEdit value) => databaseEdit = value;

    /// <summary>
    /// Despite its name, this subscribes the handler that fills the server list.
    /// </summary>
    public void AddNodeSelectedHandler(RetrieveServersHandler handler)
    {
        retrieveServers += handler;
    }

    public void RemoveNodeSelectedHandler(RetrieveServersHandler handler)
    {
        retrieveServers -= handler;
    }

    /// <summary>
    /// Despite its name, this subscribes the handler that fills the database list.
    /// </summary>
    public void AddNodeCollapsedHandler(PrimaryItemsRequestHandler handler)
    {
        primaryItemsRequest += handler;
    }

    public void RemoveNodeCollapsedHandler(PrimaryItemsRequestHandler handler)
    {
        primaryItemsRequest -= handler;
    }

    public void AddSettingsChanged(SettingsChangedHandler handler)
    {
        settingsChanged += handler;
    }

    public void RemoveSettingsChanged(SettingsChangedHandler handler)
    {
        settingsChanged -= handler;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is { })
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Both authentication check edits use radio style with RadioGroupIndex 1, so checking one
    /// clears the other; Windows authentication starts checked. The timeout spinner starts at 30
    /// and accepts only whole numbers from 1 to 360.
    /// </summary>
    private void InitializeComponent()
    {
        laServer = new LabelControl();
        edServer = new ComboBoxEdit();
        laConnectionTimeout = new LabelControl();
        laUser = new LabelControl();
        edUser = new TextEdit();
        laPassword = new LabelControl();
        edPassword = new TextEdit();
        edConnectionTimeout = new SpinEdit();
        edUseWindowsAuthentication = new CheckEdit();
        openFileDialog = new OpenFileDialog();
        edUseSqlServerAuthentication = new CheckEdit();
        edDatabase = new ComboBoxEdit();
        laDatabase = new LabelControl();
        ((ISupportInitialize)edServer.Properties).BeginInit();
        ((ISupportInitialize)edUser.Properties).BeginInit();
        ((ISupportInitialize)edPassword.Properties).BeginInit();
        ((ISupportInitialize)edConnectionTimeout.Properties).BeginInit();
        ((ISupportInitialize)edUseWindowsAuthentication.Properties).BeginInit();
        ((ISupportInitialize)edUseSqlServerAuthentication.Properties).BeginInit();
        ((ISupportInitialize)edDatabase.Properties).BeginInit();
        SuspendLayout();
        laServer.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laServer.Location = new System.Drawing.Point(0, 3);
        laServer.Margin = new Padding(4);
        laServer.Name = "laServer";
        laServer.Size = new System.Drawing.Size(38, 16);
        laServer.TabIndex = 0;
        laServer.Text = "Server";
        edServer.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        edServer.EditValue = "";
        edServer.Location = new System.Drawing.Point(85, 0);
        edServer.Margin = new Padding(4);
        edServer.Name = "edServer";
        edServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edServer.Properties.Appearance.Options.UseFont = true;
        edServer.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
        edServer.Properties.AppearanceDropDown.Options.UseFont = true;
        edServer.Properties.Buttons.AddRange(new EditorButton[]
    {
            new EditorButton(ButtonPredefines.Combo)
    });
        edServer.Size = new System.Drawing.Size(284, 23);
        edServer.TabIndex = 1;
        edServer.QueryPopUp += edServer_QueryPopUp;
        edServer.EditValueChanged += edDatabase_EditValueChanged;
        laConnectionTimeout.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laConnectionTimeout.Location = new System.Drawing.Point(0, 157);
        laConnectionTimeout.Margin = new Padding(4);
        laConnectionTimeout.Name = "laConnectionTimeout";
        laConnectionTimeout.Size = new System.Drawing.Size(228, 16);
        laConnectionTimeout.TabIndex = 8;
        laConnectionTimeout.Text = "Connection and command timeout (sec)";
        laUser.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laUser.Location = new System.Drawing.Point(35, 91);
        laUser.Margin = new Padding(4);
        laUser.Name = "laUser";
        laUser.Size = new System.Drawing.Size(62, 16);
        laUser.TabIndex = 4;
        laUser.Text = "User name";
        edUser.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        edUser.Location = new System.Drawing.Point(129, 87);
        edUser.Margin = new Padding(4);
        edUser.Name = "edUser";
        edUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edUser.Properties.Appearance.Options.UseFont = true;
        edUser.Size = new System.Drawing.Size(203, 23);
        edUser.TabIndex = 5;
        edUser.EditValueChanged += edDatabase_EditValueChanged;
        laPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laPassword.Location = new System.Drawing.Point(35, 124);
        laPassword.Margin = new Padding(4);
        laPassword.Name = "laPassword";
        laPassword.Size = new System.Drawing.Size(55, 16);
        laPassword.TabIndex = 6;
        laPassword.Text = "Password";
        edPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        edPassword.Location = new System.Drawing.Point(129, 120);
        edPassword.Margin = new Padding(4);
        edPassword.Name = "edPassword";
        edPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edPassword.Properties.Appearance.Options.UseFont = true;
        edPassword.Properties.PasswordChar = '*';
        edPassword.Size = new System.Drawing.Size(203, 23);
        edPassword.TabIndex = 7;
        edPassword.EditValueChanged += edDatabase_EditValueChanged;
        edPassword.CustomDisplayText += edPassword_CustomDisplayText;
        edConnectionTimeout.EditValue = 30m;
        edConnectionTimeout.Location = new System.Drawing.Point(264, 154);
        edConnectionTimeout.Margin = new Padding(4);
        edConnectionTimeout.Name = "edConnectionTimeout";
        edConnectionTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edConnectionTimeout.Properties.Appearance.Options.UseFont = true;
        edConnectionTimeout.Properties.Buttons.AddRange(new EditorButton[]
    {
            new EditorButton()
    });
        edConnectionTimeout.Properties.IsFloatValue = false;
        edConnectionTimeout.Properties.Mask.EditMask = "D";
        edConnectionTimeout.Properties.MaxValue = 360m;
        edConnectionTimeout.Properties.MinValue = 1m;
        edConnectionTimeout.Size = new System.Drawing.Size(68, 23);
        edConnectionTimeout.TabIndex = 9;
        edConnectionTimeout.EditValueChanged += edDatabase_EditValueChanged;
        edUseWindowsAuthentication.EditValue = true;
        edUseWindowsAuthentication.Location = new System.Drawing.Point(15, 32);
        edUseWindowsAuthentication.Name = "edUseWindowsAuthentication";
        edUseWindowsAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edUseWindowsAuthentication.Properties.Appearance.Options.UseFont = true;
        edUseWindowsAuthentication.Properties.Caption = "Use Windows authentication";
        edUseWindowsAuthentication.Properties.CheckStyle = CheckStyles.Radio;
        edUseWindowsAuthentication.Properties.RadioGroupIndex = 1;
        edUseWindowsAuthentication.Size = new System.Drawing.Size(272, 21);
        edUseWindowsAuthentication.TabIndex = 2;
        edUseWindowsAuthentication.CheckedChanged += edDatabase_EditValueChanged;
        openFileDialog.FileName = "private.pem";
        openFileDialog.Filter = "All files|*.*";
        edUseSqlServerAuthentication.Location = new System.Drawing.Point(16, 59);
        edUseSqlServerAuthentication.Name = "edUseSqlServerAuthentication";
        edUseSqlServerAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edUseSqlServerAuthentication.Properties.Appearance.Options.UseFont = true;
        edUseSqlServerAuthentication.Properties.Caption = "Use SQL Server authentication";
        edUseSqlServerAuthentication.Properties.CheckStyle = CheckStyles.Radio;
        edUseSqlServerAuthentication.Properties.RadioGroupIndex = 1;
        edUseSqlServerAuthentication.Size = new System.Drawing.Size(272, 21);
        edUseSqlServerAuthentication.TabIndex = 3;
        edUseSqlServerAuthentication.TabStop = false;
        edUseSqlServerAuthentication.CheckedChanged += edDatabase_EditValueChanged;
        edDatabase.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
        edDatabase.EditValue = "";
        edDatabase.Location = new System.Drawing.Point(85, 186);
        edDatabase.Margin = new Padding(4);
        edDatabase.Name = "edDatabase";
        edDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edDatabase.Properties.Appearance.Options.UseFont = true;
        edDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
        edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
        edDatabase.Properties.Buttons.AddRange(new EditorButton[]
    {
            new EditorButton(ButtonPredefines.Combo)
    });
        edDatabase.Size = new System.Drawing.Size(284, 23);
        edDatabase.TabIndex = 11;
        edDatabase.QueryPopUp += edDatabase_QueryPopUp;
        edDatabase.EditValueChanged += edDatabase_EditValueChanged;
        laDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laDatabase.Location = new System.Drawing.Point(0, 189);
        laDatabase.Margin = new Padding(4);
        laDatabase.Name = "laDatabase";
        laDatabase.Size = new System.Drawing.Size(53, 16);
        laDatabase.TabIndex = 10;
        laDatabase.Text = "Database";
        AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(edDatabase);
        Controls.Add(laDatabase);
        Controls.Add(edUseSqlServerAuthentication);
        Controls.Add(edUseWindowsAuthentication);
        Controls.Add(edConnectionTimeout);
        Controls.Add(laPassword);
        Controls.Add(edPassword);
        Controls.Add(laUser);
        Controls.Add(edUser);
        Controls.Add(laConnectionTimeout);
        Controls.Add(edServer);
        Controls.Add(laServer);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        Margin = new Padding(4);
        Name = "SqlServerConnectionControl";
        Size = new System.Drawing.Size(369, 211);
        ((ISupportInitialize)edServer.Properties).EndInit();
        ((ISupportInitialize)edUser.Properties).EndInit();
        ((ISupportInitialize)edPassword.Properties).EndInit();
        ((ISupportInitialize)edConnectionTimeout.Properties).EndInit();
        ((ISupportInitialize)edUseWindowsAuthentication.Properties).EndInit();
        ((ISupportInitialize)edUseSqlServerAuthentication.Properties).EndInit();
        ((ISupportInitialize)edDatabase.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private IContainer components;

    public LabelControl laServer;

    /// <summary>
    /// This and the next six fields hold the factory results and stay null until LoadSettings runs.
    /// </summary>
    private IComboEdit serverEdit;

    private ICheckBinding windowsAuthenticationCheck;

    private ICheckBinding sqlServerAuthenticationCheck;

    private IEditorBinding userEdit;

    private IEditorBinding passwordEdit;

    private INumericBinding connectionTimeoutEdit;

    private IComboEdit databaseEdit;

    /// <summary>
    /// Invoked with an out parameter by edServer_QueryPopUp to get the server names.
    /// </summary>
    private RetrieveServersHandler retrieveServers;

    private PrimaryItemsRequestHandler primaryItemsRequest;

    /// <summary>
    /// Invoked with no arguments whenever an editor value changes.
    /// </summary>
    private SettingsChangedHandler settingsChanged;

    private OpenFileDialog openFileDialog;

    protected SpinEdit edConnectionTimeout;

    protected ComboBoxEdit edServer;

    protected TextEdit edUser;

    protected TextEdit edPassword;

    protected LabelControl laUser;

    protected LabelControl laPassword;

    protected LabelControl laConnectionTimeout;

    protected CheckEdit edUseWindowsAuthentication;

    protected CheckEdit edUseSqlServerAuthentication;

    protected ComboBoxEdit edDatabase;

    protected LabelControl laDatabase;
}
