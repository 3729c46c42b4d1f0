using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Error panel of the server windows: the error icon beside a wrapped message.
/// </summary>
public class ErrorInfoControl : UserControl
{
	private readonly PictureBox icon;

	private readonly System.Windows.Forms.Label message;

	public ErrorInfoControl()
	{
		this.icon = new PictureBox();
		this.icon.Image = SystemIcons.Error.ToBitmap();
		this.icon.SizeMode = PictureBoxSizeMode.AutoSize;
		this.icon.Dock = DockStyle.Left;
		this.message = new System.Windows.Forms.Label();
		this.message.Dock = DockStyle.Fill;
		this.message.TextAlign = ContentAlignment.MiddleLeft;
		this.message.Padding = new Padding(8, 0, 0, 0);
		base.Controls.Add(this.message);
		base.Controls.Add(this.icon);
	}

	public string Message
	{
		get
		{
			return this.message.Text;
		}
		set
		{
			this.message.Text = value;
		}
	}
}
