using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;

/// <summary>
/// Base of the object editors (table, view): a tab control whose first page holds the object's properties.
/// </summary>
public class BaseObjectEditorForm : BaseChildForm
{
	protected XtraTabControl tcMain;
	protected XtraTabPage tpProperties;

	public BaseObjectEditorForm()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		this.tcMain = new XtraTabControl();
		this.tpProperties = new XtraTabPage();
		((ISupportInitialize)(this.tcMain)).BeginInit();
		this.tcMain.SuspendLayout();
		this.SuspendLayout();
		this.tcMain.Dock = DockStyle.Fill;
		this.tcMain.Name = "tcMain";
		this.tcMain.SelectedTabPage = this.tpProperties;
		this.tcMain.TabPages.AddRange(new XtraTabPage[] { this.tpProperties });
		this.tpProperties.Name = "tpProperties";
		this.tpProperties.Text = "Properties";
		this.Controls.Add(this.tcMain);
		this.Name = "BaseObjectEditorForm";
		((ISupportInitialize)(this.tcMain)).EndInit();
		this.tcMain.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
