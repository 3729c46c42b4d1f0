/*
 * Modal progress dialog that cannot be closed by the user: FormClosing is cancelled until
 * FinishAndClose sets canClose. ReportProgress may be called from any thread and shows the highest
 * percentage seen so far.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class ProgressDialog : FixedSizeDialog {
	private readonly Form ownerForm;
	private object syncRoot = new object();
	private bool canClose;
	private int maxPercent;
	private System.ComponentModel.IContainer components;
	private LabelControl messageLabel;
	private LabelControl titleLabel;
	private PictureBox iconPicture;
	private LabelControl percentLabel;

	public ProgressDialog() {
		InitializeComponent();
	}

	public ProgressDialog(Form owner) {
		if (owner == null) {
			throw new ArgumentNullException(StringLookup.GetString(-1399769119));
		}

		ownerForm = owner;
		InitializeComponent();
		percentLabel.Text = string.Empty;
	}

	public void ShowModal() {
		ShowDialog(ownerForm);
	}

	public void FinishAndClose() {
		canClose = true;
		Close();
	}

	/// <summary>
	/// Off the UI thread the value is recorded first and then re-posted as 0, and Math.Max keeps
	/// the larger value, so the UI-thread pass shows the stored maximum. For example, reports of 40
	/// then 25 still show 40, and a maximum of 0 leaves the label empty.
	/// </summary>
	public void ReportProgress(int percent) {
		lock (syncRoot) {
			maxPercent = Math.Max(maxPercent, percent);
		}

		if (InvokeRequired) {
			BeginInvoke(new ProgressCallback(ReportProgress), new object[] {
				0
			});
			return;
		}

		lock (syncRoot) {
			percentLabel.Text = maxPercent == 0 ? string.Empty : $"{maxPercent}{StringLookup.GetString(-1399723740)}";
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	internal delegate void ProgressCallback(int percent);

	private void InitializeComponent() {
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ProgressDialog));
		messageLabel = new LabelControl();
		titleLabel = new LabelControl();
		iconPicture = new PictureBox();
		percentLabel = new LabelControl();
		((System.ComponentModel.ISupportInitialize)(iconPicture)).BeginInit();
		SuspendLayout();
		messageLabel.Anchor = (AnchorStyles)((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
		((AppearanceObject)messageLabel.Appearance).Font = new Font(StringLookup.GetString(-1399672646), 10f);
		messageLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		messageLabel.Location = new System.Drawing.Point(100, 42);
		messageLabel.Name = StringLookup.GetString(-1399723697);
		messageLabel.Size = new System.Drawing.Size(458, 48);
		messageLabel.TabIndex = 5;
		messageLabel.Text = resources.GetString(StringLookup.GetString(-1399769100));
		titleLabel.Anchor = (AnchorStyles)((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
		((AppearanceObject)titleLabel.Appearance).Font = new Font(StringLookup.GetString(-1399672646), 10f, System.Drawing.FontStyle.Bold);
		titleLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		titleLabel.Location = new System.Drawing.Point(100, 20);
		titleLabel.Name = StringLookup.GetString(-1399809710);
		titleLabel.Size = new System.Drawing.Size(458, 16);
		titleLabel.TabIndex = 6;
		titleLabel.Text = StringLookup.GetString(-1399722506);
		iconPicture.Dock = DockStyle.Left;
		iconPicture.Image = ImageResources7.LoadBitmap30();
		iconPicture.Location = new System.Drawing.Point(0, 0);
		iconPicture.Name = StringLookup.GetString(-1399709671);
		iconPicture.Size = new System.Drawing.Size(97, 111);
		iconPicture.SizeMode = PictureBoxSizeMode.CenterImage;
		iconPicture.TabIndex = 7;
		iconPicture.TabStop = false;
		percentLabel.Anchor = (AnchorStyles)((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
		((AppearanceObject)percentLabel.Appearance).Font = new Font(StringLookup.GetString(-1399672646), 10f, System.Drawing.FontStyle.Bold);
		((AppearanceObject)percentLabel.Appearance).TextOptions.HAlignment = HorzAlignment.Center;
		percentLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		percentLabel.Location = new System.Drawing.Point(12, 83);
		percentLabel.Name = StringLookup.GetString(-1399722565);
		percentLabel.Size = new System.Drawing.Size(82, 16);
		percentLabel.TabIndex = 8;
		percentLabel.Text = StringLookup.GetString(-1399722540);
		ClientSize = new System.Drawing.Size(584, 111);
		ControlBox = false;
		Controls.Add(percentLabel);
		Controls.Add(iconPicture);
		Controls.Add(titleLabel);
		Controls.Add(messageLabel);
		Font = new Font(StringLookup.GetString(-1399670926), 10f);
		Margin = new Padding(4, 4, 4, 4);
		Name = StringLookup.GetString(-1399769338);
		Text = StringLookup.GetString(-1399769315);
		FormClosing += (sender, e) => {
			e.Cancel = !canClose;
		};
		((System.ComponentModel.ISupportInitialize)(iconPicture)).EndInit();
		ResumeLayout(false);
	}
}
