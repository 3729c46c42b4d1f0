/*
 * Shows a web page inside a child form, starting with only a "please wait" label visible. Save
 * stores a URL, shows it in the status bar and opens it in the browser. Load replaces the wait
 * label with an error message. The toolbar buttons move through the browser's history or return to
 * the stored URL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

partial class HttpConsoleForm : BaseChildForm, IDocumentSaver, IWidget {
	/// <summary>
	/// Set by Save and reused by the Home button.
	/// </summary>
	string _baseUrl;

	public HttpConsoleForm() {
		InitializeComponent();
		bsiState.Caption = String.Empty;
		edError.Visible = false;
		laWait.Visible = true;
		webBrowser.Visible = false;
	}

	protected override Image GetIconImage() {
		return ImageResources2.GetHttpConsoleIcon();
	}

	#region IDocumentSaver Members

	public void Save(string url) {
		_baseUrl = url;
		bsiState.Caption = url;
		laWait.Visible = false;
		webBrowser.Visible = true;
		webBrowser.Navigate(url);
	}

	/// <summary>
	/// The browser stays hidden here, so only the message is shown.
	/// </summary>
	public void Load(string message) {
		laWait.Visible = false;
		edError.Message = message;
		edError.Visible = true;
	}

	#endregion

	private void bbHome_ItemClick(object sender, ItemClickEventArgs e) {
		webBrowser.Navigate(_baseUrl);
	}

	private void bbGoBack_ItemClick(object sender, ItemClickEventArgs e) {
		webBrowser.GoBack();
	}

	private void bbGoNext_ItemClick(object sender, ItemClickEventArgs e) {
		webBrowser.GoForward();
	}

	private void bbRefresh_ItemClick(object sender, ItemClickEventArgs e) {
		webBrowser.Refresh();
	}

	protected override BarManager[] GetBarManagers() {
		return new BarManager[] { barManager };
	}
}
