/*
 * Lays out a fixed-size panel holding an icon, a bold centred message label and an OK button. The
 * label and the button are exposed so other code can reach them.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

internal sealed class SplashDialog : PlaceholderPanel
{
	private System.ComponentModel.IContainer components;

	private PanelControl panelControl;

	private PictureBox pictureBox;

	private SimpleButton okButton;

	private LabelControl messageLabel;

	public SplashDialog()
	{
		InitializeComponent();
	}

	public LabelControl GetMessageLabel()
	{
		return messageLabel;
	}

	public SimpleButton GetOkButton()
	{
		return okButton;
	}

	/// <summary>
	/// The designer container is released only when disposing is true.
	/// </summary>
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
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SplashDialog));
		panelControl = new PanelControl();
		okButton = new SimpleButton();
		messageLabel = new LabelControl();
		pictureBox = new PictureBox();
		((System.ComponentModel.ISupportInitialize)panelControl).BeginInit();
		panelControl.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
		this.SuspendLayout();
		panelControl.Controls.Add(pictureBox);
		panelControl.Controls.Add(okButton);
		panelControl.Controls.Add(messageLabel);
		panelControl.Location = new System.Drawing.Point(20, 20);
		panelControl.Name = "panelControl1";
		panelControl.Size = new System.Drawing.Size(398, 98);
		panelControl.TabIndex = 16;
		okButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f);
		okButton.Appearance.Options.UseFont = true;
		okButton.Location = new System.Drawing.Point(163, 58);
		okButton.Name = "ContinueButton";
		okButton.Size = new System.Drawing.Size(75, 25);
		okButton.TabIndex = 19;
		okButton.Text = "OK";
		messageLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		messageLabel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10f, System.Drawing.FontStyle.Bold);
		messageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		messageLabel.Location = new System.Drawing.Point(57, 17);
		messageLabel.Name = "MassageLabel";
		messageLabel.Size = new System.Drawing.Size(305, 35);
		messageLabel.TabIndex = 18;
		messageLabel.Text = "Welcome to Ark Time Portal";
		pictureBox.BackColor = System.Drawing.Color.Transparent;
		pictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox1.Image");
		pictureBox.Location = new System.Drawing.Point(15, 17);
		pictureBox.Name = "pictureBox1";
		pictureBox.Size = new System.Drawing.Size(36, 36);
		pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		pictureBox.TabIndex = 20;
		pictureBox.TabStop = false;
		this.Controls.Add(panelControl);
		this.Font = new System.Drawing.Font("Segoe UI", 10f);
		this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.Name = "MessageForm";
		this.Size = new System.Drawing.Size(587, 246);
		((System.ComponentModel.ISupportInitialize)panelControl).EndInit();
		panelControl.ResumeLayout(performLayout: false);
		panelControl.PerformLayout();
		((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
		this.ResumeLayout(performLayout: false);
	}
}
