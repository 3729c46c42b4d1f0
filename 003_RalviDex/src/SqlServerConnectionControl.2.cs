/*
 * A Windows Forms user control that gathers SQL Server connection settings: server, authentication
 * mode, user name, password, timeout and database. BindSettings gives each editor to an
 * IControlBinder and keeps the returned bindings, which the public accessor methods return. A
 * change in any editor goes through edDatabase_EditValueChanged to OnValueChanged, which raises
 * the value-changed delegate. Opening the server or database drop-down calls the expanded or
 * collapsed delegate for a list of names and refills the list; if that throws, an error dialog is
 * shown and the popup is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

internal class SqlServerConnectionControl : System.Windows.Forms.UserControl, IExpandable
{
    /// <summary>
    /// Each binding field stays null until BindSettings runs, so the accessors return null before
    /// then.
    /// </summary>
    private ITaggable title;

    private ICheckBinding primary;

    private ICheckBinding secondary;

    private ITextBinding before;

    private ITextBinding after;

    private INumericBinding extentRange;

    private ITaggable summary;

    /// <summary>
    /// The expanded delegate supplies server names for edServer's drop-down, and the collapsed
    /// delegate supplies database names for edDatabase's drop-down.
    /// </summary>
    private ExpandedHandler expandedHandler;

    private CollapsedHandler collapsedHandler;

    private ValueChangedHandler3 valueChangedHandler;

    private System.ComponentModel.IContainer components;

    public DevExpress.XtraEditors.LabelControl laServer;

    private System.Windows.Forms.OpenFileDialog openFileDialog;

    protected DevExpress.XtraEditors.SpinEdit edConnectionTimeout;

    protected DevExpress.XtraEditors.ComboBoxEdit edServer;

    protected DevExpress.XtraEditors.TextEdit edUser;

    protected DevExpress.XtraEditors.TextEdit edPassword;

    protected DevExpress.XtraEditors.LabelControl laUser;

    protected DevExpress.XtraEditors.LabelControl laPassword;

    protected DevExpress.XtraEditors.LabelControl laConnectionTimeout;

    protected DevExpress.XtraEditors.CheckEdit edUseWindowsAuthentication;

    protected DevExpress.XtraEditors.CheckEdit edUseSqlServerAuthentication;

    protected DevExpress.XtraEditors.ComboBoxEdit edDatabase;

    protected DevExpress.XtraEditors.LabelControl laDatabase;

    public SqlServerConnectionControl()
    {
        InitializeComponent();
    }

    public ITaggable Title()
    {
        return title;
    }

    private void SetTitle(ITaggable value)
    {
        title = value;
    }

    public ICheckBinding Primary()
    {
        return primary;
    }

    private void SetPrimary(ICheckBinding value)
    {
        primary = value;
    }

    public ICheckBinding Secondary()
    {
        return secondary;
    }

    private void SetSecondary(ICheckBinding value)
    {
        secondary = value;
    }

    public ITextBinding Before()
    {
        return before;
    }

    private void SetBefore(ITextBinding value)
    {
        before = value;
    }

    public ITextBinding After()
    {
        return after;
    }

    private void SetAfter(ITextBinding value)
    {
        after = value;
    }

    public INumericBinding ExtentRange()
    {
        return extentRange;
    }

    private void SetExtentRange(INumericBinding value)
    {
        extentRange = value;
    }

    public ITaggable Summary()
    {
        return summary;
    }

    private void SetSummary(ITaggable value)
    {
        summary = value;
    }

    public void AddExpandedHandler(ExpandedHandler handler)
    {
        // Delegates are immutable, so Combine builds a new one. CompareExchange installs it only
        // if the field still equals the snapshot. Otherwise it returns the newer value and the
        // loop retries from that value. If two threads add at once, one wins and the other
        // recombines onto the winner's delegate, so neither handler is lost.
        ExpandedHandler current = expandedHandler;
        while (true)
        {
            ExpandedHandler original = current;
            ExpandedHandler value = (ExpandedHandler)Delegate.Combine(original, handler);
            current = Interlocked.CompareExchange(ref expandedHandler, value, original);
            if (current == original)
            {
                break;
            }
        }
    }

    public void RemoveExpandedHandler(ExpandedHandler handler)
    {
        ExpandedHandler current = expandedHandler;
        while (true)
        {
            ExpandedHandler original = current;
            // Remove returns the delegate unchanged when the handler is absent, so the loop still
            // ends after one exchange. Removing the last handler stores null.
            ExpandedHandler value = (ExpandedHandler)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange(ref expandedHandler, value, original);
            if (current == original)
            {
                break;
            }
        }
    }

    public void AddCollapsedHandler(CollapsedHandler handler)
    {
        CollapsedHandler current = collapsedHandler;
        while (true)
        {
            CollapsedHandler original = current;
            CollapsedHandler value = (CollapsedHandler)Delegate.Combine(original, handler);
            current = Interlocked.CompareExchange(ref collapsedHandler, value, original);
            if (current == original)
            {
                break;
            }
        }
    }

    public void RemoveCollapsedHandler(CollapsedHandler handler)
    {
        CollapsedHandler current = collapsedHandler;
        while (true)
        {
            CollapsedHandler original = current;
            CollapsedHandler value = (CollapsedHandler)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange(ref collapsedHandler, value, original);
            if (current == original)
            {
                break;
            }
        }
    }

    public void AddValueChangedHandler(ValueChangedHandler3 handler)
    {
        ValueChangedHandler3 current = valueChangedHandler;
        while (true)
        {
            ValueChangedHandler3 original = current;
            ValueChangedHandler3 value = (ValueChangedHandler3)Delegate.Combine(original, handler);
            current = Interlocked.CompareExchange(ref valueChangedHandler, value, original);
            if (current == original)
            {
                break;
            }
        }
    }

    public void RemoveValueChangedHandler(ValueChangedHandler3 handler)
    {
        ValueChangedHandler3 current = valueChangedHandler;
        while (true)
        {
            ValueChangedHandler3 original = current;
            ValueChangedHandler3 value = (ValueChangedHandler3)Delegate.Remove(original, handler);
            current = Interlocked.CompareExchange(ref valueChangedHandler, value, original);
            if (current == original)
            {
                break;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes container-owned components only on an explicit Dispose, not from a finalizer.
        // Child controls are released by the base call.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Property setup is wrapped in BeginInit/EndInit and SuspendLayout/ResumeLayout so editors
    /// apply their settings together. The two authentication check editors share radio group 1, so
    /// checking one clears the other, and Windows authentication starts checked. The timeout
    /// accepts whole numbers from 1 to 360 and defaults to 30. Every editor's change event is wired
    /// to edDatabase_EditValueChanged.
    /// </summary>
    private void InitializeComponent()
    {
        laServer = new DevExpress.XtraEditors.LabelControl();
        edServer = new DevExpress.XtraEditors.ComboBoxEdit();
        laConnectionTimeout = new DevExpress.XtraEditors.LabelControl();
        laUser = new DevExpress.XtraEditors.LabelControl();
        edUser = new DevExpress.XtraEditors.TextEdit();
        laPassword = new DevExpress.XtraEditors.LabelControl();
        edPassword = new DevExpress.XtraEditors.TextEdit();
        edConnectionTimeout = new DevExpress.XtraEditors.SpinEdit();
        edUseWindowsAuthentication = new DevExpress.XtraEditors.CheckEdit();
        openFileDialog = new System.Windows.Forms.OpenFileDialog();
        edUseSqlServerAuthentication = new DevExpress.XtraEditors.CheckEdit();
        edDatabase = new DevExpress.XtraEditors.ComboBoxEdit();
        laDatabase = new DevExpress.XtraEditors.LabelControl();

        ((System.ComponentModel.ISupportInitialize)edServer.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edUser.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edPassword.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edConnectionTimeout.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edUseWindowsAuthentication.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edUseSqlServerAuthentication.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)edDatabase.Properties).BeginInit();

        SuspendLayout();

        laServer.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laServer.Location = new System.Drawing.Point(0, 3);
        laServer.Margin = new System.Windows.Forms.Padding(4);
        laServer.Name = "laServer";
        laServer.Size = new System.Drawing.Size(38, 16);
        laServer.TabIndex = 0;
        laServer.Text = "Server";

        edServer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
        edServer.EditValue = "";
        edServer.Location = new System.Drawing.Point(85, 0);
        edServer.Margin = new System.Windows.Forms.Padding(4);
        edServer.Name = "edServer";
        edServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edServer.Properties.Appearance.Options.UseFont = true;
        edServer.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
        edServer.Properties.AppearanceDropDown.Options.UseFont = true;
        edServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        edServer.Size = new System.Drawing.Size(284, 23);
        edServer.TabIndex = 1;
        edServer.QueryPopUp += new System.ComponentModel.CancelEventHandler(edServer_QueryPopUp);
        edServer.EditValueChanged += new System.EventHandler(edDatabase_EditValueChanged);

        laConnectionTimeout.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laConnectionTimeout.Location = new System.Drawing.Point(0, 157);
        laConnectionTimeout.Margin = new System.Windows.Forms.Padding(4);
        laConnectionTimeout.Name = "laConnectionTimeout";
        laConnectionTimeout.Size = new System.Drawing.Size(228, 16);
        laConnectionTimeout.TabIndex = 8;
        laConnectionTimeout.Text = "Connection and command timeout (sec)";

        laUser.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laUser.Location = new System.Drawing.Point(35, 91);
        laUser.Margin = new System.Windows.Forms.Padding(4);
        laUser.Name = "laUser";
        laUser.Size = new System.Drawing.Size(62, 16);
        laUser.TabIndex = 4;
        laUser.Text = "User name";

        edUser.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
        edUser.Location = new System.Drawing.Point(129, 87);
        edUser.Margin = new System.Windows.Forms.Padding(4);
        edUser.Name = "edUser";
        edUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edUser.Properties.Appearance.Options.UseFont = true;
        edUser.Size = new System.Drawing.Size(203, 23);
        edUser.TabIndex = 5;
        edUser.EditValueChanged += new System.EventHandler(edDatabase_EditValueChanged);

        laPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laPassword.Location = new System.Drawing.Point(35, 124);
        laPassword.Margin = new System.Windows.Forms.Padding(4);
        laPassword.Name = "laPassword";
        laPassword.Size = new System.Drawing.Size(55, 16);
        laPassword.TabIndex = 6;
        laPassword.Text = "Password";

        edPassword.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
        edPassword.Location = new System.Drawing.Point(129, 120);
        edPassword.Margin = new System.Windows.Forms.Padding(4);
        edPassword.Name = "edPassword";
        edPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edPassword.Properties.Appearance.Options.UseFont = true;
        edPassword.Properties.PasswordChar = '*';
        edPassword.Size = new System.Drawing.Size(203, 23);
        edPassword.TabIndex = 7;
        edPassword.EditValueChanged += new System.EventHandler(edDatabase_EditValueChanged);
        edPassword.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(edPassword_CustomDisplayText);

        edConnectionTimeout.EditValue = 30m;
        edConnectionTimeout.Location = new System.Drawing.Point(264, 154);
        edConnectionTimeout.Margin = new System.Windows.Forms.Padding(4);
        edConnectionTimeout.Name = "edConnectionTimeout";
        edConnectionTimeout.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edConnectionTimeout.Properties.Appearance.Options.UseFont = true;
        edConnectionTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        edConnectionTimeout.Properties.IsFloatValue = false;
        edConnectionTimeout.Properties.Mask.EditMask = "D";
        edConnectionTimeout.Properties.MaxValue = 360m;
        edConnectionTimeout.Properties.MinValue = 1m;
        edConnectionTimeout.Size = new System.Drawing.Size(68, 23);
        edConnectionTimeout.TabIndex = 9;
        edConnectionTimeout.EditValueChanged += new System.EventHandler(edDatabase_EditValueChanged);
        edUseWindowsAuthentication.EditValue = true;
        edUseWindowsAuthentication.Location = new System.Drawing.Point(15, 32);
        edUseWindowsAuthentication.Name = "edUseWindowsAuthentication";
        edUseWindowsAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edUseWindowsAuthentication.Properties.Appearance.Options.UseFont = true;
        edUseWindowsAuthentication.Properties.Caption = "Use Windows authentication";
        edUseWindowsAuthentication.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        edUseWindowsAuthentication.Properties.RadioGroupIndex = 1;
        edUseWindowsAuthentication.Size = new System.Drawing.Size(272, 21);
        edUseWindowsAuthentication.TabIndex = 2;
        edUseWindowsAuthentication.CheckedChanged += new System.EventHandler(edDatabase_EditValueChanged);
        openFileDialog.FileName = "private.pem";
        openFileDialog.Filter = "All files|*.*";

        edUseSqlServerAuthentication.Location = new System.Drawing.Point(16, 59);
        edUseSqlServerAuthentication.Name = "edUseSqlServerAuthentication";
        edUseSqlServerAuthentication.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edUseSqlServerAuthentication.Properties.Appearance.Options.UseFont = true;
        edUseSqlServerAuthentication.Properties.Caption = "Use SQL Server authentication";
        edUseSqlServerAuthentication.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        edUseSqlServerAuthentication.Properties.RadioGroupIndex = 1;
        edUseSqlServerAuthentication.Size = new System.Drawing.Size(272, 21);
        edUseSqlServerAuthentication.TabIndex = 3;
        edUseSqlServerAuthentication.TabStop = false;
        edUseSqlServerAuthentication.CheckedChanged += new System.EventHandler(edDatabase_EditValueChanged);

        edDatabase.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
        edDatabase.EditValue = "";
        edDatabase.Location = new System.Drawing.Point(85, 186);
        edDatabase.Margin = new System.Windows.Forms.Padding(4);
        edDatabase.Name = "edDatabase";
        edDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        edDatabase.Properties.Appearance.Options.UseFont = true;
        edDatabase.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
        edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
        edDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        edDatabase.Size = new System.Drawing.Size(284, 23);
        edDatabase.TabIndex = 11;
        edDatabase.QueryPopUp += new System.ComponentModel.CancelEventHandler(edDatabase_QueryPopUp);
        edDatabase.EditValueChanged += new System.EventHandler(edDatabase_EditValueChanged);

        laDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        laDatabase.Location = new System.Drawing.Point(0, 189);
        laDatabase.Margin = new System.Windows.Forms.Padding(4);
        laDatabase.Name = "laDatabase";
        laDatabase.Size = new System.Drawing.Size(53, 16);
        laDatabase.TabIndex = 10;
        laDatabase.Text = "Database";

        AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
        Margin = new System.Windows.Forms.Padding(4);
        Name = "SqlServerConnectionControl";
        Size = new System.Drawing.Size(369, 211);
        ((System.ComponentModel.ISupportInitialize)edServer.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edUser.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edPassword.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edConnectionTimeout.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edUseWindowsAuthentication.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edUseSqlServerAuthentication.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)edDatabase.Properties).EndInit();
        
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Only the user and password bindings receive their labels; the other editors pass null for
    /// the label.
    /// </summary>
    public void BindSettings(IControlBinder binder)
    {
        SetTitle(binder.CreateComboEditBinding(edServer, null));
        SetPrimary(binder.CreateCheckBinding(edUseWindowsAuthentication, null));
        SetSecondary(binder.CreateCheckBinding(edUseSqlServerAuthentication, null));
        SetBefore(binder.CreateTextEditBinding(edUser, laUser));
        SetAfter(binder.CreateTextEditBinding(edPassword, laPassword));
        SetExtentRange(binder.CreateSpinEditBinding(edConnectionTimeout, null));
        SetSummary(binder.CreateComboEditBinding(edDatabase, null));
    }

    private void OnValueChanged(object sender)
    {
        // The ?. operator reads the field once, so a handler removed on another thread after the
        // check cannot cause a NullReferenceException. The sender passed on is the editor that
        // changed.
        valueChangedHandler?.Invoke(sender);
    }

    /// <summary>
    /// Despite its name, this handler is shared by all seven editors, so subscribers cannot tell
    /// which field changed except by the sender.
    /// </summary>
    private void edDatabase_EditValueChanged(object sender, System.EventArgs e)
    {
        OnValueChanged(sender);
    }

    private void edServer_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // BeginUpdate holds repainting while the list is rebuilt. DoEvents lets the wait cursor
        // appear before the possibly slow handler call. The finally block keeps EndUpdate and the
        // cursor reset paired with this setup.
        edServer.Properties.Items.BeginUpdate();
        Cursor = Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();

        try
        {
            edServer.Properties.Items.Clear();
            // With no handler attached, the list is left empty and the popup still opens.
            if (expandedHandler != null)
            {
                // If several handlers are combined, the out value comes from the last one invoked.
                // A null sequence makes the foreach throw, and that lands in the catch below.
                expandedHandler(out IEnumerable<string> enumerable);
                foreach (string item in enumerable)
                {
                    edServer.Properties.Items.Add(item);
                }
            }
        }
        catch (Exception ex)
        {
            // Shows the exception message after a fixed prefix and cancels the popup, so the
            // cleared list is not shown.
            new ErrorDialogForm(System.Windows.Forms.Form.ActiveForm).ShowError(string.Concat("Unable to retrieve instances.\r\n", ex.Message));
            e.Cancel = true;
        }
        finally
        {
            Cursor = Cursors.Default;
            edServer.Properties.Items.EndUpdate();
        }
    }

    private void edDatabase_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
    {
        edDatabase.Properties.Items.BeginUpdate();
        Cursor = Cursors.WaitCursor;
        System.Windows.Forms.Application.DoEvents();

        try
        {
            edDatabase.Properties.Items.Clear();
            if (collapsedHandler != null)
            {
                // This mirrors the server popup but asks the collapsed delegate for database
                // names.
                collapsedHandler(out IEnumerable<string> enumerable);
                foreach (string item in enumerable)
                {
                    edDatabase.Properties.Items.Add(item);
                }
            }
        }
        catch (Exception ex)
        {
            new ErrorDialogForm(System.Windows.Forms.Form.ActiveForm).ShowError(string.Concat("Unable to retrieve databases.\r\n", ex.Message));
            e.Cancel = true;
        }
        finally
        {
            Cursor = Cursors.Default;
            edDatabase.Properties.Items.EndUpdate();
        }
    }

    private void edPassword_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
    {
        // A non-string value, including null, counts as length 0 and displays as empty. For
        // example, "abc" is shown as "***", so the number of characters shows but not the
        // characters themselves.
        int num = e.Value is string ? ((string)e.Value).Length : 0;
        e.DisplayText = new string('*', num);
    }
}
