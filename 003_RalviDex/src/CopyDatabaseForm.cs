/*
 * Dialog for copying a database: it collects a target server, a target database name and a check
 * option, using the panels and buttons it inherits from DialogForm. The constructor hands each
 * editor to the control binder and exposes the bindings it gets back. Rename stores the source
 * name, which ShowForm puts in the title before showing the dialog modally.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;
using System.ComponentModel;

class CopyDatabaseForm : DialogForm, IContentNode, IAccessible
{
	private IContainer components;
    private TextEdit edTargetDatabase;
    private LabelControl laTargetDatabaseName;
    private LabelControl laDestinationServer;
    private ComboBoxEdit edTargetServer;
    private CheckEdit edSlaveOk;
    private string  m_strSourceDatabaseName;


    public CopyDatabaseForm(IControlBinder controlBinder, Form parentFormCore)
        : base(controlBinder, parentFormCore)
    {
        // DialogForm's constructor has already run its own InitializeComponent, so paButtons,
        // paMain, bOk and bCancel exist here. The editors are created here, before the Bind calls
        // receive them.
        InitializeComponent();
        Content = controlBinder.BindComboBox(edTargetServer, null);
        Container = controlBinder.BindTextEdit(edTargetDatabase, null);
        Header = controlBinder.BindCheckEdit(edSlaveOk, null);
    }

    #region Public methods

    public override void ShowForm()
    {
        // Rename must run first; otherwise the name is null and the title reads Copy database ''.
        // For example, Rename("sales") gives Copy database 'sales'.
        this.Text = String.Format("Copy database '{0}'", m_strSourceDatabaseName);
        
        // This runs before base.ShowForm because that call is a modal ShowDialog and does not
        // return until the dialog closes.
        edTargetDatabase.Focus();
        edTargetDatabase.Select();

        base.ShowForm();
	}

	#endregion

	#region IContentNode Members

    public void Rename(string strSourceDatabaseName)
    {
        m_strSourceDatabaseName = strSourceDatabaseName;
    }

    #endregion

    protected override int GetHelpTopicId()
    {
	    return 180;
    }
    #region IContentNode Members


    public ITaggable Content
    {
        get;
        private set;
    }

    /// <summary>
    /// The new modifier hides the inherited Component.Container, so this binding is reached only
    /// through a CopyDatabaseForm reference or the IContentNode method.
    /// </summary>
    public new ITextBinding Container
    {
        get;
        private set;
    }

    public ICheckBinding Header
    {
        get;
        private set;
    }

    // IContentNode reads the three bindings as methods.
    ITaggable IContentNode.Content() => Content;
    ITextBinding IContentNode.Container() => Container;
    ICheckBinding IContentNode.Header() => Header;

    #endregion

    #region Component Designer generated code

    protected override void Dispose( bool disposing )
    {
		if( disposing && ( this.components != null ) )
        {
            this.components.Dispose();
        }
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
        this.edTargetDatabase = new DevExpress.XtraEditors.TextEdit();
        this.laTargetDatabaseName = new DevExpress.XtraEditors.LabelControl();
        this.laDestinationServer = new DevExpress.XtraEditors.LabelControl();
        this.edSlaveOk = new DevExpress.XtraEditors.CheckEdit();
        this.edTargetServer = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
        this.paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edTargetDatabase.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edSlaveOk.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.edTargetServer.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        this.paButtons.Location = new System.Drawing.Point(0, 114);
        this.paButtons.Size = new System.Drawing.Size(554, 50);
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.edTargetServer);
        this.paMain.Controls.Add(this.edSlaveOk);
        this.paMain.Controls.Add(this.laDestinationServer);
        this.paMain.Controls.Add(this.edTargetDatabase);
        this.paMain.Controls.Add(this.laTargetDatabaseName);
        this.paMain.Size = new System.Drawing.Size(554, 114);
        // 
        // ok
        // 
        this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bOk.Appearance.Options.UseFont = true;
        this.bOk.Location = new System.Drawing.Point(384, 13);
        this.bOk.Margin = new System.Windows.Forms.Padding(4);
        // 
        // cancel
        // 
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bCancel.Location = new System.Drawing.Point(467, 13);
        this.bCancel.Margin = new System.Windows.Forms.Padding(4);
        // 
        // edTargetDatabase
        // 
        this.edTargetDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.edTargetDatabase.Location = new System.Drawing.Point(166, 48);
        this.edTargetDatabase.Name = "edTargetDatabase";
        this.edTargetDatabase.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edTargetDatabase.Properties.Appearance.Options.UseFont = true;
        this.edTargetDatabase.Size = new System.Drawing.Size(376, 25);
        this.edTargetDatabase.TabIndex = 3;
        // 
        // laTargetDatabaseName
        // 
        this.laTargetDatabaseName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laTargetDatabaseName.Location = new System.Drawing.Point(15, 52);
        this.laTargetDatabaseName.Name = "laTargetDatabaseName";
        this.laTargetDatabaseName.Size = new System.Drawing.Size(130, 16);
        this.laTargetDatabaseName.TabIndex = 2;
        this.laTargetDatabaseName.Text = "Target database name";
        // 
        // laDestinationServer
        // 
        this.laDestinationServer.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laDestinationServer.Location = new System.Drawing.Point(15, 20);
        this.laDestinationServer.Name = "laDestinationServer";
        this.laDestinationServer.Size = new System.Drawing.Size(114, 16);
        this.laDestinationServer.TabIndex = 0;
        this.laDestinationServer.Text = "Target server name";
        // 
        // edSlaveOk
        // 
        this.edSlaveOk.Location = new System.Drawing.Point(164, 79);
        this.edSlaveOk.Name = "edSlaveOk";
        this.edSlaveOk.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edSlaveOk.Properties.Appearance.Options.UseFont = true;
        this.edSlaveOk.Properties.Caption = "slaveOk";
        this.edSlaveOk.Size = new System.Drawing.Size(75, 21);
        this.edSlaveOk.TabIndex = 4;
        // 
        // edTargetServer
        // 
        this.edTargetServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.edTargetServer.Location = new System.Drawing.Point(166, 17);
        this.edTargetServer.Name = "edTargetServer";
        this.edTargetServer.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edTargetServer.Properties.Appearance.Options.UseFont = true;
        this.edTargetServer.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
        this.edTargetServer.Properties.AppearanceDropDown.Options.UseFont = true;
        this.edTargetServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.edTargetServer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.edTargetServer.Size = new System.Drawing.Size(376, 25);
        this.edTargetServer.TabIndex = 1;
        // 
        // CopyDatabaseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bCancel;
        this.ClientSize = new System.Drawing.Size(554, 164);
        this.HelpButton = true;
        this.Margin = new System.Windows.Forms.Padding(4);
        this.Name = "CopyDatabaseForm";
        this.Text = "Copy database";
        ((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
        this.paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        this.paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.edTargetDatabase.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edSlaveOk.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.edTargetServer.Properties)).EndInit();
        this.ResumeLayout(false);

	}
	#endregion
}
