/*
 * Dialog that shows a message beside an image with two link labels. Callers fill in the message,
 * the window title and both link texts. Clicking a link opens whatever text that link currently
 * shows.
 */
using System.Windows.Forms;

internal partial class NotFreewareFeatureForm : DialogForm, IAccessible, IRenameable {
	public NotFreewareFeatureForm() {
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	public NotFreewareFeatureForm(IControlBinder controller, Form owner) : base(controller, owner) {
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}
    
    public void Rename(string information) {
        laMessage.Text = information;
    }
    
    public void Relabel(string title) {
        this.Text = title;
    }
    
    /// <summary>
    /// The text set here is also what clicking the purchase link passes to Process.Start, so it
    /// must be an address or command that can be opened.
    /// </summary>
    public void Retag(string url) {
        laPurchaseProUrl.Text = url;
    }
    
    public void Redescribe(string url) {
        laFeaturesUrl.Text = url;
    }
    
    /// <summary>
    /// Only bOk is placed, and the designer labels it Cancel. It is right-aligned 12 pixels inside
    /// the button panel's right edge.
    /// </summary>
    protected override void LayoutButtons() {
        bOk.Left = paButtons.Width - bOk.Width - 12;
    }

    private void laFeaturesUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        System.Diagnostics.Process.Start(laFeaturesUrl.Text);
    }

    private void laPurchaseProUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        System.Diagnostics.Process.Start(laPurchaseProUrl.Text);
    }
}
