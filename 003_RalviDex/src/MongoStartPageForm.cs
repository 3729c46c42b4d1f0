/*
 * Restyles the start page that the base class builds. It resizes shared controls, sets the header
 * image and adds one more divider. One accent color goes on the logo panel and all three dividers,
 * and each item key gets its own icon.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

class MongoStartPageForm : StartPageFormBase
{
	IContainer components;

	// The third divider: the base page draws two, this page adds one under the logo.
	BevelLine line3;

	public MongoStartPageForm(IControlBinder factory)
        : base(factory)
	{
		// InitializeComponent must run first because it creates line3, and the SetLineColor call
		// on line3 below would meet a null field before that.
		InitializeComponent();
		
		Color mainColor = ColorTranslator.FromHtml("#2196F3");
		paLogo.Appearance.BackColor = mainColor;
		line1.SetLineColor(mainColor);
		line2.SetLineColor(mainColor);
		line3.SetLineColor(mainColor);
		
		laVersionCaption.BackColor = Color.Transparent;
		laVersion.BackColor = Color.Transparent;
		laRegisteredTo.BackColor = Color.Transparent;
		laRegName.BackColor = Color.Transparent;
		laVersionCaption.BackColor = Color.Transparent;
		
		 ResizeSeparators();	
	}
	
    protected override Image LoadItemImage(string key)
    {
        // Keys match exactly and case-sensitively, and any key not listed falls through to the
        // null return.
        switch( key ) {
            case "tableeditor":
                return ImageResources2.GetTableIcon();
            case "vieweditor":
                return ImageResources2.GetViewIcon();
            case "funceditor":
                return ImageResources2.GetFunctionEditorIcon();
            case "shell":
                return ImageResources2.GetShellIcon();
            case "usereditor":
                return ImageResources2.GetUserEditorIcon();
            case "roleeditor":
                return ImageResources2.GetRoleEditorIcon();
        }
        return null;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Resizes and restyles controls that the base page creates; only line3 is added here.
	/// </summary>
	private void InitializeComponent()
	{
		((ISupportInitialize)(this.paLogo)).BeginInit();
		this.paLogo.SuspendLayout();
		((ISupportInitialize)(this.pbTop)).BeginInit();
		this.SuspendLayout();
		// 
		// paLogo
		// 
		this.paLogo.Size = new Size(774, 80);
		// 
		// line1
		// 
		this.line1.Size = new Size(748, 4);
		// 
		// line2
		// 
		this.line2.Size = new Size(748, 5);
		// 
		// laVersion
		// 
		this.laVersion.Appearance.BackColor = SystemColors.ActiveCaption;
		this.laVersion.Appearance.Font = new Font("Arial", 9F);
		this.laVersion.Appearance.ForeColor = Color.White;
		this.laVersion.Location = new Point(170, 39);
		this.laVersion.Size = new Size(110, 15);
		// 
		// laProductHome
		// 
		this.laProductHome.Size = new Size(279, 17);
		this.laProductHome.Text = "NoSQL Manager for MongoDB Home Page";
		// 
		// pbTop
		// 
		this.pbTop.Image = ImageResources2.GetStartPageHeaderIcon();
		this.pbTop.Size = new Size(1024, 80);
		this.pbTop.SizeMode = PictureBoxSizeMode.AutoSize;
		// 
		// laRegName
		// 
		this.laRegName.Appearance.BackColor = SystemColors.ActiveCaption;
		this.laRegName.Appearance.Font = new Font("Arial", 9F);
		this.laRegName.Appearance.ForeColor = Color.White;
		this.laRegName.Location = new Point(170, 55);
		this.laRegName.Size = new Size(62, 15);
		// 
		// laRegisteredTo
		// 
		this.laRegisteredTo.Appearance.BackColor = SystemColors.ActiveCaption;
		this.laRegisteredTo.Appearance.Font = new Font("Arial", 9F);
		this.laRegisteredTo.Appearance.ForeColor = Color.White;
		this.laRegisteredTo.Location = new Point(82, 55);
		this.laRegisteredTo.Size = new Size(77, 15);
		// 
		// laVersionCaption
		// 
		this.laVersionCaption.Appearance.BackColor = SystemColors.ActiveCaption;
		this.laVersionCaption.Appearance.Font = new Font("Arial", 9F);
		this.laVersionCaption.Appearance.ForeColor = Color.White;
		this.laVersionCaption.Location = new Point(82, 39);
		this.laVersionCaption.Size = new Size(45, 15);
		// 
		// bPurchase
		// 
		this.bPurchase.Location = new Point(275, 55);
		this.bPurchase.Size = new Size(100, 22);
		// 
		// line3
		// 
		this.line3 = new BevelLine();
		this.line3.Name = "line3";
		this.line3.Location = new Point(13, 0);
		this.line3.Size = new Size(748, 6);
		this.line3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.paResources.Controls.Add(this.line3);
		// 
		// MongoStartPageForm
		// 
		this.ClientSize = new Size(774, 503);
		this.Name = "MongoStartPageForm";
		((ISupportInitialize)(this.paLogo)).EndInit();
		this.paLogo.ResumeLayout(false);
		this.paLogo.PerformLayout();
		((ISupportInitialize)(this.pbTop)).EndInit();
		this.ResumeLayout(false);
	}
}
