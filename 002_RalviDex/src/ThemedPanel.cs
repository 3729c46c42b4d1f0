/*
 * Navigation page that lays out a header, a body and link panels, then recolours the header from
 * one HTML colour string. The constructor calls InitializeComponent, then ApplyTheme3, then
 * ResizeLinkPanels. ApplyTheme calls ApplyTheme3 after the base theme, so the header colour is set
 * again each time the theme is applied.
 */
using System.Drawing;

internal sealed class ThemedPanel : NavigationPage
{
    private System.ComponentModel.IContainer components;

    public ThemedPanel(DialogContext context) : base(context)
    {
        InitializeComponent();
        ApplyTheme3();
        ResizeLinkPanels();
    }

    public override void ApplyTheme()
    {
        base.ApplyTheme();
        ApplyTheme3();
    }

    /// <summary>
    /// Parses the colour once and applies it to the header background and to both dividers, then
    /// sets the BackColor of the four header labels to transparent; captionLabel is set twice.
    /// </summary>
    public void ApplyTheme3()
    {
        Color color = ColorTranslator.FromHtml(StringLookup.GetString(-1399720204));
        headerPanel.Appearance.BackColor = color;
        bottomDivider.SetLineColor(color);
        topDivider.SetLineColor(color);
        captionLabel.BackColor = Color.Transparent;
        titleLabel.BackColor = Color.Transparent;
        subtitleLabel.BackColor = Color.Transparent;
        versionLabel.BackColor = Color.Transparent;
        captionLabel.BackColor = Color.Transparent;
    }

    /// <summary>
    /// Compares the key against ten looked-up strings in turn and returns the bitmap of the first
    /// match; a null key, or a key that matches none, returns null.
    /// </summary>
    protected override Image LoadItemIcon(string key)
    {
        if (key == null)
        {
            return null;
        }
        if (key == StringLookup.GetString(-1399720198))
        {
            return ImageResources7.LoadBitmap44();
        }
        if (key == StringLookup.GetString(-1399720428))
        {
            return ImageResources7.LoadBitmap48();
        }
        if (key == StringLookup.GetString(-1399720411))
        {
            return ImageResources7.LoadBitmap14();
        }
        if (key == StringLookup.GetString(-1399720368))
        {
            return ImageResources7.LoadBitmap38();
        }
        if (key == StringLookup.GetString(-1399720348))
        {
            return ImageResources7.LoadBitmap40();
        }
        if (key == StringLookup.GetString(-1399720394))
        {
            return ImageResources7.LoadBitmap47();
        }
        if (key == StringLookup.GetString(-1399720377))
        {
            return ImageResources7.LoadBitmap32();
        }
        if (key == StringLookup.GetString(-1399720332))
        {
            return ImageResources7.LoadBitmap19();
        }
        if (key == StringLookup.GetString(-1399720060))
        {
            return ImageResources7.LoadBitmap34();
        }
        if (key == StringLookup.GetString(-1399720047))
        {
            return ImageResources7.LoadBitmap29();
        }
        return null;
    }

    /// <summary>
    /// The designer container is disposed only on an explicit dispose and only when it exists; base
    /// disposal runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each BeginInit and SuspendLayout at the top has a matching EndInit and ResumeLayout at the
    /// bottom, so the property settings in between take effect as one batch; a control added here
    /// needs both calls of its pair.
    /// </summary>
    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
        this.bodyPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkPanel)).BeginInit();
        this.linkPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.supportIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.profileIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstOptionImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondOptionImage)).BeginInit();
        this.SuspendLayout();
        // 
        // headerPanel
        // 
        this.headerPanel.Size = new System.Drawing.Size(774, 80);
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.titleLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.titleLabel.Appearance.Options.UseBackColor = true;
        this.titleLabel.Appearance.Options.UseFont = true;
        this.titleLabel.Appearance.Options.UseForeColor = true;
        this.titleLabel.Location = new System.Drawing.Point(170, 39);
        this.titleLabel.Size = new System.Drawing.Size(130, 17);
        // 
        // headerLogo
        // 
        this.headerLogo.Image = ImageResources7.LoadBitmap42();
        this.headerLogo.Size = new System.Drawing.Size(1024, 80);
        this.headerLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        // 
        // versionLabel
        // 
        this.versionLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.versionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.versionLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.versionLabel.Appearance.Options.UseBackColor = true;
        this.versionLabel.Appearance.Options.UseFont = true;
        this.versionLabel.Appearance.Options.UseForeColor = true;
        this.versionLabel.Location = new System.Drawing.Point(170, 55);
        this.versionLabel.Size = new System.Drawing.Size(73, 17);
        // 
        // subtitleLabel
        // 
        this.subtitleLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.subtitleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.subtitleLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.subtitleLabel.Appearance.Options.UseBackColor = true;
        this.subtitleLabel.Appearance.Options.UseFont = true;
        this.subtitleLabel.Appearance.Options.UseForeColor = true;
        this.subtitleLabel.Location = new System.Drawing.Point(82, 55);
        this.subtitleLabel.Size = new System.Drawing.Size(91, 17);
        // 
        // captionLabel
        // 
        this.captionLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.captionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.captionLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.captionLabel.Appearance.Options.UseBackColor = true;
        this.captionLabel.Appearance.Options.UseFont = true;
        this.captionLabel.Appearance.Options.UseForeColor = true;
        this.captionLabel.Location = new System.Drawing.Point(82, 39);
        this.captionLabel.Size = new System.Drawing.Size(53, 17);
        // 
        // retryButton
        // 
        this.retryButton.Location = new System.Drawing.Point(318, 53);
        this.retryButton.Size = new System.Drawing.Size(100, 22);
        // 
        // bodyPanel
        // 
        this.bodyPanel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.bodyPanel.Appearance.Options.UseFont = true;
        this.bodyPanel.Size = new System.Drawing.Size(774, 503);
        // 
        // mainPanel
        // 
        this.mainPanel.Size = new System.Drawing.Size(437, 423);
        // 
        // linkPanel
        // 
        this.linkPanel.Size = new System.Drawing.Size(337, 423);
        // 
        // profileLink
        // 
        this.profileLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.profileLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.profileLink.Appearance.Options.UseFont = true;
        this.profileLink.Appearance.Options.UseLinkColor = true;
        this.profileLink.Appearance.Options.UseVisitedColor = true;
        this.profileLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        this.profileLink.Size = new System.Drawing.Size(308, 21);
        this.profileLink.Text = StringLookup.GetString(-1399720022);
        // 
        // topDivider
        // 
        this.topDivider.Size = new System.Drawing.Size(748, 5);
        // 
        // bottomDivider
        // 
        this.bottomDivider.Size = new System.Drawing.Size(748, 4);
        // 
        // contentPanel
        // 
        this.contentPanel.Size = new System.Drawing.Size(774, 423);
        // 
        // supportLink
        // 
        this.supportLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.supportLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.supportLink.Appearance.Options.UseFont = true;
        this.supportLink.Appearance.Options.UseLinkColor = true;
        this.supportLink.Appearance.Options.UseVisitedColor = true;
        this.supportLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        // 
        // helpLink
        // 
        this.helpLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.helpLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.helpLink.Appearance.Options.UseFont = true;
        this.helpLink.Appearance.Options.UseLinkColor = true;
        this.helpLink.Appearance.Options.UseVisitedColor = true;
        this.helpLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        // 
        // homeLink
        // 
        this.homeLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.homeLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.homeLink.Appearance.Options.UseFont = true;
        this.homeLink.Appearance.Options.UseLinkColor = true;
        this.homeLink.Appearance.Options.UseVisitedColor = true;
        this.homeLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        // 
        // sectionLabel
        // 
        this.sectionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.sectionLabel.Appearance.Options.UseFont = true;
        // 
        // labelControl9
        // 
        this.labelControl9.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.labelControl9.Appearance.Options.UseFont = true;
        // 
        // ThemedPanel
        // 
        this.Name = StringLookup.GetString(-1399719972);
        this.Size = new System.Drawing.Size(774, 503);
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
        this.bodyPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkPanel)).EndInit();
        this.linkPanel.ResumeLayout(false);
        this.linkPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.supportIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.profileIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstOptionImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondOptionImage)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
