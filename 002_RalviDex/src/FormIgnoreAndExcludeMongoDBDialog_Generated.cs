using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

internal sealed class ListResultForm : PreviewDialog, IFormNotifier, IFormLayout
{
	private IContainer components;

	public ListResultForm(DialogContext context, Form owner) : base(context, owner)
	{
		InitializeComponent();
	}

	/// <summary>
	/// Builds the confirmation text from the selected names; exactly one name is quoted in the
	/// message, any other count (including zero) shows the count instead.
	/// </summary>
	public void Refresh(IEnumerable<string> names)
	{
		// Materialized once so the count and the single element come from the same enumeration.
		List<string> nameList = names.ToList();
		string message;
		if (nameList.Count != 1)
		{
			message = $"{StringLookup.GetString(-1399739321)}{nameList.Count}{StringLookup.GetString(-1399739099)}";
		}
		else
		{
			message = StringLookup.GetString(-1399739266) + nameList[0] + StringLookup.GetString(-1399739093);
		}
		SetMessage(message);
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
		((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
		((System.Windows.Forms.Control)buttonPanel).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
		base.SuspendLayout();
		((DevExpress.XtraEditors.BaseStyleControl)okButton).Appearance.Font = new System.Drawing.Font("Microsoft YaHei UI", 10f);
		((DevExpress.XtraEditors.BaseStyleControl)okButton).Appearance.Options.UseFont = true;
		((System.Windows.Forms.Control)okButton).Location = new System.Drawing.Point(284, 13);
		((System.Windows.Forms.Control)okButton).Margin = new System.Windows.Forms.Padding(5);
		((DevExpress.XtraEditors.BaseStyleControl)cancelButton).Appearance.Font = new System.Drawing.Font("Microsoft YaHei UI", 10f);
		((DevExpress.XtraEditors.BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
		((System.Windows.Forms.Control)cancelButton).Location = new System.Drawing.Point(367, 13);
		base.ClientSize = new System.Drawing.Size(524, 161);
		base.Margin = new System.Windows.Forms.Padding(5);
		base.Name = "FormIgnoreAndExcludeMongoDBDialog";
		((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
		((System.Windows.Forms.Control)buttonPanel).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
		base.ResumeLayout(false);
	}
}

internal sealed class ArrayResultForm : PreviewDialog, IDatabaseNamesEditor, IFormLayout
{
	private IContainer components;

	public ArrayResultForm(DialogContext context, Form owner) : base(context, owner)
	{
		InitializeComponent();
	}

	/// <summary>
	/// Same rule as the list form: one name is shown by itself, any other count shows the number of
	/// names.
	/// </summary>
	public void SetDatabaseNames(IEnumerable<string> names)
	{
		string[] nameArray = names.ToArray();
		string message;
		if (nameArray.Length != 1)
		{
			message = $"{StringLookup.GetString(-1399739321)}{nameArray.Length}{StringLookup.GetString(-1399741271)}";
		}
		else
		{
			message = StringLookup.GetString(-1399739266) + nameArray[0] + StringLookup.GetString(-1399741243);
		}
		SetMessage(message);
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
		((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
		((System.Windows.Forms.Control)buttonPanel).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
		base.SuspendLayout();
		((DevExpress.XtraEditors.BaseStyleControl)okButton).Appearance.Font = new System.Drawing.Font("Microsoft YaHei UI", 10f);
		((DevExpress.XtraEditors.BaseStyleControl)okButton).Appearance.Options.UseFont = true;
		((System.Windows.Forms.Control)okButton).Location = new System.Drawing.Point(284, 13);
		((System.Windows.Forms.Control)okButton).Margin = new System.Windows.Forms.Padding(5);
		((DevExpress.XtraEditors.BaseStyleControl)cancelButton).Appearance.Font = new System.Drawing.Font("Microsoft YaHei UI", 10f);
		((DevExpress.XtraEditors.BaseStyleControl)cancelButton).Appearance.Options.UseFont = true;
		((System.Windows.Forms.Control)cancelButton).Location = new System.Drawing.Point(367, 13);
		base.ClientSize = new System.Drawing.Size(524, 161);
		base.Margin = new System.Windows.Forms.Padding(5);
		base.Name = "FormIgnoreAndExcludeSqlServerDialog";
		((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
		((System.Windows.Forms.Control)buttonPanel).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
		base.ResumeLayout(false);
	}
}
