using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// An empty panel with a light background.
/// </summary>
internal class PlaceholderPanel : UserControl
{
	/// <summary>
	/// Layout is suspended while the properties are set and resumed without forcing a layout pass.
	/// </summary>
	public PlaceholderPanel()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.BackColor = SystemColors.ControlLightLight;
		this.Name = StringLookup.GetString(-1399674197);
		this.Size = new Size(229, 78);
		this.ResumeLayout(false);
	}
}
