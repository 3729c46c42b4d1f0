/*
 * Dialog that shows HTML in an embedded WebBrowser and cancels every navigation from it, passing
 * the target URL to ProcessHelper.OpenTarget instead. AddTag loads new HTML with the Navigating
 * handler detached, so the load is not cancelled. It reattaches the handler once the content is in
 * place.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class BrowserForm2 : ConfirmationDialog2, IBrowserView, IFormLayout
{
    private IContainer components;
    private WebBrowser webBrowser;

    public BrowserForm2(DialogContext context, Form owner) : base(context, owner)
    {
        InitializeComponent();
    }

    public void AddTag(string html)
    {
        // Detached first so that loading the new HTML is not treated as a link click and
        // cancelled.
        webBrowser.Navigating -= OnNavigating;
        if (webBrowser.Document == null)
        {
            webBrowser.DocumentCompleted -= OnInitialDocumentCompleted;
            // Removing before adding keeps repeated calls from stacking the handler.
            webBrowser.DocumentCompleted += OnInitialDocumentCompleted;
            webBrowser.DocumentText = html;
        }
        else
        {
            webBrowser.Document.OpenNew(false);
            webBrowser.Document.Write(html);
            webBrowser.Navigating += OnNavigating;
        }
    }

    private void OnInitialDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        webBrowser.DocumentCompleted -= OnInitialDocumentCompleted;
        webBrowser.Navigating -= OnNavigating;
        webBrowser.Navigating += OnNavigating;
    }

    private void OnNavigating(object sender, WebBrowserNavigatingEventArgs e)
    {
        e.Cancel = true;
        ProcessHelper.OpenTarget(e.Url.AbsoluteUri);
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
        this.webBrowser = new System.Windows.Forms.WebBrowser();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.Location = new System.Drawing.Point(0, 377);
        this.buttonPanel.Size = new System.Drawing.Size(593, 50);
        this.buttonPanel.TabIndex = 1;
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.webBrowser);
        this.contentPanel.Size = new System.Drawing.Size(593, 377);
        this.contentPanel.TabIndex = 0;
        // 
        // okButton
        // 
        this.okButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.okButton.Appearance.Options.UseFont = true;
        this.okButton.Location = new System.Drawing.Point(375, 13);
        this.okButton.Size = new System.Drawing.Size(100, 25);
        this.okButton.Text = StringLookup.GetString(-1399704651);
        // 
        // cancelButton
        // 
        this.cancelButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.cancelButton.Appearance.Options.UseFont = true;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(481, 13);
        this.cancelButton.Size = new System.Drawing.Size(100, 25);
        this.cancelButton.Text = StringLookup.GetString(-1399671800);
        // 
        // webBrowser
        // 
        this.webBrowser.Location = new System.Drawing.Point(12, 12);
        this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser.Name = StringLookup.GetString(-1399701821);
        this.webBrowser.Size = new System.Drawing.Size(569, 353);
        this.webBrowser.TabIndex = 0;
        this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.OnNavigating);
        // 
        // BrowserForm2
        // 
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(593, 427);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.Name = StringLookup.GetString(-1399704636);
        this.Text = StringLookup.GetString(-1399704612);
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
