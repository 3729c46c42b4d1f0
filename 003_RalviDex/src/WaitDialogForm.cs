/*
 * Modal wait window that shows a progress image beside a line of text. ShowWait blocks its caller
 * until CloseWait runs. The closing handler cancels any close that CloseWait did not start, so the
 * user cannot dismiss the window.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#region WaitDialogForm

public class WaitDialogForm : Form
{
	#region Vars
	private readonly Form _owner;
	private bool _endWait;
	private IContainer components;
	private PictureBox pbWait;
	private LabelControl laText;
	#endregion

	#region Constructor
	public WaitDialogForm(Form owner)
	{
		_owner = owner;
		InitializeComponent();
	}
	#endregion

	#region Methods

	#region Public methods

	public void  ShowWait(string title)
	{
		WaitText = title;
		ShowDialog(_owner);
	}
	/// <summary>
	/// The flag must be set before Close, or the FormClosing handler cancels the close.
	/// </summary>
	public void CloseWait()
	{
		_endWait = true;
		Close();
	}
	#endregion

	#endregion

	private void WaitDialogForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		e.Cancel = !_endWait;
	}

	public string WaitText { get { return laText.Text; } set { laText.Text = value; } }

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
		pbWait = new PictureBox();
		laText = new LabelControl();
		((ISupportInitialize)pbWait).BeginInit();
		SuspendLayout();
		pbWait.Dock = DockStyle.Left;
		pbWait.Image = ImageResources8.GetProgressImage();
		pbWait.Location = new Point(0, 0);
		pbWait.Name = "pbWait";
		pbWait.Size = new Size(97, 115);
		pbWait.SizeMode = PictureBoxSizeMode.CenterImage;
		pbWait.TabIndex = 3;
		pbWait.TabStop = false;
		laText.Appearance.Font = new Font("Tahoma", 10f);
		laText.AutoSizeMode = LabelAutoSizeMode.None;
		laText.Dock = DockStyle.Fill;
		laText.Location = new Point(97, 0);
		laText.Margin = new Padding(4);
		laText.Name = "laText";
		laText.Padding = new Padding(0, 15, 15, 15);
		laText.Size = new Size(430, 115);
		laText.TabIndex = 4;
		laText.Text = "Text";
		AutoScaleDimensions = new SizeF(8f, 16f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(527, 115);
		Controls.Add(laText);
		Controls.Add(pbWait);
		Cursor = Cursors.Default;
		Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		Margin = new Padding(4);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "WaitDialogForm";
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		FormClosing += WaitDialogForm_FormClosing;
		((ISupportInitialize)pbWait).EndInit();
		ResumeLayout(false);
	}
}
#endregion
