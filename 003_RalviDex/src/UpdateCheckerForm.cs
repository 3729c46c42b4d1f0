/*
 * Shows HTML passed in as text inside the dialog's embedded browser. Navigation inside the browser
 * is cancelled, and http or https targets are opened by the system instead, so the shown content
 * stays on screen.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;

public class UpdateCheckerForm : DialogForm, INode, IButtonSetter
{
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.WebBrowser webBrowser;
	
	public UpdateCheckerForm(IControlFactory mainForm, Form activeForm) : base(mainForm, activeForm)
	{
		InitializeComponent();
	}
	
	/// <summary>
	/// The cancelling Navigating handler would block this load, so it is detached first and
	/// reattached in DocumentCompleted when there is no document yet, or right after writing into
	/// the existing one.
	/// </summary>
	public void SetButtonText(string result)
	{
		webBrowser.Navigating -= new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
		
		if (webBrowser.Document == null)
		{
			// Removing before adding keeps a single subscription across repeated calls.
			webBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
			webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
			webBrowser.DocumentText = result;
		}
		else
		{
			webBrowser.Document.OpenNew(false);
			webBrowser.Document.Write(result);
			webBrowser.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
		}
	}
	
	void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
	{
		webBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
		webBrowser.Navigating -= new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
		webBrowser.Navigating += new WebBrowserNavigatingEventHandler(webBrowser_Navigating);
	}
	
	void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
	{
		e.Cancel = true;
		
		if (e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps)
			Process.Start(e.Url.AbsoluteUri);
	}

	protected override void Dispose(bool disposing)
	{
		if( disposing && components != null)
			components.Dispose();
		
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.webBrowser = new System.Windows.Forms.WebBrowser();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Location = new System.Drawing.Point(0, 377);
		this.paButtons.Size = new System.Drawing.Size(593, 50);
		this.paButtons.TabIndex = 1;
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.webBrowser);
		this.paMain.Size = new System.Drawing.Size(593, 377);
		this.paMain.TabIndex = 0;
		// 
		// bOk
		// 
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new System.Drawing.Point(375, 13);
		this.bOk.Size = new System.Drawing.Size(100, 25);
		this.bOk.Text = "Download";
		// 
		// bCancel
		// 
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(481, 13);
		this.bCancel.Size = new System.Drawing.Size(100, 25);
		this.bCancel.Text = "Close";
		// 
		// webBrowser
		// 
		this.webBrowser.Location = new System.Drawing.Point(12, 12);
		this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		this.webBrowser.Name = "webBrowser";
		this.webBrowser.Size = new System.Drawing.Size(569, 353);
		this.webBrowser.TabIndex = 0;
		this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
		// 
		// UpdateCheckerForm
		// 
		this.AcceptButton = this.bOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.bCancel;
		this.ClientSize = new System.Drawing.Size(593, 427);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Name = "UpdateCheckerForm";
		this.Text = "Update is available";
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
