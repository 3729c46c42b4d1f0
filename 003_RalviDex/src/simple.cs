/*
 * Two dialogs built on DialogForm, which supplies paButtons, paMain, bOk, bCancel and
 * LayoutButtons. AboutForm shows product, version, link and registration labels, and wraps eight
 * of them in bindings from an IControlBinder, returned by its ISectionedView accessors.
 * UnregisteredCopyForm shows an HTML-capable message and a days-left bar, and exposes its Buy Now
 * and Enter Code buttons as IColumnView bindings. The binder constructors must run
 * InitializeComponent before creating bindings, because the controls exist only after it. The
 * parameterless constructors create no bindings, so the accessors then return null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

internal class AboutForm : DialogForm, IAccessible, ISectionedView {
    private IControlBinding productNameBinding;
    private IControlBinding companyWebSiteBinding;
    private IControlBinding productHomePageBinding;
    private IControlBinding versionTypeBinding;
    private IControlBinding versionNumberBinding;
    private IControlBinding registeredBinding;
    private IControlBinding regUserNameBinding;
    private IControlBinding regAdditionalInfoBinding;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl loCopyright;
    private DevExpress.XtraEditors.LabelControl laRegUserNameValue;
    private DevExpress.XtraEditors.LabelControl laRegistered;
    private LinkLabel laProductHomePageValue;
    private LinkLabel laCompanyWebSiteValue;
    private DevExpress.XtraEditors.LabelControl laProductHomePage;
    private DevExpress.XtraEditors.LabelControl laWebSite;
    private DevExpress.XtraEditors.LabelControl laVersionNumberValue;
    private DevExpress.XtraEditors.LabelControl laVersionNumber;
    private DevExpress.XtraEditors.LabelControl laVersionType;
    private DevExpress.XtraEditors.LabelControl laProductName;
    public PictureBox pbIcon;
    private DevExpress.XtraEditors.LabelControl laRegAdditionalInfo;

    public AboutForm() {
        InitializeComponent();
    }

    /// <summary>
    /// The section names do not follow the labels: Header wraps the product name, Footer the
    /// company link, Body the home page link, Sidebar the version type, Toolbar the version number,
    /// Menu the "Registered to:" caption, Panel the user name and Overlay the additional info.
    /// </summary>
    public AboutForm(IControlBinder binder, Form owner) : base(binder, owner) {
        InitializeComponent();
        SetHeader(binder.CreateControlHostBinding(laProductName));
        SetFooter(binder.CreateControlHostBinding(laCompanyWebSiteValue));
        SetBody(binder.CreateControlHostBinding(laProductHomePageValue));
        SetSidebar(binder.CreateControlHostBinding(laVersionType));
        SetToolbar(binder.CreateControlHostBinding(laVersionNumberValue));
        SetMenu(binder.CreateControlHostBinding(laRegistered));
        SetPanel(binder.CreateControlHostBinding(laRegUserNameValue));
        SetOverlay(binder.CreateControlHostBinding(laRegAdditionalInfo));
    }

    /// <summary>
    /// Right-aligns OK with a 12-pixel margin: in the 603-wide panel a 75-wide button lands at 516,
    /// its designer position.
    /// </summary>
    protected override void LayoutButtons() {
        bOk.Left = paButtons.Width - bOk.Width - 12;
    }

    /// <summary>
    /// Whatever text the label currently holds is what gets started, so changing Text changes the
    /// target.
    /// </summary>
    private void laCompanyWebSiteValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        System.Diagnostics.Process.Start(laCompanyWebSiteValue.Text);
    }

    private void laProductHomePageValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
        System.Diagnostics.Process.Start(laProductHomePageValue.Text);
    }

    /// <summary>
    /// Changes only the window caption.
    /// </summary>
    public void Select(string text) {
        Text = text;
    }

    public IControlBinding Header() {
        return productNameBinding;
    }

    private void SetHeader(IControlBinding binding) {
        productNameBinding = binding;
    }

    public IControlBinding Footer() {
        return companyWebSiteBinding;
    }

    private void SetFooter(IControlBinding binding) {
        companyWebSiteBinding = binding;
    }

    public IControlBinding Body() {
        return productHomePageBinding;
    }

    private void SetBody(IControlBinding binding) {
        productHomePageBinding = binding;
    }

    public IControlBinding Sidebar() {
        return versionTypeBinding;
    }

    private void SetSidebar(IControlBinding binding) {
        versionTypeBinding = binding;
    }

    public IControlBinding Toolbar() {
        return versionNumberBinding;
    }

    private void SetToolbar(IControlBinding binding) {
        versionNumberBinding = binding;
    }

    public IControlBinding Menu() {
        return registeredBinding;
    }

    private void SetMenu(IControlBinding binding) {
        registeredBinding = binding;
    }

    public IControlBinding Panel() {
        return regUserNameBinding;
    }

    private void SetPanel(IControlBinding binding) {
        regUserNameBinding = binding;
    }

    public IControlBinding Overlay() {
        return regAdditionalInfoBinding;
    }

    private void SetOverlay(IControlBinding binding) {
        regAdditionalInfoBinding = binding;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// bOk returns DialogResult.Cancel and is also the form's CancelButton, so both OK and Esc
    /// close the dialog with Cancel. bCancel is hidden, which leaves OK as the only visible button.
    /// </summary>
    private void InitializeComponent() {
        var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        laProductName = new DevExpress.XtraEditors.LabelControl();
        laVersionType = new DevExpress.XtraEditors.LabelControl();
        laVersionNumber = new DevExpress.XtraEditors.LabelControl();
        laVersionNumberValue = new DevExpress.XtraEditors.LabelControl();
        laWebSite = new DevExpress.XtraEditors.LabelControl();
        laProductHomePage = new DevExpress.XtraEditors.LabelControl();
        laCompanyWebSiteValue = new LinkLabel();
        laProductHomePageValue = new LinkLabel();
        loCopyright = new DevExpress.XtraEditors.LabelControl();
        laRegUserNameValue = new DevExpress.XtraEditors.LabelControl();
        laRegistered = new DevExpress.XtraEditors.LabelControl();
        pbIcon = new PictureBox();
        laRegAdditionalInfo = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)paButtons).BeginInit();
        paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pbIcon).BeginInit();
        SuspendLayout();
        paButtons.Controls.Add(loCopyright);
        paButtons.Location = new System.Drawing.Point(0, 236);
        paButtons.Size = new System.Drawing.Size(603, 50);
        paButtons.Controls.SetChildIndex(bCancel, 0);
        paButtons.Controls.SetChildIndex(bOk, 0);
        paButtons.Controls.SetChildIndex(loCopyright, 0);
        paMain.Controls.Add(laRegAdditionalInfo);
        paMain.Controls.Add(laRegUserNameValue);
        paMain.Controls.Add(laRegistered);
        paMain.Controls.Add(laProductHomePageValue);
        paMain.Controls.Add(laCompanyWebSiteValue);
        paMain.Controls.Add(laProductHomePage);
        paMain.Controls.Add(laWebSite);
        paMain.Controls.Add(laVersionNumberValue);
        paMain.Controls.Add(laVersionNumber);
        paMain.Controls.Add(laVersionType);
        paMain.Controls.Add(laProductName);
        paMain.Controls.Add(pbIcon);
        paMain.Size = new System.Drawing.Size(603, 236);
        bOk.Appearance.Font = new Font("Tahoma", 10f);
        bOk.Appearance.Options.UseFont = true;
        bOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bOk.Location = new System.Drawing.Point(516, 14);
        bCancel.Appearance.Font = new Font("Tahoma", 10f);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bCancel.Location = new System.Drawing.Point(2336, 0);
        bCancel.Visible = false;
        laProductName.Appearance.Font = new Font("Tahoma", 15f, FontStyle.Bold);
        laProductName.Location = new System.Drawing.Point(93, 20);
        laProductName.Name = "laProductName";
        laProductName.Size = new System.Drawing.Size(196, 24);
        laProductName.TabIndex = 1;
        laProductName.Text = "Application Name...";
        laVersionType.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laVersionType.Location = new System.Drawing.Point(93, 50);
        laVersionType.Name = "laVersionType";
        laVersionType.Size = new System.Drawing.Size(81, 16);
        laVersionType.TabIndex = 2;
        laVersionType.Text = "Free Version";
        laVersionNumber.Appearance.Font = new Font("Tahoma", 10f);
        laVersionNumber.Location = new System.Drawing.Point(93, 83);
        laVersionNumber.Name = "laVersionNumber";
        laVersionNumber.Size = new System.Drawing.Size(48, 16);
        laVersionNumber.TabIndex = 3;
        laVersionNumber.Text = "Version:";
        laVersionNumberValue.Appearance.Font = new Font("Tahoma", 10f);
        laVersionNumberValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        laVersionNumberValue.Location = new System.Drawing.Point(223, 83);
        laVersionNumberValue.Name = "laVersionNumberValue";
        laVersionNumberValue.Size = new System.Drawing.Size(368, 16);
        laVersionNumberValue.TabIndex = 4;
        laVersionNumberValue.Text = "1.0. (build 1001 from 30.01.2014)";
        laWebSite.Appearance.Font = new Font("Tahoma", 10f);
        laWebSite.Location = new System.Drawing.Point(93, 105);
        laWebSite.Name = "laWebSite";
        laWebSite.Size = new System.Drawing.Size(114, 16);
        laWebSite.TabIndex = 5;
        laWebSite.Text = "Company Web Site:";
        laProductHomePage.Appearance.Font = new Font("Tahoma", 10f);
        laProductHomePage.Location = new System.Drawing.Point(93, 127);
        laProductHomePage.Name = "laProductHomePage";
        laProductHomePage.Size = new System.Drawing.Size(117, 16);
        laProductHomePage.TabIndex = 6;
        laProductHomePage.Text = "Product Home Page:";
        laCompanyWebSiteValue.Location = new System.Drawing.Point(220, 105);
        laCompanyWebSiteValue.Name = "laCompanyWebSiteValue";
        laCompanyWebSiteValue.Size = new System.Drawing.Size(371, 17);
        laCompanyWebSiteValue.TabIndex = 7;
        laCompanyWebSiteValue.TabStop = true;
        laCompanyWebSiteValue.Text = "www.northwindlabs.example";
        laCompanyWebSiteValue.LinkClicked += new LinkLabelLinkClickedEventHandler(laCompanyWebSiteValue_LinkClicked);
        laProductHomePageValue.Location = new System.Drawing.Point(220, 126);
        laProductHomePageValue.Name = "laProductHomePageValue";
        laProductHomePageValue.Size = new System.Drawing.Size(371, 17);
        laProductHomePageValue.TabIndex = 8;
        laProductHomePageValue.TabStop = true;
        laProductHomePageValue.Text = "home page...";
        laProductHomePageValue.LinkClicked += new LinkLabelLinkClickedEventHandler(laProductHomePageValue_LinkClicked);
        loCopyright.Appearance.Font = new Font("Tahoma", 10f);
        loCopyright.Location = new System.Drawing.Point(12, 17);
        loCopyright.Name = "loCopyright";
        loCopyright.Size = new System.Drawing.Size(369, 16);
        loCopyright.TabIndex = 7;
        loCopyright.Text = "Copyright 2013-2017 Northwind Labs. All rights reserved.";
        laRegUserNameValue.Appearance.Font = new Font("Tahoma", 10f);
        laRegUserNameValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        laRegUserNameValue.Location = new System.Drawing.Point(223, 149);
        laRegUserNameValue.Name = "laRegUserNameValue";
        laRegUserNameValue.Size = new System.Drawing.Size(368, 16);
        laRegUserNameValue.TabIndex = 10;
        laRegUserNameValue.Text = "Jane Sample";
        laRegistered.Appearance.Font = new Font("Tahoma", 10f);
        laRegistered.Location = new System.Drawing.Point(93, 149);
        laRegistered.Name = "laRegistered";
        laRegistered.Size = new System.Drawing.Size(81, 16);
        laRegistered.TabIndex = 9;
        laRegistered.Text = "Registered to:";
        pbIcon.Image = (System.Drawing.Image)componentResourceManager.GetObject("pbIcon.Image");
        pbIcon.Location = new System.Drawing.Point(20, 20);
        pbIcon.Name = "pbIcon";
        pbIcon.Size = new System.Drawing.Size(64, 64);
        pbIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        pbIcon.TabIndex = 0;
        pbIcon.TabStop = false;
        laRegAdditionalInfo.Appearance.Font = new Font("Tahoma", 10f);
        laRegAdditionalInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        laRegAdditionalInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        laRegAdditionalInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        laRegAdditionalInfo.Location = new System.Drawing.Point(223, 171);
        laRegAdditionalInfo.Name = "laRegAdditionalInfo";
        laRegAdditionalInfo.Size = new System.Drawing.Size(368, 59);
        laRegAdditionalInfo.TabIndex = 11;
        laRegAdditionalInfo.Text = "Maintenence Info";
        AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = bOk;
        ClientSize = new System.Drawing.Size(603, 286);
        Font = new Font("Microsoft Sans Serif", 10f);
        Name = "AboutForm";
        Text = "About...";
        ((System.ComponentModel.ISupportInitialize)paButtons).EndInit();
        paButtons.ResumeLayout(false);
        paButtons.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        paMain.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pbIcon).EndInit();
        ResumeLayout(false);
    }
}

/// <summary>
/// Trial reminder dialog showing the message, a days-left bar, and the Buy Now and Enter Code
/// buttons exposed as IColumnView.
/// </summary>
internal class UnregisteredCopyForm : DialogForm, IAccessible, IViewport {
    /// <summary>
    /// Bindings for the Buy Now and Enter Code buttons, set once in the binder constructor.
    /// </summary>
    private IColumnView buyNowButton;
    private IColumnView enterCodeButton;
    /// <summary>
    /// Title drawn on the progress bar. It stays empty until Resize is called with a nonzero total.
    /// </summary>
    private string progressText;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton bEnterCode;
    private DevExpress.XtraEditors.SimpleButton bBuyNow;
    private DevExpress.XtraEditors.ProgressBarControl edProgress;
    private DevExpress.XtraEditors.LabelControl edText;

    public UnregisteredCopyForm() {
        InitializeComponent();
    }

    public UnregisteredCopyForm(IControlBinder binder, Form owner)
        : base(binder, owner) {
        InitializeComponent();
        SetViewport(binder.CreateSimpleButtonBinding(bBuyNow));
        SetCanvas(binder.CreateSimpleButtonBinding(bEnterCode));
        progressText = string.Empty;
    }

    /// <summary>
    /// Empty, so the buttons keep the positions set in InitializeComponent.
    /// </summary>
    protected override void LayoutButtons() { }

    public void Push(string text) {
        Text = text;
    }

    /// <summary>
    /// Sets the message body. edText allows HTML strings, so tags in text are rendered.
    /// </summary>
    public void Pop(string text) {
        edText.Text = text;
    }

    /// <summary>
    /// Example: totalDays 30 and daysLeft 12 give Maximum 30, Position 18 and the title "12 day(s)
    /// left". With totalDays 0 the bar is hidden and edText grows from 340 to 371. Starting at y
    /// 12, its bottom then reaches 383, the bottom edge of the hidden bar.
    /// </summary>
    public void Resize(int totalDays, int daysLeft) {
        edProgress.Visible = totalDays > 0;
        if (totalDays == 0) {
            edText.Height = 371;
        } else {
            progressText = string.Format("{0} day(s) left", daysLeft);
            edProgress.Properties.Maximum = totalDays;
            edProgress.Position = totalDays - daysLeft;
        }
    }

    /// <summary>
    /// Replaces the bar's default percentage title with progressText.
    /// </summary>
    private void edProgress_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e) {
        e.DisplayText = progressText;
    }

    public IColumnView Viewport() {
        return buyNowButton;
    }

    private void SetViewport(IColumnView button) {
        buyNowButton = button;
    }

    public IColumnView Canvas() {
        return enterCodeButton;
    }

    private void SetCanvas(IColumnView button) {
        enterCodeButton = button;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// ShowTitle and the Custom format type are what let the CustomDisplayText handler's text
    /// appear on the bar. OK reads "Continue" and returns Cancel, while the hidden bCancel reads
    /// "Quit".
    /// </summary>
    private void InitializeComponent() {
        bBuyNow = new DevExpress.XtraEditors.SimpleButton();
        bEnterCode = new DevExpress.XtraEditors.SimpleButton();
        edProgress = new DevExpress.XtraEditors.ProgressBarControl();
        edText = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)paButtons).BeginInit();
        paButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)edProgress.Properties).BeginInit();
        SuspendLayout();
        paButtons.Controls.Add(bEnterCode);
        paButtons.Controls.Add(bBuyNow);
        paButtons.Location = new System.Drawing.Point(0, 389);
        paButtons.Size = new System.Drawing.Size(603, 50);
        paButtons.Controls.SetChildIndex(bCancel, 0);
        paButtons.Controls.SetChildIndex(bOk, 0);
        paButtons.Controls.SetChildIndex(bBuyNow, 0);
        paButtons.Controls.SetChildIndex(bEnterCode, 0);
        paMain.Controls.Add(edText);
        paMain.Controls.Add(edProgress);
        paMain.Size = new System.Drawing.Size(603, 389);
        bOk.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        bOk.Appearance.Font = new Font("Tahoma", 10f);
        bOk.Appearance.Options.UseFont = true;
        bOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bOk.Location = new System.Drawing.Point(12, 15);
        bOk.Size = new System.Drawing.Size(140, 25);
        bOk.Text = "Continue";
        bCancel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        bCancel.Appearance.Font = new Font("Tahoma", 10f);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        bCancel.Location = new System.Drawing.Point(158, 15);
        bCancel.Size = new System.Drawing.Size(140, 25);
        bCancel.Text = "Quit";
        bCancel.Visible = false;
        bBuyNow.Appearance.Font = new Font("Tahoma", 10f);
        bBuyNow.Appearance.Options.UseFont = true;
        bBuyNow.Location = new System.Drawing.Point(304, 15);
        bBuyNow.Name = "bBuyNow";
        bBuyNow.Size = new System.Drawing.Size(140, 25);
        bBuyNow.TabIndex = 2;
        bBuyNow.Text = "Buy Now";
        bEnterCode.Appearance.Font = new Font("Tahoma", 10f);
        bEnterCode.Appearance.Options.UseFont = true;
        bEnterCode.Location = new System.Drawing.Point(450, 15);
        bEnterCode.Name = "bEnterCode";
        bEnterCode.Size = new System.Drawing.Size(140, 25);
        bEnterCode.TabIndex = 3;
        bEnterCode.Text = "Enter License Code";
        edProgress.EditValue = "10";
        edProgress.Location = new System.Drawing.Point(12, 358);
        edProgress.Name = "edProgress";
        edProgress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        edProgress.Properties.ShowTitle = true;
        edProgress.Size = new System.Drawing.Size(579, 25);
        edProgress.TabIndex = 1;
        edProgress.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(edProgress_CustomDisplayText);
        edText.AllowHtmlString = true;
        edText.Appearance.BackColor = System.Drawing.Color.White;
        edText.Appearance.Font = new Font("Tahoma", 10f);
        edText.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        edText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        edText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        edText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        edText.Location = new System.Drawing.Point(12, 12);
        edText.Name = "edText";
        edText.Padding = new Padding(6);
        edText.Size = new System.Drawing.Size(579, 340);
        edText.TabIndex = 4;
        edText.Text = "<size=+3>Thank you for evaluating Northwind Studio Professional!\r\n\r\nThis is a 30-day trial version. <u>222</u>\r\n\r\n";
        AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(603, 439);
        Font = new Font("Microsoft Sans Serif", 10f);
        Name = "UnregisteredCopyForm";
        Text = "Unregistered copy";
        ((System.ComponentModel.ISupportInitialize)paButtons).EndInit();
        paButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)edProgress.Properties).EndInit();
        ResumeLayout(false);
    }
}
