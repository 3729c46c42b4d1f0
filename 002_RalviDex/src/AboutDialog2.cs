/*
 * Shows an about box built on ConfirmationDialog2, with a logo and DevExpress labels laid out as
 * caption and value rows. The two-argument constructor builds the controls first and then asks the
 * DialogContext to wrap eight of them, which the public Get accessors expose. The button panel
 * keeps only the OK button visible. The two hyperlink labels open whatever text they currently
 * show, so changing their Text also changes their targets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.About;
using DevExpress.XtraEditors;

internal sealed class AboutDialog2 : ConfirmationDialog2, IValueSource, IFormLayout
{
	private IContainer components;

	private LabelControl footerLabel;

	private LabelControl fourthValueLabel;

	private LabelControl fourthCaptionLabel;

	private LabelControl thirdCaptionLabel;

	private LabelControl secondCaptionLabel;

	private LabelControl firstValueLabel;

	private LabelControl firstCaptionLabel;

	private LabelControl subtitleLabel;

	private LabelControl titleLabel;

	public PictureBox LogoPictureBox;

	private LabelControl descriptionLabel;

	private HyperlinkLabelControl firstLinkLabel;

	private HyperlinkLabelControl secondLinkLabel;

	/// <summary>
	/// Each ButtonSet field stays null unless the two-argument constructor ran. Each one holds the
	/// context's wrapper for the label named in that constructor.
	/// </summary>
	private ButtonSet titleSource;

	private ButtonSet filterOrder;

	private ButtonSet secondLinkSource;

	private ButtonSet rankOrder;

	private ButtonSet firstValueSource;

	private ButtonSet stepOrder;

	private ButtonSet fourthValueSource;

	private ButtonSet levelOrder;

	[SpecialName]
	public ButtonSet GetTitleSource()
	{
		return titleSource;
	}

	private void SetTitleSource(ButtonSet value)
	{
		titleSource = value;
	}

	[SpecialName]
	public ButtonSet GetFilterOrder()
	{
		return filterOrder;
	}

	private void SetFilterOrder(ButtonSet value)
	{
		filterOrder = value;
	}

	[SpecialName]
	public ButtonSet GetSecondLinkSource()
	{
		return secondLinkSource;
	}

	private void SetSecondLinkSource(ButtonSet value)
	{
		secondLinkSource = value;
	}

	[SpecialName]
	public ButtonSet GetRankOrder()
	{
		return rankOrder;
	}

	private void SetRankOrder(ButtonSet value)
	{
		rankOrder = value;
	}

	[SpecialName]
	public ButtonSet GetFirstValueSource()
	{
		return firstValueSource;
	}

	private void SetFirstValueSource(ButtonSet value)
	{
		firstValueSource = value;
	}

	[SpecialName]
	public ButtonSet GetStepOrder()
	{
		return stepOrder;
	}

	private void SetStepOrder(ButtonSet value)
	{
		stepOrder = value;
	}

	[SpecialName]
	public ButtonSet GetFourthValueSource()
	{
		return fourthValueSource;
	}

	private void SetFourthValueSource(ButtonSet value)
	{
		fourthValueSource = value;
	}

	[SpecialName]
	public ButtonSet GetLevelOrder()
	{
		return levelOrder;
	}

	private void SetLevelOrder(ButtonSet value)
	{
		levelOrder = value;
	}

	/// <summary>
	/// Builds the controls only and creates no wrappers, so every Get accessor returns null on an
	/// instance made this way.
	/// </summary>
	public AboutDialog2()
	{
		InitializeComponent();
	}

	public AboutDialog2(DialogContext context, Form owner)
		: base(context, owner)
	{
		InitializeComponent();
		// InitializeComponent has to run before these calls, because until then the label fields
		// are null and null would be passed to CreateControlWrapper.
		SetTitleSource(context.CreateControlWrapper(titleLabel));
		SetFilterOrder(context.CreateControlWrapper(firstLinkLabel));
		SetSecondLinkSource(context.CreateControlWrapper(secondLinkLabel));
		SetRankOrder(context.CreateControlWrapper(subtitleLabel));
		SetFirstValueSource(context.CreateControlWrapper(firstValueLabel));
		SetStepOrder(context.CreateControlWrapper(fourthCaptionLabel));
		SetFourthValueSource(context.CreateControlWrapper(fourthValueLabel));
		SetLevelOrder(context.CreateControlWrapper(descriptionLabel));
		AboutHelper.Show(ProductKind.Default, new ProductStringInfo(StringLookup.GetString(-1399656794)));
	}

	/// <summary>
	/// Right-aligns OK with a 12-pixel margin. With the panel at 603 wide, the button's right edge
	/// lands at 591. The hidden cancel button is not positioned here.
	/// </summary>
	protected override void LayoutButtons()
	{
		okButton.Left = buttonPanel.Width - okButton.Width - 12;
	}

	/// <summary>
	/// Replaces the window title that InitializeComponent assigned.
	/// </summary>
	public void SetCaption(string caption)
	{
		base.Text = caption;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout is suspended while the controls are added and positioned, then resumed. Captions sit
	/// at x 93 and values at x 223, with rows 22 pixels apart from y 83 down to the description at
	/// y 171.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutDialog2));
		titleLabel = new LabelControl();
		subtitleLabel = new LabelControl();
		firstCaptionLabel = new LabelControl();
		firstValueLabel = new LabelControl();
		secondCaptionLabel = new LabelControl();
		thirdCaptionLabel = new LabelControl();
		footerLabel = new LabelControl();
		fourthValueLabel = new LabelControl();
		fourthCaptionLabel = new LabelControl();
		LogoPictureBox = new PictureBox();
		descriptionLabel = new LabelControl();
		firstLinkLabel = new HyperlinkLabelControl();
		secondLinkLabel = new HyperlinkLabelControl();
		((ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		((ISupportInitialize)contentPanel).BeginInit();
		contentPanel.SuspendLayout();
		((ISupportInitialize)LogoPictureBox).BeginInit();
		SuspendLayout();
		((XtraScrollableControl)buttonPanel).Appearance.BackColor = Color.FromArgb(240, 240, 240);
		((XtraScrollableControl)buttonPanel).Appearance.ForeColor = Color.FromArgb(40, 40, 40);
		((XtraScrollableControl)buttonPanel).Appearance.Options.UseBackColor = true;
		((XtraScrollableControl)buttonPanel).Appearance.Options.UseForeColor = true;
		buttonPanel.Controls.Add(footerLabel);
		buttonPanel.Location = new Point(0, 236);
		buttonPanel.Size = new Size(603, 50);
		buttonPanel.Controls.SetChildIndex(cancelButton, 0);
		buttonPanel.Controls.SetChildIndex(okButton, 0);
		buttonPanel.Controls.SetChildIndex(footerLabel, 0);
		((XtraScrollableControl)contentPanel).Appearance.BackColor = Color.FromArgb(240, 240, 240);
		((XtraScrollableControl)contentPanel).Appearance.ForeColor = Color.FromArgb(40, 40, 40);
		((XtraScrollableControl)contentPanel).Appearance.Options.UseBackColor = true;
		((XtraScrollableControl)contentPanel).Appearance.Options.UseForeColor = true;
		contentPanel.Controls.Add(secondLinkLabel);
		contentPanel.Controls.Add(firstLinkLabel);
		contentPanel.Controls.Add(descriptionLabel);
		contentPanel.Controls.Add(fourthValueLabel);
		contentPanel.Controls.Add(fourthCaptionLabel);
		contentPanel.Controls.Add(thirdCaptionLabel);
		contentPanel.Controls.Add(secondCaptionLabel);
		contentPanel.Controls.Add(firstValueLabel);
		contentPanel.Controls.Add(firstCaptionLabel);
		contentPanel.Controls.Add(subtitleLabel);
		contentPanel.Controls.Add(titleLabel);
		contentPanel.Controls.Add(LogoPictureBox);
		contentPanel.Size = new Size(603, 236);
		okButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		okButton.Appearance.Options.UseFont = true;
		okButton.DialogResult = DialogResult.Cancel;
		okButton.Location = new Point(516, 14);
		cancelButton.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		cancelButton.Appearance.Options.UseFont = true;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(2336, 0);
		cancelButton.Visible = false;
		titleLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 15f, FontStyle.Bold);
		titleLabel.Appearance.Options.UseFont = true;
		titleLabel.Location = new Point(93, 20);
		titleLabel.Name = StringLookup.GetString(-1399656790);
		titleLabel.Size = new Size(196, 24);
		titleLabel.TabIndex = 1;
		titleLabel.Text = StringLookup.GetString(-1399656762);
		subtitleLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Bold);
		subtitleLabel.Appearance.Options.UseFont = true;
		subtitleLabel.Location = new Point(93, 50);
		subtitleLabel.Name = StringLookup.GetString(-1399656744);
		subtitleLabel.Size = new Size(81, 16);
		subtitleLabel.TabIndex = 2;
		subtitleLabel.Text = StringLookup.GetString(-1399656716);
		firstCaptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		firstCaptionLabel.Appearance.Options.UseFont = true;
		firstCaptionLabel.Location = new Point(93, 83);
		firstCaptionLabel.Name = StringLookup.GetString(-1399656953);
		firstCaptionLabel.Size = new Size(48, 16);
		firstCaptionLabel.TabIndex = 3;
		firstCaptionLabel.Text = StringLookup.GetString(-1399656931);
		firstValueLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		firstValueLabel.Appearance.Options.UseFont = true;
		firstValueLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		firstValueLabel.Location = new Point(223, 83);
		firstValueLabel.Name = StringLookup.GetString(-1399656916);
		firstValueLabel.Size = new Size(368, 16);
		firstValueLabel.TabIndex = 4;
		firstValueLabel.Text = StringLookup.GetString(-1399656889);
		secondCaptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		secondCaptionLabel.Appearance.Options.UseFont = true;
		secondCaptionLabel.Location = new Point(93, 105);
		secondCaptionLabel.Name = StringLookup.GetString(-1399656849);
		secondCaptionLabel.Size = new Size(114, 16);
		secondCaptionLabel.TabIndex = 5;
		secondCaptionLabel.Text = StringLookup.GetString(-1399656833);
		thirdCaptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		thirdCaptionLabel.Appearance.Options.UseFont = true;
		thirdCaptionLabel.Location = new Point(93, 127);
		thirdCaptionLabel.Name = StringLookup.GetString(-1399656553);
		thirdCaptionLabel.Size = new Size(117, 16);
		thirdCaptionLabel.TabIndex = 6;
		thirdCaptionLabel.Text = StringLookup.GetString(-1399656529);
		footerLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		footerLabel.Appearance.Options.UseFont = true;
		footerLabel.Location = new Point(12, 17);
		footerLabel.Name = StringLookup.GetString(-1399656512);
		footerLabel.Size = new Size(369, 16);
		footerLabel.TabIndex = 7;
		footerLabel.Text = StringLookup.GetString(-1399656494);
		fourthValueLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		fourthValueLabel.Appearance.Options.UseFont = true;
		fourthValueLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		fourthValueLabel.Location = new Point(223, 149);
		fourthValueLabel.Name = StringLookup.GetString(-1399656674);
		fourthValueLabel.Size = new Size(368, 16);
		fourthValueLabel.TabIndex = 10;
		fourthValueLabel.Text = StringLookup.GetString(-1399656649);
		fourthCaptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		fourthCaptionLabel.Appearance.Options.UseFont = true;
		fourthCaptionLabel.Location = new Point(93, 149);
		fourthCaptionLabel.Name = StringLookup.GetString(-1399656646);
		fourthCaptionLabel.Size = new Size(81, 16);
		fourthCaptionLabel.TabIndex = 9;
		fourthCaptionLabel.Text = StringLookup.GetString(-1399678504);
		LogoPictureBox.Image = (Image)resources.GetObject(StringLookup.GetString(-1399656619));
		LogoPictureBox.Location = new Point(20, 20);
		LogoPictureBox.Name = StringLookup.GetString(-1399656608);
		LogoPictureBox.Size = new Size(64, 64);
		LogoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		LogoPictureBox.TabIndex = 0;
		LogoPictureBox.TabStop = false;
		descriptionLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		descriptionLabel.Appearance.Options.UseFont = true;
		descriptionLabel.Appearance.Options.UseTextOptions = true;
		descriptionLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
		descriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
		descriptionLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		descriptionLabel.Location = new Point(223, 171);
		descriptionLabel.Name = StringLookup.GetString(-1399656587);
		descriptionLabel.Size = new Size(368, 59);
		descriptionLabel.TabIndex = 11;
		descriptionLabel.Text = StringLookup.GetString(-1399657329);
		firstLinkLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		firstLinkLabel.Appearance.Options.UseFont = true;
		firstLinkLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		firstLinkLabel.Location = new Point(223, 105);
		firstLinkLabel.Name = StringLookup.GetString(-1399657306);
		firstLinkLabel.Size = new Size(368, 16);
		firstLinkLabel.TabIndex = 12;
		firstLinkLabel.Text = StringLookup.GetString(-1399657286);
		firstLinkLabel.HyperlinkClick += delegate
		{
			ProcessHelper.OpenTarget(firstLinkLabel.Text);
		};
		secondLinkLabel.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10f);
		secondLinkLabel.Appearance.Options.UseFont = true;
		secondLinkLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
		secondLinkLabel.Location = new Point(223, 127);
		secondLinkLabel.Name = StringLookup.GetString(-1399657251);
		secondLinkLabel.Size = new Size(368, 16);
		secondLinkLabel.TabIndex = 13;
		secondLinkLabel.Text = StringLookup.GetString(-1399657230);
		secondLinkLabel.HyperlinkClick += delegate
		{
			ProcessHelper.OpenTarget(secondLinkLabel.Text);
		};
		base.CancelButton = okButton;
		base.ClientSize = new Size(603, 286);
		base.Font = new Font(StringLookup.GetString(-1399670926), 10f);
		base.Name = StringLookup.GetString(-1399657470);
		Text = StringLookup.GetString(-1399656001);
		((ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		buttonPanel.PerformLayout();
		((ISupportInitialize)contentPanel).EndInit();
		contentPanel.ResumeLayout(false);
		contentPanel.PerformLayout();
		((ISupportInitialize)LogoPictureBox).EndInit();
		ResumeLayout(false);
	}
}
