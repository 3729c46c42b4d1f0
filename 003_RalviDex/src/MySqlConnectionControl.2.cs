/*
 * Panel of editors for database server connection settings: host, port, user name, password,
 * timeout and database. ReadSettings has an external binder create one binding per editor and
 * stores each one, and the public getters return those bindings, so they are null until
 * ReadSettings has run. The database drop-down is refilled each time it opens by calling the
 * handlers registered through AddMovedHandler. The password editor shows only asterisks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

internal class MySqlConnectionControl : UserControl, IMovable
{
   private ITaggable hostBinding;
   private INumericBinding portBinding;
   private ITextBinding userBinding;
   private ITextBinding passwordBinding;
   private INumericBinding timeoutBinding;
   private ITaggable databaseBinding;
   private DatabaseListHandler databaseListRetriever;
   private IContainer components;
   public LabelControl laHost;
   private OpenFileDialog openFileDialog;
   protected SpinEdit edPort;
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

   public MySqlConnectionControl()
   {
      this.InitializeComponent();
   }

   /// <summary>
   /// Only the user and password bindings receive their label control; the other editors are bound
   /// with null.
   /// </summary>
   public void ReadSettings(IControlBinder binder)
   {
      this.SetHostBinding(binder.CreateComboEditBinding(this.edHost, null));
      this.SetPortBinding(binder.CreateSpinEditBinding(this.edPort, null));
      this.SetUserBinding(binder.CreateTextEditBinding(this.edUser, this.laUser));
      this.SetPasswordBinding(binder.CreateTextEditBinding(this.edPassword, this.laPassword));
      this.SetDatabaseBinding(binder.CreateComboEditBinding(this.edDatabase, null));
      this.SetTimeoutEditor(binder.CreateSpinEditBinding(this.edTimeout, null));
   }

   /// <summary>
   /// BeginUpdate is paired with EndUpdate in the finally block, so the items collection leaves
   /// batch mode on every exit path.
   /// </summary>
   private void edDatabase_QueryPopUp(object sender, CancelEventArgs e)
   {
      this.edDatabase.Properties.Items.BeginUpdate();
      this.Cursor = Cursors.WaitCursor;
      // Lets the wait cursor appear before the synchronous retrieval ties up the UI thread.
      System.Windows.Forms.Application.DoEvents();

      try
      {
         this.edDatabase.Properties.Items.Clear();

         try
         {
            // With no handler registered, the list stays empty and the popup still opens.
            if (this.databaseListRetriever == null)
            {
               return;
            }

            IEnumerable<string> dbs;
            // If several handlers are combined, dbs holds the value set by the last one invoked.
            this.databaseListRetriever(out dbs);
            foreach (string db in dbs)
            {
               this.edDatabase.Properties.Items.Add((object)db);
            }
         }
         catch (Exception ex)
         {
            // A failed retrieval shows its message and cancels the popup, which leaves the list
            // cleared.
            ErrorDialogForm errorDialog = new ErrorDialogForm(Form.ActiveForm);
            errorDialog.ShowError("Unable to retrieve databases.\r\n" + ex.Message);
            e.Cancel = true;
            return;
         }
      }
      finally
      {
         this.Cursor = Cursors.Default;
         this.edDatabase.Properties.Items.EndUpdate();
      }
   }

   private void edPassword_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
   {
      // Masks by length only, so "abc" shows as "***", while null or a non-string value shows as
      // empty text.
      int length = e.Value is string ? ((string)e.Value).Length : 0;
      e.DisplayText = new string('*', length);
   }

   public ITaggable Caption()
   {
      return this.hostBinding;
   }

   private void SetHostBinding(ITaggable binding)
   {
      this.hostBinding = binding;
   }

   public INumericBinding Bounds()
   {
      return this.portBinding;
   }

   private void SetPortBinding(INumericBinding binding)
   {
      this.portBinding = binding;
   }

   public ITextBinding StartNode()
   {
      return this.userBinding;
   }

   private void SetUserBinding(ITextBinding binding)
   {
      this.userBinding = binding;
   }

   public ITextBinding EndNode()
   {
      return this.passwordBinding;
   }

   private void SetPasswordBinding(ITextBinding binding)
   {
      this.passwordBinding = binding;
   }

   public INumericBinding Extent()
   {
      return this.timeoutBinding;
   }

   public void SetTimeoutEditor(INumericBinding binding)
   {
      this.timeoutBinding = binding;
   }

   public ITaggable Label()
   {
      return this.databaseBinding;
   }

   private void SetDatabaseBinding(ITaggable binding)
   {
      this.databaseBinding = binding;
   }

   /// <summary>
   /// Removing every handler sets the field back to null, which leaves the database list empty when
   /// it opens.
   /// </summary>
   public void AddMovedHandler(DatabaseListHandler handler)
   {
      this.databaseListRetriever = (DatabaseListHandler)System.Delegate.Combine(this.databaseListRetriever, handler);
   }

   public void RemoveMovedHandler(DatabaseListHandler handler)
   {
      this.databaseListRetriever = (DatabaseListHandler)System.Delegate.Remove(this.databaseListRetriever, handler);
   }

   protected override void Dispose(bool disposing)
   {
      if (disposing && this.components != null)
      {
         this.components.Dispose();
      }
      base.Dispose(disposing);
   }

   private void InitializeComponent()
   {
      this.laHost = new LabelControl();
      this.edHost = new ComboBoxEdit();
      this.laPort = new LabelControl();
      this.laUser = new LabelControl();
      this.edUser = new TextEdit();
      this.laPassword = new LabelControl();
      this.edPassword = new TextEdit();
      this.edPort = new SpinEdit();
      this.openFileDialog = new OpenFileDialog();
      this.edDatabase = new ComboBoxEdit();
      this.laDatabase = new LabelControl();
      this.edTimeout = new SpinEdit();
      this.laTimeout = new LabelControl();
      ((ISupportInitialize)this.edHost.Properties).BeginInit();
      ((ISupportInitialize)this.edUser.Properties).BeginInit();
      ((ISupportInitialize)this.edPassword.Properties).BeginInit();
      ((ISupportInitialize)this.edPort.Properties).BeginInit();
      ((ISupportInitialize)this.edDatabase.Properties).BeginInit();
      ((ISupportInitialize)this.edTimeout.Properties).BeginInit();
      this.SuspendLayout();
      // 
      // laHost
      // 
      this.laHost.Appearance.Font = new Font("Tahoma", 10F);
      this.laHost.Location = new Point(0, 3);
      this.laHost.Margin = new Padding(4);
      this.laHost.Name = "laHost";
      this.laHost.Size = new Size(25, 16);
      this.laHost.TabIndex = 0;
      this.laHost.Text = "Host";
      // 
      // edHost
      // 
      this.edHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edHost.EditValue = "";
      this.edHost.Location = new Point(85, 0);
      this.edHost.Margin = new Padding(4);
      this.edHost.Name = "edHost";
      this.edHost.Properties.Appearance.Font = new Font("Tahoma", 10F);
      this.edHost.Properties.Appearance.Options.UseFont = true;
      this.edHost.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
      this.edHost.Properties.AppearanceDropDown.Options.UseFont = true;
      this.edHost.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.edHost.Size = new Size(284, 25);
      this.edHost.TabIndex = 1;
      // 
      // laPort
      // 
      this.laPort.Appearance.Font = new Font("Tahoma", 10F);
      this.laPort.Location = new Point(0, 37);
      this.laPort.Margin = new Padding(4);
      this.laPort.Name = "laPort";
      this.laPort.Size = new Size(23, 16);
      this.laPort.TabIndex = 2;
      this.laPort.Text = "Port";
      // 
      // laUser
      // 
      this.laUser.Appearance.Font = new Font("Tahoma", 10F);
      this.laUser.Location = new Point(0, 70);
      this.laUser.Margin = new Padding(4);
      this.laUser.Name = "laUser";
      this.laUser.Size = new Size(62, 16);
      this.laUser.TabIndex = 4;
      this.laUser.Text = "User name";
      // 
      // edUser
      // 
      this.edUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edUser.Location = new Point(85, 66);
      this.edUser.Margin = new Padding(4);
      this.edUser.Name = "edUser";
      this.edUser.Properties.Appearance.Font = new Font("Tahoma", 10F);
      this.edUser.Properties.Appearance.Options.UseFont = true;
      this.edUser.Size = new Size(203, 25);
      this.edUser.TabIndex = 5;
      // 
      // laPassword
      // 
      this.laPassword.Appearance.Font = new Font("Tahoma", 10F);
      this.laPassword.Location = new Point(0, 103);
      this.laPassword.Margin = new Padding(4);
      this.laPassword.Name = "laPassword";
      this.laPassword.Size = new Size(55, 16);
      this.laPassword.TabIndex = 6;
      this.laPassword.Text = "Password";
      // 
      // edPassword
      // 
      this.edPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edPassword.Location = new Point(85, 99);
      this.edPassword.Margin = new Padding(4);
      this.edPassword.Name = "edPassword";
      this.edPassword.Properties.Appearance.Font = new Font("Tahoma", 10F);
      this.edPassword.Properties.Appearance.Options.UseFont = true;
      this.edPassword.Size = new Size(203, 25);
      this.edPassword.TabIndex = 7;
      this.edPassword.CustomDisplayText += new CustomDisplayTextEventHandler(this.edPassword_CustomDisplayText);
      // 
      // edPort
      // 
      this.edPort.EditValue = new decimal(new int[] { 3306, 0, 0, 0 });
      this.edPort.Location = new Point(85, 33);
      this.edPort.Margin = new Padding(4);
      this.edPort.Name = "edPort";
      this.edPort.Properties.Appearance.Font = new Font("Tahoma", 10F);
      this.edPort.Properties.Appearance.Options.UseFont = true;
      this.edPort.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      this.edPort.Properties.IsFloatValue = false;
      this.edPort.Properties.Mask.EditMask = "D";
      this.edPort.Properties.MaxValue = new decimal(new int[] { 65000, 0, 0, 0 });
      this.edPort.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
      this.edPort.Size = new Size(83, 25);
      this.edPort.TabIndex = 3;
      // 
      // openFileDialog
      // 
      this.openFileDialog.FileName = "private.pem";
      this.openFileDialog.Filter = "All files|*.*";
      // 
      // edDatabase
      // 
      this.edDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.edDatabase.EditValue = "";
      this.edDatabase.Location = new Point(85, 165);
      this.edDatabase.Margin = new Padding(4);
      this.edDatabase.Name = "edDatabase";
      this.edDatabase.Properties.Appearance.Font = new Font("Tahoma", 10F);
      this.edDatabase.Properties.Appearance.Options.UseFont = true;
      this.edDatabase.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
      this.edDatabase.Properties.AppearanceDropDown.Options.UseFont = true;
      this.edDatabase.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      this.edDatabase.Size = new Size(284, 25);
      this.edDatabase.TabIndex = 11;
      this.edDatabase.QueryPopUp += new CancelEventHandler(this.edDatabase_QueryPopUp);
      // 
      // laDatabase
      // 
      this.laDatabase.Appearance.Font = new Font("Tahoma", 10F);
      this.laDatabase.Location = new Point(0, 169);
      this.laDatabase.Margin = new Padding(4);
      this.laDatabase.Name = "laDatabase";
      this.laDatabase.Size = new Size(53, 16);
      this.laDatabase.TabIndex = 10;
      this.laDatabase.Text = "Database";
      // 
      // edTimeout
      // 
      this.edTimeout.EditValue = new decimal(new int[] { 30, 0, 0, 0 });
      this.edTimeout.Location = new Point(85, 132);
      this.edTimeout.Margin = new Padding(4);
      this.edTimeout.Name = "edTimeout";
      this.edTimeout.Properties.Appearance.Font = new Font("Tahoma", 10F);
      this.edTimeout.Properties.Appearance.Options.UseFont = true;
      this.edTimeout.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      this.edTimeout.Properties.IsFloatValue = false;
      this.edTimeout.Properties.Mask.EditMask = "D";
      this.edTimeout.Properties.MaxValue = new decimal(new int[] { 65000, 0, 0, 0 });
      this.edTimeout.Size = new Size(83, 25);
      this.edTimeout.TabIndex = 9;
      // 
      // laTimeout
      // 
      this.laTimeout.Appearance.Font = new Font("Tahoma", 10F);
      this.laTimeout.Location = new Point(0, 136);
      this.laTimeout.Margin = new Padding(4);
      this.laTimeout.Name = "laTimeout";
      this.laTimeout.Size = new Size(47, 16);
      this.laTimeout.TabIndex = 8;
      this.laTimeout.Text = "Timeout";
      // 
      // MySqlConnectionControl
      // 
      this.AutoScaleDimensions = new SizeF(8F, 16F);
      this.AutoScaleMode = AutoScaleMode.Font;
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
      this.Font = new Font("Microsoft Sans Serif", 10F);
      this.Margin = new Padding(4);
      this.Name = "MySqlConnectionControl";
      this.Size = new Size(369, 190);
      ((ISupportInitialize)this.edHost.Properties).EndInit();
      ((ISupportInitialize)this.edUser.Properties).EndInit();
      ((ISupportInitialize)this.edPassword.Properties).EndInit();
      ((ISupportInitialize)this.edPort.Properties).EndInit();
      ((ISupportInitialize)this.edDatabase.Properties).EndInit();
      ((ISupportInitialize)this.edTimeout.Properties).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
   }
}
