/*
 * Widget base control holding a tab control anchored to all four edges, with one preselected page.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;

internal class TabHostControl : ManagedUserControl {
	private System.ComponentModel.IContainer components;
	public XtraTabControl tabControl;
	public XtraTabPage tabPage;

	public TabHostControl() {
		InitializeComponent();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		tabControl = new XtraTabControl();
		tabPage = new XtraTabPage();
		((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
		tabControl.SuspendLayout();
		SuspendLayout();
		tabControl.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
		tabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
		tabControl.HeaderOrientation = TabOrientation.Horizontal;
		tabControl.Location = new System.Drawing.Point(9, 9);
		tabControl.Name = StringLookup.GetString(-1399657045);
		tabControl.PaintStyleName = StringLookup.GetString(-1399672465);
		tabControl.SelectedTabPage = tabPage;
		tabControl.Size = new System.Drawing.Size(445, 328);
		tabControl.TabIndex = 0;
		tabControl.TabPages.AddRange(new XtraTabPage[] {
			tabPage
		});
		tabPage.Name = StringLookup.GetString(-1399657032);
		tabPage.Size = new System.Drawing.Size(439, 302);
		tabPage.Text = StringLookup.GetString(-1399657013);
		Controls.Add(tabControl);
		Name = StringLookup.GetString(-1399656988);
		Size = new System.Drawing.Size(461, 343);
		((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
		tabControl.ResumeLayout(false);
		ResumeLayout(false);
	}
}
