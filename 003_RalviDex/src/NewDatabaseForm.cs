using System.Windows.Forms;

/// <summary>
/// New-database dialog: one name editor; OK is enabled by the presenter while the name is valid.
/// </summary>
public class NewDatabaseForm : DialogForm, IDatabaseListView
{
	private readonly ITextBinding databaseBinding;
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.TextEdit edDatabaseName;
	private DevExpress.XtraEditors.LabelControl laDatabaseName;

	public NewDatabaseForm(IControlBinder controlFactory, Form owner) : base(controlFactory, owner)
	{
		this.InitializeComponent();
		this.databaseBinding = controlFactory.CreateTextEditBinding(this.edDatabaseName, this.laDatabaseName);
	}

	public override void ShowForm()
	{
		this.edDatabaseName.Focus();
		this.edDatabaseName.Select();
		base.ShowForm();
	}

	ITextBinding IDatabaseListView.DatabaseEditor
	{
		get { return this.databaseBinding; }
	}

	IColumnView IDatabaseListView.AcceptButton
	{
		get { return this.GetOkBinding(); }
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
		this.edDatabaseName = new DevExpress.XtraEditors.TextEdit();
		this.laDatabaseName = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.edDatabaseName.Properties)).BeginInit();
		this.SuspendLayout();
		this.paButtons.Location = new System.Drawing.Point(0, 70);
		this.paButtons.Size = new System.Drawing.Size(511, 50);
		this.paMain.Controls.Add(this.edDatabaseName);
		this.paMain.Controls.Add(this.laDatabaseName);
		this.paMain.Size = new System.Drawing.Size(511, 70);
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new System.Drawing.Point(341, 12);
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(424, 12);
		this.edDatabaseName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.edDatabaseName.Location = new System.Drawing.Point(107, 25);
		this.edDatabaseName.Name = "edDatabaseName";
		this.edDatabaseName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.edDatabaseName.Properties.Appearance.Options.UseFont = true;
		this.edDatabaseName.Size = new System.Drawing.Size(392, 25);
		this.edDatabaseName.TabIndex = 4;
		this.laDatabaseName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laDatabaseName.Location = new System.Drawing.Point(12, 29);
		this.laDatabaseName.Name = "laDatabaseName";
		this.laDatabaseName.Size = new System.Drawing.Size(74, 16);
		this.laDatabaseName.TabIndex = 3;
		this.laDatabaseName.Text = "数据库名称";
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(511, 120);
		this.Name = "NewDatabaseForm";
		this.Text = "新建数据库";
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.edDatabaseName.Properties)).EndInit();
		this.ResumeLayout(false);
	}
}
