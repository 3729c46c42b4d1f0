using System.ComponentModel;
using System.Windows.Forms;

partial class AboutForm {
	private IContainer components = null;

	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		this.laProductName = new DevExpress.XtraEditors.LabelControl();
		this.laVersionType = new DevExpress.XtraEditors.LabelControl();
		this.laVersionNumber = new DevExpress.XtraEditors.LabelControl();
		this.laVersionNumberValue = new DevExpress.XtraEditors.LabelControl();
		this.laWebSite = new DevExpress.XtraEditors.LabelControl();
		this.laProductHomePage = new DevExpress.XtraEditors.LabelControl();
		this.laCompanyWebSiteValue = new System.Windows.Forms.LinkLabel();
		this.laProductHomePageValue = new System.Windows.Forms.LinkLabel();
		this.loCopyright = new DevExpress.XtraEditors.LabelControl();
		this.laRegUserNameValue = new DevExpress.XtraEditors.LabelControl();
		this.laRegistered = new DevExpress.XtraEditors.LabelControl();
		this.pbIcon = new System.Windows.Forms.PictureBox();
		this.laRegAdditionalInfo = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
		this.paMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
		this.SuspendLayout();
		// 
		// paButtons
		// 
		this.paButtons.Controls.Add(this.loCopyright);
		this.paButtons.Location = new System.Drawing.Point(0, 236);
		this.paButtons.Size = new System.Drawing.Size(603, 50);
		this.paButtons.Controls.SetChildIndex(this.bCancel, 0);
		this.paButtons.Controls.SetChildIndex(this.bOk, 0);
		this.paButtons.Controls.SetChildIndex(this.loCopyright, 0);
		// 
		// paMain
		// 
		this.paMain.Controls.Add(this.laRegAdditionalInfo);
		this.paMain.Controls.Add(this.laRegUserNameValue);
		this.paMain.Controls.Add(this.laRegistered);
		this.paMain.Controls.Add(this.laProductHomePageValue);
		this.paMain.Controls.Add(this.laCompanyWebSiteValue);
		this.paMain.Controls.Add(this.laProductHomePage);
		this.paMain.Controls.Add(this.laWebSite);
		this.paMain.Controls.Add(this.laVersionNumberValue);
		this.paMain.Controls.Add(this.laVersionNumber);
		this.paMain.Controls.Add(this.laVersionType);
		this.paMain.Controls.Add(this.laProductName);
		this.paMain.Controls.Add(this.pbIcon);
		this.paMain.Size = new System.Drawing.Size(603, 236);
		// 
		// bOk
		// 
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bOk.Location = new System.Drawing.Point(516, 14);
		// 
		// bCancel
		// 
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(2336, 0);
		this.bCancel.Visible = false;
		// 
		// laProductName
		// 
		this.laProductName.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
		this.laProductName.Location = new System.Drawing.Point(93, 20);
		this.laProductName.Name = "laProductName";
		this.laProductName.Size = new System.Drawing.Size(196, 24);
		this.laProductName.TabIndex = 1;
		this.laProductName.Text = "Application Name...";
		// 
		// laVersionType
		// 
		this.laVersionType.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		this.laVersionType.Location = new System.Drawing.Point(93, 50);
		this.laVersionType.Name = "laVersionType";
		this.laVersionType.Size = new System.Drawing.Size(81, 16);
		this.laVersionType.TabIndex = 2;
		this.laVersionType.Text = "Free Version";
		// 
		// laVersionNumber
		// 
		this.laVersionNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laVersionNumber.Location = new System.Drawing.Point(93, 83);
		this.laVersionNumber.Name = "laVersionNumber";
		this.laVersionNumber.Size = new System.Drawing.Size(48, 16);
		this.laVersionNumber.TabIndex = 3;
		this.laVersionNumber.Text = "Version:";
		// 
		// laVersionNumberValue
		// 
		this.laVersionNumberValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laVersionNumberValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laVersionNumberValue.Location = new System.Drawing.Point(223, 83);
		this.laVersionNumberValue.Name = "laVersionNumberValue";
		this.laVersionNumberValue.Size = new System.Drawing.Size(368, 16);
		this.laVersionNumberValue.TabIndex = 4;
		this.laVersionNumberValue.Text = "1.0. (build 1001 from 30.01.2014)";
		// 
		// laWebSite
		// 
		this.laWebSite.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laWebSite.Location = new System.Drawing.Point(93, 105);
		this.laWebSite.Name = "laWebSite";
		this.laWebSite.Size = new System.Drawing.Size(114, 16);
		this.laWebSite.TabIndex = 5;
		this.laWebSite.Text = "Company Web Site:";
		// 
		// laProductHomePage
		// 
		this.laProductHomePage.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laProductHomePage.Location = new System.Drawing.Point(93, 127);
		this.laProductHomePage.Name = "laProductHomePage";
		this.laProductHomePage.Size = new System.Drawing.Size(117, 16);
		this.laProductHomePage.TabIndex = 6;
		this.laProductHomePage.Text = "Product Home Page:";
		// 
		// laCompanyWebSiteValue
		// 
		this.laCompanyWebSiteValue.Location = new System.Drawing.Point(220, 105);
		this.laCompanyWebSiteValue.Name = "laCompanyWebSiteValue";
		this.laCompanyWebSiteValue.Size = new System.Drawing.Size(371, 17);
		this.laCompanyWebSiteValue.TabIndex = 7;
		this.laCompanyWebSiteValue.TabStop = true;
		this.laCompanyWebSiteValue.Text = "www.solbedex.com";
		this.laCompanyWebSiteValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.laCompanyWebSiteValue_LinkClicked);
		// 
		// laProductHomePageValue
		// 
		this.laProductHomePageValue.Location = new System.Drawing.Point(220, 126);
		this.laProductHomePageValue.Name = "laProductHomePageValue";
		this.laProductHomePageValue.Size = new System.Drawing.Size(371, 17);
		this.laProductHomePageValue.TabIndex = 8;
		this.laProductHomePageValue.TabStop = true;
		this.laProductHomePageValue.Text = "home page...";
		this.laProductHomePageValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.laProductHomePageValue_LinkClicked);
		// 
		// loCopyright
		// 
		this.loCopyright.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.loCopyright.Location = new System.Drawing.Point(12, 17);
		this.loCopyright.Name = "loCopyright";
		this.loCopyright.Size = new System.Drawing.Size(369, 16);
		this.loCopyright.TabIndex = 7;
		this.loCopyright.Text = "Copyright 2013-2018 NoSQL Manager Group. All rights reserved.";
		// 
		// laRegUserNameValue
		// 
		this.laRegUserNameValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laRegUserNameValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laRegUserNameValue.Location = new System.Drawing.Point(223, 149);
		this.laRegUserNameValue.Name = "laRegUserNameValue";
		this.laRegUserNameValue.Size = new System.Drawing.Size(368, 16);
		this.laRegUserNameValue.TabIndex = 10;
		this.laRegUserNameValue.Text = "John Doe";
		// 
		// laRegistered
		// 
		this.laRegistered.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laRegistered.Location = new System.Drawing.Point(93, 149);
		this.laRegistered.Name = "laRegistered";
		this.laRegistered.Size = new System.Drawing.Size(81, 16);
		this.laRegistered.TabIndex = 9;
		this.laRegistered.Text = "Registered to:";
		// 
		// pbIcon
		// 
		this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
		this.pbIcon.Location = new System.Drawing.Point(20, 20);
		this.pbIcon.Name = "pbIcon";
		this.pbIcon.Size = new System.Drawing.Size(64, 64);
		this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pbIcon.TabIndex = 0;
		this.pbIcon.TabStop = false;
		// 
		// laRegAdditionalInfo
		// 
		this.laRegAdditionalInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
		this.laRegAdditionalInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		this.laRegAdditionalInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
		this.laRegAdditionalInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.laRegAdditionalInfo.Location = new System.Drawing.Point(223, 171);
		this.laRegAdditionalInfo.Name = "laRegAdditionalInfo";
		this.laRegAdditionalInfo.Size = new System.Drawing.Size(368, 59);
		this.laRegAdditionalInfo.TabIndex = 11;
		this.laRegAdditionalInfo.Text = "Maintenence Info";
		// 
		// AboutForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.bOk;
		this.ClientSize = new System.Drawing.Size(603, 286);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
		this.Name = "AboutForm";
		this.Text = "About...";
		((System.ComponentModel.ISupportInitialize)(this.paButtons)).EndInit();
		this.paButtons.ResumeLayout(false);
		this.paButtons.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
		this.ResumeLayout(false);

	}


	#endregion

	DevExpress.XtraEditors.LabelControl loCopyright;
	DevExpress.XtraEditors.LabelControl laRegUserNameValue;
	DevExpress.XtraEditors.LabelControl laRegistered;
	LinkLabel laProductHomePageValue;
	LinkLabel laCompanyWebSiteValue;
	DevExpress.XtraEditors.LabelControl laProductHomePage;
	DevExpress.XtraEditors.LabelControl laWebSite;
	DevExpress.XtraEditors.LabelControl laVersionNumberValue;
	DevExpress.XtraEditors.LabelControl laVersionNumber;
	DevExpress.XtraEditors.LabelControl laVersionType;
	DevExpress.XtraEditors.LabelControl laProductName;
	public PictureBox pbIcon;
	DevExpress.XtraEditors.LabelControl laRegAdditionalInfo;	
}
