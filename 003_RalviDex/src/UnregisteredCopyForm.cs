/*
 * Trial reminder dialog. Callers set the caption and HTML body text, read the buy and license-code
 * buttons as ITextEdit handles, and report the trial span so the bar shows days used.
 */
using DevExpress.XtraEditors.Controls;

public partial class UnregisteredCopyForm : DialogForm, INode, IHeaderSetter {
	ITextEdit buyNowHandle, enterCodeHandle;

	string DaysLeftString;

	public UnregisteredCopyForm() {
		InitializeComponent();
	}

	public UnregisteredCopyForm(IControlFactory controls, System.Windows.Forms.Form dialogHolder) : base(controls, dialogHolder) {
		InitializeComponent();

		SetbBuyNow(controls.CreateSimpleButton(bBuyNow));
		SetbEnterCode(controls.CreateSimpleButton(bEnterCode));
		DaysLeftString = string.Empty;
	}

	#region Protected

	protected override void LayoutButtons() {
	}

	#endregion        

	#region IHeaderSetter Members

	public void SetHeaderText(string caption) {
		Text = caption;
	}

	public void SetHeaderTooltip(string value) {
		this.edText.Text = value;
	}

	/// <summary>
	/// A total of zero hides the bar and stretches the text down to the bar's bottom edge. For
	/// example, 30 total with 10 left gives Maximum 30, Position 20 and "10 day(s) left".
	/// </summary>
	public void SetHeaderSize(int totalDays, int daysLeft) {
		edProgress.Visible = totalDays > 0;
		if(totalDays == 0) {
			edText.Height = 371;
			return;
		}
		DaysLeftString = string.Format("{0} day(s) left", daysLeft);
		edProgress.Properties.Maximum = totalDays;
		edProgress.Position = totalDays - daysLeft;
	}

	public ITextEdit GetHeaderLabel() {
		return buyNowHandle;
	}

	private void SetbBuyNow(ITextEdit value) {
		buyNowHandle = value;
	}

	public ITextEdit GetHeaderIcon() {
		return enterCodeHandle;
	}

	private void SetbEnterCode(ITextEdit value) {
		enterCodeHandle = value;
	}

	#endregion

	/// <summary>
	/// Replaces the bar's caption, which stays empty until a nonzero total is reported.
	/// </summary>
	void edProgress_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
		e.DisplayText = DaysLeftString;
	}
}
