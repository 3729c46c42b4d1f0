/*
 * A modal message box built on ConfirmationDialog3 that shows word-wrapped text beside an icon,
 * with a single OK button. ShowErrorMessage and ShowInfoMessage swap the icon before showing.
 * ShowMessage keeps whatever image is current, which starts as the one loaded from the form's
 * resources. The inherited cancel button is hidden and disabled. OK is given DialogResult.Cancel
 * and set as the form's CancelButton, so both OK and Escape close the dialog with Cancel.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.Utils;

internal sealed class ImageMessageDialog : ConfirmationDialog3
{
	private System.ComponentModel.IContainer components;

	private PictureEdit pictureEdit;

	private LabelControl messageLabel;

	public ImageMessageDialog(Form owner)
		: base(owner)
	{
		InitializeComponent();
	}

	/// <summary>
	/// A call with only an owner binds to the constructor above, so these defaults apply only when
	/// a width or height is also passed.
	/// </summary>
	public ImageMessageDialog(Form owner, int width = 470, int height = 180)
		: base(owner)
	{
		InitializeComponent();
		// These are set after InitializeComponent has applied the designer ClientSize, so they
		// override it.
		base.Width = width;
		base.Height = height;
	}

	public void ShowMessage(string message)
	{
		SetMessage(message);
		ShowDialogResult();
	}

	public void ShowErrorMessage(string message)
	{
		pictureEdit.Image = ImageResources6.GetBitmapTertiary();
		ShowMessage(message);
	}

	public void ShowInfoMessage(string message)
	{
		pictureEdit.Image = ImageResources6.GetBitmapQuinary();
		ShowMessage(message);
	}

	protected override void LayoutButtons()
	{
		// Keeps OK right-aligned, 12 pixels from the button panel's right edge.
		okButton.Left = buttonPanel.Width - okButton.Width - 12;
	}

	public string GetMessage()
	{
		return messageLabel.Text;
	}

	public void SetMessage(string message)
	{
		messageLabel.Text = message;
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageMessageDialog));
		pictureEdit = new PictureEdit();
		messageLabel = new LabelControl();
		((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)contentPanel).BeginInit();
		contentPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)pictureEdit.Properties).BeginInit();
		base.SuspendLayout();
		buttonPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		buttonPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		buttonPanel.Appearance.Options.UseBackColor = true;
		buttonPanel.Appearance.Options.UseForeColor = true;
		buttonPanel.Location = new System.Drawing.Point(0, 111);
		buttonPanel.Margin = new System.Windows.Forms.Padding(4);
		contentPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
		contentPanel.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
		contentPanel.Appearance.Options.UseBackColor = true;
		contentPanel.Appearance.Options.UseForeColor = true;
		contentPanel.Controls.Add(messageLabel);
		contentPanel.Controls.Add(pictureEdit);
		contentPanel.Margin = new System.Windows.Forms.Padding(4);
		contentPanel.Size = new System.Drawing.Size(524, 111);
		okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
		okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		okButton.Appearance.Options.UseFont = true;
		okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		okButton.Location = new System.Drawing.Point(246, 14);
		okButton.LookAndFeel.UseDefaultLookAndFeel = false;
		okButton.Margin = new System.Windows.Forms.Padding(4);
		cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
		cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		cancelButton.Appearance.Options.UseFont = true;
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Enabled = false;
		cancelButton.Location = new System.Drawing.Point(-15, 14);
		cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
		cancelButton.Margin = new System.Windows.Forms.Padding(4);
		cancelButton.Text = StringLookup.GetString(-1399657726);
		cancelButton.Visible = false;
		pictureEdit.Dock = System.Windows.Forms.DockStyle.Left;
		pictureEdit.EditValue = resources.GetObject(StringLookup.GetString(-1399657411));
		pictureEdit.Location = new System.Drawing.Point(0, 0);
		pictureEdit.Margin = new System.Windows.Forms.Padding(4);
		pictureEdit.Name = StringLookup.GetString(-1399657390);
		pictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
		pictureEdit.Properties.Appearance.Options.UseBackColor = true;
		pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		pictureEdit.Properties.ReadOnly = true;
		pictureEdit.Size = new System.Drawing.Size(66, 111);
		pictureEdit.TabIndex = 0;
		messageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
		messageLabel.Appearance.Options.UseFont = true;
		messageLabel.Appearance.Options.UseTextOptions = true;
		messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		messageLabel.Location = new System.Drawing.Point(66, 0);
		messageLabel.Margin = new System.Windows.Forms.Padding(4);
		messageLabel.Name = StringLookup.GetString(-1399657363);
		messageLabel.Padding = new System.Windows.Forms.Padding(0, 0, 21, 0);
		messageLabel.Size = new System.Drawing.Size(458, 111);
		messageLabel.TabIndex = 1;
		messageLabel.Text = StringLookup.GetString(-1399657358);
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.CancelButton = okButton;
		base.ClientSize = new System.Drawing.Size(524, 161);
		Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		base.Margin = new System.Windows.Forms.Padding(4);
		base.Name = StringLookup.GetString(-1399706992);
		Text = StringLookup.GetString(-1399674446);
		((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)contentPanel).EndInit();
		contentPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)pictureEdit.Properties).EndInit();
		base.ResumeLayout(false);
	}
}
