/*
 * Builds a fixed-size dialog whose tab headers are hidden, so pages change only through code.
 * AddPage records each page with its caption and index, and shows the first one added at once.
 * SelectPage finds a registered page by reference. Both then call SetCurrentPage, which selects
 * the tab and rewrites the header caption and the counter label, while the header and footer
 * panels paint gray separator lines. VersionParser2 splits separator-delimited strings into
 * System.Version, turning missing or non-numeric parts into 0, and formats a version back, leaving
 * out a zero revision and, when the revision is also zero, a zero build.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog that shows its content on tab pages, with a headline, a page counter and buttons at the bottom
/// </summary>
internal class TabbedDialog : FixedSizeDialog
{
    /// <summary>
    /// The pages that were registered with <see cref="AddPage"/>
    /// </summary>
    private readonly List<TabEntry> tabEntries;

    private IContainer components;

    /// <summary>
    /// Label on the first tab page
    /// </summary>
    protected DevExpress.XtraEditors.LabelControl PageLabel;

    public DevExpress.XtraEditors.SimpleButton ThirdButton;

    /// <summary>
    /// Sits at the left end of FooterPanel, outside footerEndPanel, so it does not move with the
    /// right-docked button group.
    /// </summary>
    public DevExpress.XtraEditors.SimpleButton FooterButton;

    public DevExpress.XtraEditors.SimpleButton SecondButton;

    public DevExpress.XtraEditors.SimpleButton FourthButton;

    public DevExpress.XtraEditors.PanelControl FooterPanel;

    public DevExpress.XtraTab.XtraTabPage FirstTabPage;

    public PictureBox SidePicture;

    public DevExpress.XtraEditors.PanelControl ContentPanel;

    /// <summary>
    /// The Container where the pages will be displayed in
    /// </summary>
    public DevExpress.XtraTab.XtraTabControl TabControl;

    public DevExpress.XtraTab.XtraTabPage SecondTabPage;

    /// <summary>
    /// The four buttons sit left to right as First, Second, Third and Fourth at x 24, 105, 186 and
    /// 267, matching their tab order 0 to 3.
    /// </summary>
    public DevExpress.XtraEditors.SimpleButton FirstButton;

    /// <summary>
    /// Docked right and 359 pixels wide; its buttons are anchored top and right, so they follow the
    /// dialog's right edge.
    /// </summary>
    private DevExpress.XtraEditors.PanelControl footerEndPanel;

    /// <summary>
    /// Docked at the top, 45 pixels high, and holds the caption and counter labels;
    /// OnHeaderPanelPaint draws its bottom line.
    /// </summary>
    private DevExpress.XtraEditors.PanelControl headerPanel;

    public DevExpress.XtraEditors.LabelControl HeaderLabel;

    /// <summary>
    /// HTML strings are enabled, so markup in the counter text is rendered rather than shown as
    /// text.
    /// </summary>
    public DevExpress.XtraEditors.LabelControl CountLabel;

    #region Form Events

    /// <summary>
    /// Empty constructor because Visual Designer
    /// </summary>
    protected TabbedDialog()
    {
        // Must run first: it creates TabControl and every other control that the next lines and
        // all methods use.
        InitializeComponent();

        this.tabEntries = new List<TabEntry>();
        // Overrides the designer layout, so users cannot switch tabs themselves and only AddPage
        // and SelectPage change the page.
        this.TabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
    }

    /// <summary>
    /// Paint event for <see cref="headerPanel"/>
    /// Create a gray line at the bottom of the panel
    /// </summary>
    /// <param name="sender">Control</param>
    /// <param name="e">Event Params</param>
    private void OnHeaderPanelPaint(object? sender, PaintEventArgs e)
    {
        // The last pixel row is Height - 1; with the designer height of 45 the line is drawn at y
        // 44.
        int y = this.headerPanel.Height - 1;
        int width = this.headerPanel.Width;
        // draw line
        e.Graphics.DrawLine(new Pen(Color.Gray, 1f), 0, y, width, y);
    }

    /// <summary>
    /// Paint event for <see cref="FooterPanel"/>
    /// Create a gray line at the top of the panel
    /// </summary>
    /// <param name="sender">Control</param>
    /// <param name="e">Event Params</param>
    private void OnFooterPanelPaint(object? sender, PaintEventArgs e)
    {
        // Row 0 is the top edge, so the line separates the footer from the content above it.
        var y = 0;
        var width = this.headerPanel.Width;
        // draw line
        e.Graphics.DrawLine(new Pen(Color.Gray, 1f), 0, y, width, y);
    }

    #endregion Form Events

    /// <summary>
    /// Change the current page
    /// </summary>
    /// <param name="entry">Entry of the page that should be shown</param>
    /// <param name="pageIndex">Index to display, -1 to use the index of the entry</param>
    private void SetCurrentPage(TabEntry entry, int pageIndex)
    {
        // Change current page
        this.TabControl.SelectedTabPage = entry.GetPage();

        // Change
        this.HeaderLabel.Text = entry.GetCaption();
        // -1 means use the index stored at AddPage; e.g. SelectPage(page, 3) shows 3, while
        // SelectPage(page, -1) shows the page's stored index.
        var index = pageIndex != -1 ? pageIndex : entry.GetIndex();
        // The counter is the looked-up prefix followed directly by the index, with nothing added
        // between them.
        this.CountLabel.Text = $"{StringLookup.GetString(-1399671067)}{index}";
    }

    /// <summary>
    /// Register a new page
    /// </summary>
    /// <param name="page">TabPage holding the content</param>
    /// <param name="caption">Caption of the page</param>
    /// <param name="index">Index of the page</param>
    public void AddPage(DevExpress.XtraTab.XtraTabPage page, string caption, int index)
    {
        TabEntry entry = new TabEntry();
        entry.SetPage(page);
        entry.SetCaption(caption);
        entry.SetIndex(index);

        // Duplicates are not checked; if a page is added twice, SelectPage finds and uses the
        // first entry.
        this.tabEntries.Add(entry);

        // Only the first registration changes the view; later AddPage calls leave the current page
        // as it is.
        if (this.tabEntries.Count == 1)
        {
            this.SetCurrentPage(this.tabEntries[0], -1);
        }
    }

    /// <summary>
    /// Shows an existing page based on <see cref="DevExpress.XtraTab.XtraTabPage"/>
    /// </summary>
    /// <param name="page">The page to show</param>
    /// <param name="index">Index to display, -1 to use the index of the page</param>
    public void SelectPage(DevExpress.XtraTab.XtraTabPage page, int index)
    {
        // Matches by reference, so the designer's FirstTabPage and SecondTabPage can be selected
        // only after they have been passed to AddPage.
        int entryIndex = this.tabEntries.FindIndex(entry => entry.GetPage() == page);
        if (entryIndex == -1)
        {
            // An unregistered page throws before anything changes, so the current page, caption
            // and counter stay as they were.
            throw new ApplicationException(StringLookup.GetString(-1399671063));
        }

        this.SetCurrentPage(this.tabEntries[entryIndex], index);
    }

    /// <summary>
    /// First button
    /// </summary>
    /// <returns>Button</returns>
    public DevExpress.XtraEditors.SimpleButton GetFirstButton()
    {
        return this.FirstButton;
    }

    /// <summary>
    /// Second button
    /// </summary>
    /// <returns>Button</returns>
    public DevExpress.XtraEditors.SimpleButton GetSecondButton()
    {
        return this.SecondButton;
    }

    /// <summary>
    /// Third button
    /// </summary>
    /// <returns>Button</returns>
    public DevExpress.XtraEditors.SimpleButton GetThirdButton()
    {
        return this.ThirdButton;
    }

    /// <summary>
    /// Fourth button
    /// </summary>
    /// <returns>Button</returns>
    public DevExpress.XtraEditors.SimpleButton GetFourthButton()
    {
        return this.FourthButton;
    }

    #region Form Programming
    /// <summary>
    /// Clean resources
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on explicit disposal, not from a finalizer, and only when
        // it exists.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        // Runs on every path, so the form's own controls are released even when components is
        // null.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Describes a page visible on <see cref="TabbedDialog"/>
    /// </summary>
    internal sealed class TabEntry
    {
        /// <summary>
        /// Plain holder with no validation; each value stays null or 0 until AddPage sets it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage page;

        private string caption;

        private int index;

        /// <summary>
        /// The <see cref="DevExpress.XtraTab.XtraTabPage"/> where the content is inside
        /// </summary>
        public DevExpress.XtraTab.XtraTabPage GetPage()
        {
            return this.page;
        }

        public void SetPage(DevExpress.XtraTab.XtraTabPage value)
        {
            this.page = value;
        }

        /// <summary>
        /// The caption of the content to display
        /// </summary>
        public string GetCaption()
        {
            return this.caption;
        }

        public void SetCaption(string value)
        {
            this.caption = value;
        }

        /// <summary>
        /// The index of the page
        /// </summary>
        public int GetIndex()
        {
            return this.index;
        }

        public void SetIndex(int value)
        {
            this.index = value;
        }
    }

    #endregion Form Programming

    /// <summary>
    /// Initialize the layout of the Form
    /// </summary>
    private void InitializeComponent()
    {
        this.FooterPanel = new DevExpress.XtraEditors.PanelControl();
        this.FooterButton = new DevExpress.XtraEditors.SimpleButton();
        this.footerEndPanel = new DevExpress.XtraEditors.PanelControl();
        this.FourthButton = new DevExpress.XtraEditors.SimpleButton();
        this.SecondButton = new DevExpress.XtraEditors.SimpleButton();
        this.FirstButton = new DevExpress.XtraEditors.SimpleButton();
        this.ThirdButton = new DevExpress.XtraEditors.SimpleButton();
        this.ContentPanel = new DevExpress.XtraEditors.PanelControl();
        this.TabControl = new DevExpress.XtraTab.XtraTabControl();
        this.FirstTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.PageLabel = new DevExpress.XtraEditors.LabelControl();
        this.SecondTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.SidePicture = new System.Windows.Forms.PictureBox();
        this.headerPanel = new DevExpress.XtraEditors.PanelControl();
        this.HeaderLabel = new DevExpress.XtraEditors.LabelControl();
        this.CountLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.FooterPanel)).BeginInit();
        this.FooterPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.footerEndPanel)).BeginInit();
        this.footerEndPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ContentPanel)).BeginInit();
        this.ContentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
        this.TabControl.SuspendLayout();
        this.FirstTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.SidePicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // FooterPanel
        // 
        this.FooterPanel.Controls.Add(this.FooterButton);
        this.FooterPanel.Controls.Add(this.footerEndPanel);
        this.FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.FooterPanel.Location = new System.Drawing.Point(0, 409);
        this.FooterPanel.Name = StringLookup.GetString(-1399671289);
        this.FooterPanel.Size = new System.Drawing.Size(615, 50);
        this.FooterPanel.TabIndex = 1;
        this.FooterPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnFooterPanelPaint);
        // 
        // FooterButton
        // 
        this.FooterButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.FooterButton.Appearance.Options.UseFont = true;
        this.FooterButton.Location = new System.Drawing.Point(12, 13);
        this.FooterButton.Name = StringLookup.GetString(-1399672790);
        this.FooterButton.Size = new System.Drawing.Size(75, 25);
        this.FooterButton.TabIndex = 4;
        this.FooterButton.Text = StringLookup.GetString(-1399672770);
        // 
        // footerEndPanel
        // 
        this.footerEndPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.footerEndPanel.Controls.Add(this.FourthButton);
        this.footerEndPanel.Controls.Add(this.SecondButton);
        this.footerEndPanel.Controls.Add(this.FirstButton);
        this.footerEndPanel.Controls.Add(this.ThirdButton);
        this.footerEndPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerEndPanel.Location = new System.Drawing.Point(254, 2);
        this.footerEndPanel.Name = StringLookup.GetString(-1399671274);
        this.footerEndPanel.Size = new System.Drawing.Size(359, 46);
        this.footerEndPanel.TabIndex = 6;
        // 
        // FourthButton
        // 
        this.FourthButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.FourthButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.FourthButton.Appearance.Options.UseFont = true;
        this.FourthButton.Location = new System.Drawing.Point(267, 13);
        this.FourthButton.Margin = new System.Windows.Forms.Padding(8);
        this.FourthButton.Name = StringLookup.GetString(-1399672809);
        this.FourthButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.FourthButton.Size = new System.Drawing.Size(75, 25);
        this.FourthButton.TabIndex = 3;
        this.FourthButton.Text = StringLookup.GetString(-1399672795);
        // 
        // SecondButton
        // 
        this.SecondButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.SecondButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.SecondButton.Appearance.Options.UseFont = true;
        this.SecondButton.Location = new System.Drawing.Point(105, 13);
        this.SecondButton.Name = StringLookup.GetString(-1399671253);
        this.SecondButton.Size = new System.Drawing.Size(75, 25);
        this.SecondButton.TabIndex = 1;
        this.SecondButton.Text = StringLookup.GetString(-1399671233);
        // 
        // FirstButton
        // 
        this.FirstButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.FirstButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.FirstButton.Appearance.Options.UseFont = true;
        this.FirstButton.Location = new System.Drawing.Point(24, 13);
        this.FirstButton.Name = StringLookup.GetString(-1399671229);
        this.FirstButton.Size = new System.Drawing.Size(75, 25);
        this.FirstButton.TabIndex = 0;
        this.FirstButton.Text = StringLookup.GetString(-1399671209);
        // 
        // ThirdButton
        // 
        this.ThirdButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ThirdButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.ThirdButton.Appearance.Options.UseFont = true;
        this.ThirdButton.Location = new System.Drawing.Point(186, 13);
        this.ThirdButton.Name = StringLookup.GetString(-1399671205);
        this.ThirdButton.Size = new System.Drawing.Size(75, 25);
        this.ThirdButton.TabIndex = 2;
        this.ThirdButton.Text = StringLookup.GetString(-1399671191);
        // 
        // ContentPanel
        // 
        this.ContentPanel.Controls.Add(this.TabControl);
        this.ContentPanel.Controls.Add(this.SidePicture);
        this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ContentPanel.Location = new System.Drawing.Point(0, 45);
        this.ContentPanel.Name = StringLookup.GetString(-1399671170);
        this.ContentPanel.Size = new System.Drawing.Size(615, 364);
        this.ContentPanel.TabIndex = 6;
        // 
        // TabControl
        // 
        this.TabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.TabControl.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.TabControl.Location = new System.Drawing.Point(152, 2);
        this.TabControl.Name = StringLookup.GetString(-1399670909);
        this.TabControl.PaintStyleName = StringLookup.GetString(-1399672710);
        this.TabControl.SelectedTabPage = this.FirstTabPage;
        this.TabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        this.TabControl.Size = new System.Drawing.Size(461, 360);
        this.TabControl.TabIndex = 0;
        this.TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.FirstTabPage,
        this.SecondTabPage});
        this.TabControl.Tag = StringLookup.GetString(-1399670894);
        // 
        // FirstTabPage
        // 
        this.FirstTabPage.Controls.Add(this.PageLabel);
        this.FirstTabPage.Name = StringLookup.GetString(-1399670886);
        this.FirstTabPage.Size = new System.Drawing.Size(461, 338);
        this.FirstTabPage.Tag = StringLookup.GetString(-1399671932);
        this.FirstTabPage.Text = StringLookup.GetString(-1399670870);
        // 
        // PageLabel
        // 
        this.PageLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.PageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.PageLabel.Location = new System.Drawing.Point(12, 16);
        this.PageLabel.Name = StringLookup.GetString(-1399670856);
        this.PageLabel.Size = new System.Drawing.Size(436, 21);
        this.PageLabel.TabIndex = 0;
        this.PageLabel.Text = StringLookup.GetString(-1399670840);
        // 
        // SecondTabPage
        // 
        this.SecondTabPage.Name = StringLookup.GetString(-1399670815);
        this.SecondTabPage.Size = new System.Drawing.Size(461, 338);
        this.SecondTabPage.Tag = StringLookup.GetString(-1399670800);
        this.SecondTabPage.Text = StringLookup.GetString(-1399671191);
        // 
        // SidePicture
        // 
        this.SidePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.SidePicture.Dock = System.Windows.Forms.DockStyle.Left;
        this.SidePicture.Location = new System.Drawing.Point(2, 2);
        this.SidePicture.Name = StringLookup.GetString(-1399670790);
        this.SidePicture.Size = new System.Drawing.Size(150, 360);
        this.SidePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.SidePicture.TabIndex = 5;
        this.SidePicture.TabStop = false;
        // 
        // headerPanel
        // 
        this.headerPanel.Appearance.Options.UseFont = true;
        this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.headerPanel.Controls.Add(this.HeaderLabel);
        this.headerPanel.Controls.Add(this.CountLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringLookup.GetString(-1399671025);
        this.headerPanel.Size = new System.Drawing.Size(615, 45);
        this.headerPanel.TabIndex = 1;
        this.headerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnHeaderPanelPaint);
        // 
        // HeaderLabel
        // 
        this.HeaderLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.HeaderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.HeaderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.HeaderLabel.Location = new System.Drawing.Point(0, 0);
        this.HeaderLabel.Name = StringLookup.GetString(-1399671010);
        this.HeaderLabel.Padding = new System.Windows.Forms.Padding(15);
        this.HeaderLabel.Size = new System.Drawing.Size(541, 45);
        this.HeaderLabel.TabIndex = 4;
        this.HeaderLabel.Text = StringLookup.GetString(-1399670986);
        // 
        // CountLabel
        // 
        this.CountLabel.AllowHtmlString = true;
        this.CountLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.CountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.CountLabel.Dock = System.Windows.Forms.DockStyle.Right;
        this.CountLabel.Location = new System.Drawing.Point(541, 0);
        this.CountLabel.Name = StringLookup.GetString(-1399670961);
        this.CountLabel.Size = new System.Drawing.Size(74, 45);
        this.CountLabel.TabIndex = 3;
        this.CountLabel.Text = StringLookup.GetString(-1399670949);
        // 
        // TabbedDialog
        // 
        this.ClientSize = new System.Drawing.Size(615, 459);
        this.Controls.Add(this.ContentPanel);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.FooterPanel);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.Name = StringLookup.GetString(-1399671659);
        this.Text = StringLookup.GetString(-1399671646);
        ((System.ComponentModel.ISupportInitialize)(this.FooterPanel)).EndInit();
        this.FooterPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.footerEndPanel)).EndInit();
        this.footerEndPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ContentPanel)).EndInit();
        this.ContentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
        this.TabControl.ResumeLayout(false);
        this.FirstTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.SidePicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
}

/// <summary>
/// Uses one looked-up separator both ways, so a Version with four non-negative parts survives
/// FormatVersion followed by ParseVersion.
/// </summary>
internal static class VersionParser2
{
    /// <summary>
    ///     Parses the specified version.
    /// </summary>
    /// <param name="version">String</param>
    /// <returns>System.Version</returns>
    public static Version ParseVersion(string version)
    {
        // Each call consumes one part from the front of version; e.g. 3, 1 and 7 joined by the
        // separator give 3, 1 and 7, then an empty rest, which fails to parse and gives 0, so the
        // result is 3.1.7.0.
        var major = ExportVersionNumberFromString(ref version);
        var minor = ExportVersionNumberFromString(ref version);
        var build = ExportVersionNumberFromString(ref version);
        var revision = ExportVersionNumberFromString(ref version);
        // int.TryParse accepts a leading minus sign, and a negative part then makes the Version
        // constructor throw ArgumentOutOfRangeException.
        return new Version(major, minor, build, revision);
    }

    /// <summary>
    ///     Converts the specified version to string.
    /// </summary>
    /// <param name="version">The version instance.</param>
    /// <returns>The version string.</returns>
    public static string FormatVersion(Version version)
    {
        // Construct version number
        var versionStr = $"{version.Major}{StringLookup.GetString(-1399670158)}{version.Minor}";

        // Do no display build number when nothing is set
        if (version.Build != 0 || version.Revision != 0)
        {
            versionStr = versionStr + $"{StringLookup.GetString(-1399670158)}{version.Build}";
        }

        // Do no display revision number when nothing is set
        if (version.Revision != 0)
        {
            versionStr = versionStr + $"{StringLookup.GetString(-1399670158)}{version.Revision}";
        }

        // Return instance
        return versionStr;
    }

    /// <summary>
    ///     Exports the version number.
    /// </summary>
    /// <param name="versionString">The version string.</param>
    /// <returns>The exported number.</returns>
    private static int ExportVersionNumberFromString(ref string versionString)
    {
        // Find first index and extract the number
        var index = versionString.IndexOf(StringLookup.GetString(-1399670158), StringComparison.InvariantCulture);
        // Without a further separator the whole remaining text is taken as this part.
        var version = index == -1 ? versionString : versionString.Substring(0, index);

        // Try to parse string to number - return value
        if (!int.TryParse(version, out var versionNumber))
        {
            // The unparsed text is not removed, so every later part reads the same text and also
            // returns 0; e.g. 2, x and 5 give 2.0.0.0.
            return 0;
        }

        // Remove parsed number from string and return parsed number
        versionString = versionString.Remove(0, Math.Min(versionString.Length, version.Length + 1));
        // The removal above takes the part plus one following character as the separator, capped
        // at the string length, so a last part with no trailing separator empties the string
        // instead of overrunning it.
        return versionNumber;
    }
}
