/*
 * Edits MySQL connection settings (host, port, user, password, timeout and database) in DevExpress
 * editors. ApplySettings asks a factory to wrap each editor, together with its label where one is
 * passed, in a binding object that the public getters then return; until it runs they return null.
 * The database combo is filled lazily: each time its dropdown is about to open, the registered
 * handlers are asked for database names, and a failure shows an error dialog and keeps the
 * dropdown shut.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class MySqlConnectionControl : UserControl, ITreeNodeAccessor
{
    #region Events 
    //--------------------------------------
    private DatabaseListHandler OnGetDatabases;
    //--------------------------------------
    #endregion

    #region ITreeNodeAccessor Implementation 
    //--------------------------------------
    private IComboEdit host;
    private INumericBinding port;
    private IEditorBinding user;
    private IEditorBinding password;
    private INumericBinding timeout;
    private IComboEdit database;

    /// <summary>
    /// Each getter returns a binding stored by ApplySettings, or null before that call.
    /// </summary>
    public IComboEdit GetParentNode()
    {
        return host;
    }

    private void SetHost(IComboEdit value)
    {
        host = value;
    }

    public INumericBinding GetChildNodes()
    {
        return port;
    }

    private void SetPort(INumericBinding value)
    {
        port = value;
    }

    public IEditorBinding GetNodeText()
    {
        return user;
    }

    private void SetUser(IEditorBinding value)
    {
        user = value;
    }

    public IEditorBinding GetNodeIcon()
    {
        return password;
    }

    private void SetPassword(IEditorBinding value)
    {
        password = value;
    }

    public INumericBinding GetNodeChildren()
    {
        return timeout;
    }

    public void SetTimeoutSetting(INumericBinding value)
    {
        timeout = value;
    }

    public IComboEdit GetNodeRoot()
    {
        return database;
    }

    private void SetDatabase(IComboEdit value)
    {
        database = value;
    }

    public void AddNodeExpandedHandler(DatabaseListHandler handler)
    {
        OnGetDatabases += handler;
    }

    public void RemoveNodeExpandedHandler(DatabaseListHandler handler)
    {
        OnGetDatabases -= handler;
    }

    /// <summary>
    /// Host, port, database and timeout get no label, while user and password are paired with their
    /// labels. Calling it again replaces every binding.
    /// </summary>
    public void ApplySettings(IControlFactory conInfo)
    {
        SetHost(conInfo.CreateComboEdit(this.edHost, null));
        SetPort(conInfo.CreateSpinEdit(this.edPort, null));
        SetUser(conInfo.CreateTextEdit(this.edUser, this.laUser));
        SetPassword(conInfo.CreateTextEdit(this.edPassword, this.laPassword));
        SetDatabase(conInfo.CreateComboEdit(this.edDatabase, null));
        SetTimeoutSetting(conInfo.CreateSpinEdit(this.edTimeout, null));
    }
    //--------------------------------------
    #endregion

    #region Components 
    //--------------------------------------
    protected SpinEdit edPort;
    public LabelControl laHost;
    protected ComboBoxEdit edHost;
    protected TextEdit edUser;
    protected TextEdit edPassword;
    protected LabelControl laUser;
    protected LabelControl laPassword;
    protected LabelControl laPort;
    protected ComboBoxEdit edDatabase;
    protected LabelControl laDatabase;
    protected SpinEdit edTimeout;
    protected LabelControl laTimeout;
    private System.Windows.Forms.OpenFileDialog openFileDialog;

    private void edPassword_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
    {
        // Masks only the shown text: a 5-character string displays as five asterisks, while null
        // or a non-string value displays as empty.
        int passLength = e.Value is string ? ((string)e.Value).Length : 0;
        e.DisplayText = new string('*', passLength);
    }

    private void edDatabase_QueryPopUp(object sender, CancelEventArgs e)
    {
        // Item updates are batched so clearing and refilling repaint once; DoEvents lets the wait
        // cursor appear before a possibly slow lookup.
        this.edDatabase.Properties.Items.BeginUpdate();
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        Application.DoEvents();
        try
        {
            this.edDatabase.Properties.Items.Clear();
            try
            {
                // With no handler the list stays empty and the popup still opens; the outer
                // finally restores the cursor and ends the update.
                if(OnGetDatabases == null)
                {
                    return;
                }

                IEnumerable<string> dbs = null;
                // When several handlers are registered, only the last one's out value survives; an
                // exception from it, or a null list, lands in the catch below.
                OnGetDatabases(out dbs);
                foreach (string db in dbs)
                    edDatabase.Properties.Items.Add(db);
            }
            catch (Exception ex)
            {
                ErrorDialogForm form = new ErrorDialogForm(Form.ActiveForm);
                form.ShowMessage("Unable to retrieve databases.\r\n" + ex.Message);
                // Cancelling keeps the dropdown closed after the error has been reported.
                e.Cancel = true;
            }
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.edDatabase.Properties.Items.EndUpdate();
        }
    }
    //----------------------------------------
    #endregion

    #region Construction 
    //----------------------------------------
    public MySqlConnectionControl()
    {
        InitializeComponent();
    }
    //----------------------------------------
    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Port is an integer spin from 1 to 65000 defaulting to 3306; timeout is an integer spin up to
    /// 65000 defaulting to 30.
    /// </summary>
    private void InitializeComponent()
    {
        this.laHost = new DevExpress.XtraEditors.LabelControl();
        this.edHost = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laPort = new DevExpress.XtraEditors.LabelControl();
        this.laUser = new DevExpress.XtraEditors.LabelControl();
        this.edUser = new DevExpress.XtraEditors.TextEdit();
        this.laPassword = new DevExpress.XtraEditors.LabelControl();
        this.edPassword = new DevExpress.XtraEditors.TextEdit();
        this.edPort = new DevExpress.XtraEditors.SpinEdit();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.edDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
        this.laDatabase = new DevExpress.XtraEditors.LabelControl();
        this.edTimeout = new DevExpress.XtraEditors.SpinEdit();
        this.laTimeout = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.edHost.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUser.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPassword.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPort.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edTimeout.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // laHost
        // 
        this.laHost.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laHost.Location = new System.Drawing.Point(0, 3);
        this.laHost.Margin = new System.Windows.Forms.Padding(4);
        this.laHost.Name = "laHost";
        this.laHost.Size = new System.Drawing.Size(25, 16);
        this.laHost.TabIndex = 0;
        this.laHost.Text = "Host";
        // 
        // edHost
        // 
        this.edHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edHost.EditValue = "";
        this.edHost.Location = new System.Drawing.Point(85, 0);
        this.edHost.Margin = new System.Windows.Forms.Padding(4);
        this.edHost.Name = "edHost";
        this.edHost.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHost.Properties.Appearance.Options.UseFont = true;
        this.edHost.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edHost.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edHost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edHost.Size = new System.Drawing.Size(284, 25);
        this.edHost.TabIndex = 1;
        // 
        // laPort
        // 
        this.laPort.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPort.Location = new System.Drawing.Point(0, 37);
        this.laPort.Margin = new System.Windows.Forms.Padding(4);
        this.laPort.Name = "laPort";
        this.laPort.Size = new System.Drawing.Size(23, 16);
        this.laPort.TabIndex = 2;
        this.laPort.Text = "Port";
        // 
        // laUser
        // 
        this.laUser.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laUser.Location = new System.Drawing.Point(0, 70);
        this.laUser.Margin = new System.Windows.Forms.Padding(4);
        this.laUser.Name = "laUser";
        this.laUser.Size = new System.Drawing.Size(62, 16);
        this.laUser.TabIndex = 4;
        this.laUser.Text = "User name";
        // 
        // edUser
        // 
        this.edUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edUser.Location = new System.Drawing.Point(85, 66);
        this.edUser.Margin = new System.Windows.Forms.Padding(4);
        this.edUser.Name = "edUser";
        this.edUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edUser.Properties.Appearance.Options.UseFont = true;
        this.edUser.Size = new System.Drawing.Size(203, 25);
        this.edUser.TabIndex = 5;
        // 
        // laPassword
        // 
        this.laPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laPassword.Location = new System.Drawing.Point(0, 103);
        this.laPassword.Margin = new System.Windows.Forms.Padding(4);
        this.laPassword.Name = "laPassword";
        this.laPassword.Size = new System.Drawing.Size(55, 16);
        this.laPassword.TabIndex = 6;
        this.laPassword.Text = "Password";
        // 
        // edPassword
        // 
        this.edPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edPassword.Location = new System.Drawing.Point(85, 99);
        this.edPassword.Margin = new System.Windows.Forms.Padding(4);
        this.edPassword.Name = "edPassword";
        this.edPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPassword.Properties.Appearance.Options.UseFont = true;
        this.edPassword.Size = new System.Drawing.Size(203, 25);
        this.edPassword.TabIndex = 7;
        this.edPassword.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.edPassword_CustomDisplayText);
        // 
        // edPort
        // 
        this.edPort.EditValue = new decimal(new int[] {
        3306,
        0,
        0,
        0});
        this.edPort.Location = new System.Drawing.Point(85, 33);
        this.edPort.Margin = new System.Windows.Forms.Padding(4);
        this.edPort.Name = "edPort";
        this.edPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edPort.Properties.Appearance.Options.UseFont = true;
        this.edPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edPort.Properties.IsFloatValue = false;
        this.edPort.Properties.Mask.EditMask = "D";
        this.edPort.Properties.MaxValue = new decimal(new int[] {
        65000,
        0,
        0,
        0});
        this.edPort.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.edPort.Size = new System.Drawing.Size(83, 25);
        this.edPort.TabIndex = 3;
        // 
        // openFileDialog
        // 
        this.openFileDialog.FileName = "private.pem";
        this.openFileDialog.Filter = "All files|*.*";
        // 
        // edDatabase
        // 
        this.edDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.edDatabase.EditValue = "";
        this.edDatabase.Location = new System.Drawing.Point(85, 165);
        this.edDatabase.Margin = new System.Windows.Forms.Padding(4);
        this.edDatabase.Name = "edDatabase";
        this.edDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDatabase.Properties.Appearance.Options.UseFont = true;
        this.edDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edDatabase.Size = new System.Drawing.Size(284, 25);
        this.edDatabase.TabIndex = 11;
        this.edDatabase.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.edDatabase_QueryPopUp);
        // 
        // laDatabase
        // 
        this.laDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDatabase.Location = new System.Drawing.Point(0, 169);
        this.laDatabase.Margin = new System.Windows.Forms.Padding(4);
        this.laDatabase.Name = "laDatabase";
        this.laDatabase.Size = new System.Drawing.Size(53, 16);
        this.laDatabase.TabIndex = 10;
        this.laDatabase.Text = "Database";
        // 
        // edTimeout
        // 
        this.edTimeout.EditValue = new decimal(new int[] {
        30,
        0,
        0,
        0});
        this.edTimeout.Location = new System.Drawing.Point(85, 132);
        this.edTimeout.Margin = new System.Windows.Forms.Padding(4);
        this.edTimeout.Name = "edTimeout";
        this.edTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edTimeout.Properties.Appearance.Options.UseFont = true;
        this.edTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.edTimeout.Properties.IsFloatValue = false;
        this.edTimeout.Properties.Mask.EditMask = "D";
        this.edTimeout.Properties.MaxValue = new decimal(new int[] {
        65000,
        0,
        0,
        0});
        this.edTimeout.Size = new System.Drawing.Size(83, 25);
        this.edTimeout.TabIndex = 9;
        // 
        // laTimeout
        // 
        this.laTimeout.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laTimeout.Location = new System.Drawing.Point(0, 136);
        this.laTimeout.Margin = new System.Windows.Forms.Padding(4);
        this.laTimeout.Name = "laTimeout";
        this.laTimeout.Size = new System.Drawing.Size(47, 16);
        this.laTimeout.TabIndex = 8;
        this.laTimeout.Text = "Timeout";
        // 
        // MySqlConnectionControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.edTimeout);
        this.Controls.Add(this.laTimeout);
        this.Controls.Add(this.edDatabase);
        this.Controls.Add(this.laDatabase);
        this.Controls.Add(this.edPort);
        this.Controls.Add(this.laPassword);
        this.Controls.Add(this.edPassword);
        this.Controls.Add(this.laUser);
        this.Controls.Add(this.edUser);
        this.Controls.Add(this.laPort);
        this.Controls.Add(this.edHost);
        this.Controls.Add(this.laHost);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "MySqlConnectionControl";
        this.Size = new System.Drawing.Size(369, 190);
        ((System.ComponentModel.ISupportInitialize)(this.edHost.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edUser.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPassword.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edPort.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edDatabase.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edTimeout.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
