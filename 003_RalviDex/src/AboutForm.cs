/*
 * Shows product, version and registration details in a dialog and gives eight of its labels to
 * outside code as ILabelHandle values. The constructor that takes a factory wraps each designer
 * label once through CreateControlHost and keeps it in a field. The ITextNode getters then return
 * those fields under positional names.
 */
using System.Diagnostics;
using System.Windows.Forms;

public partial class AboutForm : DialogForm, INode, ITextNode {
	ILabelHandle productNameHandle, companyWebSiteValueHandle, productHomePageValueHandle, versionTypeHandle;
	ILabelHandle versionNumberValueHandle, registeredHandle, regUserNameValueHandle, regAdditionalInfoHandle;

	/// <summary>
	/// No handles are created on this path, so every ITextNode getter returns null.
	/// </summary>
	public AboutForm() {
		InitializeComponent();
	}

	public AboutForm(IControlFactory controls, Form dialogHolder) : base(controls, dialogHolder) {
		InitializeComponent();

		// InitializeComponent must run before these calls, because it creates the labels that are
		// wrapped here.
		SetlaProductName(controls.CreateControlHost(laProductName));
		SetlaCompanyWebSiteValue(controls.CreateControlHost(laCompanyWebSiteValue));
		SetlaProductHomePageValue(controls.CreateControlHost(laProductHomePageValue));
		SetlaVersionType(controls.CreateControlHost(laVersionType));
		SetlaVersionNumberValue(controls.CreateControlHost(laVersionNumberValue));
		SetlaRegistered(controls.CreateControlHost(laRegistered));
		SetlaRegUserNameValue(controls.CreateControlHost(laRegUserNameValue));
		SetlaRegAdditionalInfo(controls.CreateControlHost(laRegAdditionalInfo));
	}

	#region Protected

	/// <summary>
	/// Right-aligns the only visible button with a 12-pixel margin; the panel is 603 wide, so the
	/// button's right edge lands at 591 whatever its width.
	/// </summary>
	protected override void LayoutButtons() {
		bOk.Left = paButtons.Width - bOk.Width - 12;
	}

	#endregion

	#region Event Handlers

	/// <summary>
	/// Opens the link's displayed text through the shell, so changing that text also changes what
	/// gets opened.
	/// </summary>
	private void laCompanyWebSiteValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		Process.Start(laCompanyWebSiteValue.Text);
	}

	private void laProductHomePageValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		Process.Start(laProductHomePageValue.Text);
	}

	#endregion

	#region ITextNode Members

	public void SetText(string caption) {
		Text = caption;
	}

	/// <summary>
	/// The getter names do not describe the labels. This one returns the product name label, and
	/// each getter below maps to one fixed label.
	/// </summary>
	public ILabelHandle GetLeftNode() {
		return productNameHandle;
	}

	private void SetlaProductName(ILabelHandle value) {
		productNameHandle = value;
	}

	public ILabelHandle GetRightNode() {
		return companyWebSiteValueHandle;
	}

	private void SetlaCompanyWebSiteValue(ILabelHandle value) {
		companyWebSiteValueHandle = value;
	}

	public ILabelHandle GetTopNode() {
		return productHomePageValueHandle;
	}

	private void SetlaProductHomePageValue(ILabelHandle value) {
		productHomePageValueHandle = value;
	}

	public ILabelHandle GetBottomNode() {
		return versionTypeHandle;
	}

	private void SetlaVersionType(ILabelHandle value) {
		versionTypeHandle = value;
	}

	public ILabelHandle GetFirstChild() {
		return versionNumberValueHandle;
	}

	private void SetlaVersionNumberValue(ILabelHandle value) {
		versionNumberValueHandle = value;
	}

	public ILabelHandle GetLastChild() {
		return registeredHandle;
	}

	private void SetlaRegistered(ILabelHandle value) {
		registeredHandle = value;
	}

	public ILabelHandle GetNextSibling() {
		return regUserNameValueHandle;
	}

	private void SetlaRegUserNameValue(ILabelHandle value) {
		regUserNameValueHandle = value;
	}

	public ILabelHandle GetPreviousSibling() {
		return regAdditionalInfoHandle;
	}

	private void SetlaRegAdditionalInfo(ILabelHandle value) {
		regAdditionalInfoHandle = value;
	}

	#endregion
}
