/*
 * Builds a DevExpress page with a header, a left link panel and a main area holding a web browser
 * under a panel of radio options and a reload button. The DialogContext constructor wraps designer
 * controls in adapters, and the accessor methods hand those adapters out. SetItems rebuilds the
 * dynamic rows of the link panel from LegendItems, and clicks on a row's label or button raise
 * itemClicked or valueChanged. Those handler lists change through compare-exchange loops.
 * SetTitle3 and SetMessage load browser content with _disableChange set so WebBrowser_Navegando
 * ignores them. Other navigations ending in a looked-up suffix are cancelled and handed to
 * ProcessHelper.OpenTarget.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

internal class NavigationPage : ManagedUserControl, IPanelView, IWidget, IRefreshable4
{
    #region property

    private IColumnView topButton;
    private IColumnView profileLinkView;
    private IColumnView helpLinkView;
    private IColumnView rightButton;
    private IColumnView cancelButton;
    private ButtonSet headerPanelSet;
    private ButtonSet bodyPanelSet;
    private ButtonSet footerPanelSet;
    /// <summary>
    /// Adapter over checkEdit1; cancelList below wraps checkEdit4, the other radio in group 1.
    /// </summary>
    private CheckBinding okList;
    private CheckBinding cancelList;
    private IColumnView closeButton;
    private ItemHandler3 itemClicked;
    private PageItemHandler valueChanged;

    /// <summary>
    /// True while SetTitle3 or SetMessage is loading content, so the Navigating handler returns
    /// without inspecting the URL.
    /// </summary>
    bool _disableChange;
    /// <summary>
    /// Last address given to SetMessage; navigations whose URL ends with it are let through. While
    /// empty, this check is skipped.
    /// </summary>
    string sign = string.Empty;
    #endregion
    #region <<init>>

    /// <summary>
    /// Leaves every adapter field null and does not hook Disposed, so the accessors return null for
    /// a page built this way.
    /// </summary>
    public NavigationPage()
    {
        InitializeComponent();
    }

    public NavigationPage(DialogContext context)
    {
        InitializeComponent();
        topButton = context.CreateHyperlinkAdapter(homeLink);
        profileLinkView = context.CreateHyperlinkAdapter(profileLink);
        helpLinkView = context.CreateHyperlinkAdapter(helpLink);
        cancelButton = context.CreateSimpleButtonAdapter(retryButton);
        rightButton = context.CreateHyperlinkAdapter(supportLink);
        headerPanelSet = context.CreateControlWrapper(titleLabel);
        bodyPanelSet = context.CreateControlWrapper(subtitleLabel);
        footerPanelSet = context.CreateControlWrapper(versionLabel);
        okList = context.CreateCheckAdapter(checkEdit1, (LabelControl)null);
        cancelList = context.CreateCheckAdapter(checkEdit4, (LabelControl)null);
        closeButton = context.CreateSimpleButtonAdapter(btnReload);
        // Keeps script errors in loaded pages from raising dialogs.
        webBrowser1.ScriptErrorsSuppressed = true;
        // The Disposed handler detaches the Navigating handler that InitializeComponent attached.
        Disposed += NavigationPage_Disposed;
    }

    /// <summary>
    /// Hides the browser whenever shortcuts are disabled and shows it again when they are enabled.
    /// </summary>
    public override void SetShortcutsEnabled(bool v)
    {
        base.SetShortcutsEnabled(v);
        webBrowser1.Visible = v;
    }

    /// <summary>
    /// Unhooks Navigating and drops the browser reference; the null check lets repeated Disposed
    /// events pass harmlessly.
    /// </summary>
    void NavigationPage_Disposed(object sender, EventArgs e)
    {
        if (webBrowser1 != null)
        {
            webBrowser1.Navigating -= WebBrowser_Navegando;
            webBrowser1 = null;
        }
    }

    #endregion


    #region <<IPanelView>>

    /// <summary>
    /// A first load goes through DocumentText; later loads clear and rewrite the existing document
    /// with OpenNew and Write. Exceptions are swallowed, so the flag is always cleared afterwards.
    /// </summary>
    public void SetTitle3(string html)
    {
        _disableChange = true;
        try
        {
            if (webBrowser1.Document == null)
            {
                webBrowser1.DocumentText = html;
            }
            else
            {
                webBrowser1.Document.OpenNew(false);
                webBrowser1.Document.Write(html);
            }
        }
        catch (Exception)
        {
        }

        _disableChange = false;
    }

    /// <summary>
    /// The address is stored in sign before Navigate, so the handler also lets later navigations
    /// ending with it through. The finally block clears the flag even if Navigate throws.
    /// </summary>
    public void SetMessage(string html)
    {
        _disableChange = true;
        try
        {
            sign = html;
            webBrowser1.Navigate(html);
        }
        finally
        {
            _disableChange = false;
        }
    }

    /// <summary>
    /// Only controls created here carry a Tag: labels and buttons get the LegendItem, pictures get
    /// objectPictureBox. Designer controls have no Tag and survive. The loop walks backwards so
    /// RemoveAt does not shift unvisited indexes.
    /// </summary>
    public void SetItems(IEnumerable<LegendItem> links)
    {
        int i;
        for (i = linkPanel.Controls.Count - 1; i >= 0; i--)
        {
            if (linkPanel.Controls[i].Tag != null)
            {
                linkPanel.Controls.RemoveAt(i);
            }
        }

        int iconleft = homeIcon.Left;

        // Rows start below topDivider at the same offset that homeIcon sits below bottomDivider.
        // With the designer positions this gives 151+33-25=159 for icons and 151+32-25=158 for
        // labels. The row pitch is 54-32=22.
        int top = topDivider.Top + homeIcon.Top - bottomDivider.Top;
        int labelleft = homeLink.Left;
        int labeltop = topDivider.Top + homeLink.Top - bottomDivider.Top;
        int labeloft = profileLink.Top - homeLink.Top;

        foreach (var link in links)
        {
            var labelctl = new HyperlinkLabelControl
            {
                Top = labeltop,
                Parent = linkPanel,
                Text = link.GetName(),
                Tag = link,
                Font = homeLink.Font,
                AutoEllipsis = true,
                ShowToolTips = false
            };
            labelctl.Appearance.LinkColor = ThemedForm.GetLabelForeColor();
            labelctl.Appearance.VisitedColor = ThemedForm.GetLabelForeColor();
            // A non-empty item colour replaces the theme colour for both link states.
            if (!link.GetColor().IsEmpty)
            {
                labelctl.Appearance.LinkColor = link.GetColor();
                labelctl.Appearance.VisitedColor = link.GetColor();
            }
            labelctl.HyperlinkClick += labelctl_HyperlinkClick;
            this.toolTip1.SetToolTip(labelctl, link.GetValue());
            // LoadItemIcon returns null unless a subclass overrides it, so by default no picture
            // is added.
            var image = LoadItemIcon(link.GetCategory());
            if (image != null)
            {
                // The shared objectPictureBox tag marks the picture for removal on the next
                // SetItems call.
                var picture = new PictureBox
                {
                    Left = iconleft,
                    Top = top,
                    Parent = linkPanel,
                    Tag = objectPictureBox,
                    Image = image,
                    SizeMode = PictureBoxSizeMode.AutoSize,
                };
                this.toolTip1.SetToolTip(picture, link.GetValue());
                labelctl.Left = labelleft;
            }
            else
            {
                // Without an icon the label moves left into the icon column.
                labelctl.Left = iconleft;
            }

            // Each row gets a 16x16 button with the same Tag, and its clicks raise valueChanged.
            var btn = new SimpleButton
            {
                Tag = link,
                Parent = linkPanel,
                Width = 16, Height = 16, Text = string.Empty,
                ImageList = imageCollection1,
                Top = labelctl.Top,
                ImageLocation = ImageLocation.MiddleCenter
            };

            // Right-aligns the button with a 4-pixel margin; for a 337-pixel client width this is
            // 337-16-4=317.
            btn.Left = linkPanel.ClientRectangle.Width - 16 - 4;
            // Image 6 of imageCollection1 is shown only for enabled items; -1 leaves the button
            // blank.
            btn.ImageIndex = link.IsEnabled() ? 6 : -1;
            btn.ToolTip = link.IsEnabled() ? StringLookup.GetString(-1399701870) : StringLookup.GetString(-1399701882);
            ThemedForm.StyleButton(btn, true);
            btn.Click += button_Like_DisLike_Click;

            // Stretches the label to stop 8 pixels before the button, for example 337-37-16-8=276
            // when an icon is present.
            labelctl.Width = linkPanel.ClientRectangle.Width - labelctl.Left - 16 - 8;

            top += labeloft;
            labeltop += labeloft;
        }
    }

    /// <summary>
    /// tab8 holds the radio options and the reload button above the browser.
    /// </summary>
    public void SetBusy(bool isVisible) => tab8.Visible = isVisible;

    /// <summary>
    /// Hook for subclasses to supply a row icon by category code; a null result places the label at
    /// the icon column.
    /// </summary>
    protected virtual Image LoadItemIcon(string code)
    {
        return null;
    }
    #endregion
    #region <<layout>>
    /// <summary>
    /// Gives each divider equal side margins equal to its Left, for example 337-15*2=307. It then
    /// anchors both to the right edge so they keep tracking later resizes.
    /// </summary>
    protected void ResizeLinkPanels()
    {
        bottomDivider.Width = linkPanel.ClientSize.Width - bottomDivider.Left * 2;
        topDivider.Width = linkPanel.ClientSize.Width - topDivider.Left * 2;
        bottomDivider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        topDivider.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    }
    #endregion
    #region <<overrided>>
    protected override Image GetIcon()
    {
        return ImageResources5.GetImage19();
    }
    #endregion
    #region <<event>>

    /// <summary>
    /// Sender's Tag holds the row's LegendItem; if the cast fails, subscribers receive null.
    /// </summary>
    void labelctl_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
    {
        LegendItem webLink = (sender as HyperlinkLabelControl)?.Tag as LegendItem;
        itemClicked?.Invoke(webLink);
    }

    void button_Like_DisLike_Click(object sender, EventArgs e)
    {
        LegendItem webLink = (sender as SimpleButton)?.Tag as LegendItem;
        valueChanged?.Invoke(webLink);
    }

    /// <summary>
    /// Re-reads and retries until no other thread replaced the delegate between the read and the
    /// swap. All four add and remove methods follow this pattern.
    /// </summary>
    public void AddItemClicked(ItemHandler3 value)
    {
        ItemHandler3 current;
        ItemHandler3 combined;
        do
        {
            current = itemClicked;
            combined = (ItemHandler3)Delegate.Combine(current, value);
        }
        while (Interlocked.CompareExchange(ref itemClicked, combined, current) != current);
    }

    /// <summary>
    /// Delegate.Remove leaves the list unchanged when the handler is absent, and yields null when
    /// the last handler is removed.
    /// </summary>
    public void RemoveItemClicked(ItemHandler3 value)
    {
        ItemHandler3 current;
        ItemHandler3 remaining;
        do
        {
            current = itemClicked;
            remaining = (ItemHandler3)Delegate.Remove(current, value);
        }
        while (Interlocked.CompareExchange(ref itemClicked, remaining, current) != current);
    }

    public void AddValueChanged(PageItemHandler value)
    {
        PageItemHandler current;
        PageItemHandler combined;
        do
        {
            current = valueChanged;
            combined = (PageItemHandler)Delegate.Combine(current, value);
        }
        while (Interlocked.CompareExchange(ref valueChanged, combined, current) != current);
    }

    public void RemoveValueChanged(PageItemHandler value)
    {
        PageItemHandler current;
        PageItemHandler remaining;
        do
        {
            current = valueChanged;
            remaining = (PageItemHandler)Delegate.Remove(current, value);
        }
        while (Interlocked.CompareExchange(ref valueChanged, remaining, current) != current);
    }

    /// <summary>
    /// Navigations to the SetMessage address or without the suffix proceed in the browser. Matching
    /// ones lose their last four characters and are opened through ProcessHelper instead.
    /// </summary>
    private void WebBrowser_Navegando(object sender, WebBrowserNavigatingEventArgs e)
    {
        if (_disableChange) return;

        var alink = e.Url.AbsoluteUri;

        if ((sign != string.Empty) && (alink.EndsWith(sign)))
        {
            return;
        }
        if (alink.EndsWith(StringLookup.GetString(-1399701850)))
        {
            alink = alink.Substring(0, alink.Length - 4);
        }
        else
        {
            return;
        }

        // Cancelling keeps the browser on its current page while the target opens elsewhere.
        e.Cancel = true;

        ProcessHelper.OpenTarget(alink);
    }

    /// <summary>
    /// Recolours every link label in the panel. Designer links have no LegendItem tag and so get
    /// the theme colour, as do items whose colour is empty.
    /// </summary>
    public virtual void ApplyTheme()
    {
        HyperlinkLabelControl labelControl;
        foreach (var control in linkPanel.Controls)
        {
            if (!((labelControl = control as HyperlinkLabelControl) is null))
            {
                var weblink = labelControl.Tag as LegendItem;
                labelControl.Appearance.LinkColor =
                labelControl.Appearance.VisitedColor = weblink is null || weblink.GetColor().IsEmpty ?
                    ThemedForm.GetLabelForeColor() : weblink.GetColor();
            }
        }

        labelControl9.ForeColor =
        labelControl12.ForeColor =
        sectionLabel.ForeColor = ThemedForm.GetLabelForeColor();
    }

    #endregion

    #region <<accessors>>

    /// <summary>
    /// Each accessor returns an adapter built by the DialogContext constructor. The names differ
    /// from the wrapped controls: GetTopButton wraps homeLink, GetMiddleButton profileLink,
    /// GetLeftButton helpLink, GetRightButton supportLink, GetCancelButton retryButton and
    /// GetCloseButton btnReload.
    /// </summary>
    public IColumnView GetTopButton()
    {
        return topButton;
    }

    public IColumnView GetMiddleButton()
    {
        return profileLinkView;
    }

    public IColumnView GetLeftButton()
    {
        return helpLinkView;
    }

    public IColumnView GetRightButton()
    {
        return rightButton;
    }

    public IColumnView GetCancelButton()
    {
        return cancelButton;
    }

    /// <summary>
    /// Header, body and footer sets wrap titleLabel, subtitleLabel and versionLabel respectively.
    /// </summary>
    public ButtonSet GetHeaderPanel()
    {
        return headerPanelSet;
    }

    public ButtonSet GetBodyPanel()
    {
        return bodyPanelSet;
    }

    public ButtonSet GetFooterPanel()
    {
        return footerPanelSet;
    }

    public CheckBinding GetOkList()
    {
        return okList;
    }

    public CheckBinding GetCancelList()
    {
        return cancelList;
    }

    public IColumnView GetCloseButton()
    {
        return closeButton;
    }

    #endregion

    #region ComponentDesigner
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    protected DevExpress.XtraEditors.PanelControl headerPanel;
    protected DevExpress.XtraEditors.LabelControl titleLabel;
    public System.Windows.Forms.PictureBox headerLogo;
    public DevExpress.XtraEditors.LabelControl versionLabel;
    protected DevExpress.XtraEditors.LabelControl subtitleLabel;
    protected DevExpress.XtraEditors.LabelControl captionLabel;
    protected DevExpress.XtraEditors.SimpleButton retryButton;
    protected DevExpress.XtraEditors.PanelControl bodyPanel;
    public DevExpress.XtraEditors.PanelControl mainPanel;
    public DevExpress.XtraEditors.PanelControl linkPanel;
    protected DevExpress.XtraEditors.HyperlinkLabelControl profileLink;
    protected SeparatorLine topDivider;
    protected SeparatorLine bottomDivider;
    private DevExpress.XtraEditors.LabelControl labelControl12;
    public DevExpress.XtraEditors.PanelControl contentPanel;
    private System.Windows.Forms.ToolTip toolTip1;
    protected DevExpress.XtraEditors.HyperlinkLabelControl supportLink;
    protected System.Windows.Forms.PictureBox supportIcon;
    protected DevExpress.XtraEditors.HyperlinkLabelControl helpLink;
    protected System.Windows.Forms.PictureBox helpIcon;
    protected System.Windows.Forms.PictureBox profileIcon;
    protected DevExpress.XtraEditors.HyperlinkLabelControl homeLink;
    protected System.Windows.Forms.PictureBox homeIcon;
    protected DevExpress.XtraEditors.LabelControl sectionLabel;
    private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
    private DevExpress.XtraEditors.PanelControl tab7;
    private DevExpress.XtraEditors.PanelControl panel7;
    private DevExpress.XtraEditors.PanelControl tab8;
    private DevExpress.XtraEditors.SimpleButton btnReload;
    private System.Windows.Forms.WebBrowser webBrowser1;
    private DevExpress.XtraEditors.PanelControl tab11;
    protected System.Windows.Forms.PictureBox firstOptionImage;
    private DevExpress.XtraEditors.CheckEdit checkEdit4;
    protected System.Windows.Forms.PictureBox secondOptionImage;
    private DevExpress.XtraEditors.CheckEdit checkEdit1;
    protected DevExpress.XtraEditors.LabelControl labelControl9;
    /// <summary>
    /// Marker Tag shared by dynamic row pictures, letting SetItems find and remove them.
    /// </summary>
    private readonly object objectPictureBox = new object();

    /// <summary>
    /// Exposes the page's single bar manager to the base class.
    /// </summary>
    protected override DevExpress.XtraBars.BarManager[] GetBarManagers()
    {
        return new BarManager[]
        {
            this.barManager1,
        };
    }

    /// <summary>
    /// Disposes the components container, which owns the bar manager, image collection and tooltip
    /// components, before base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code

    /// <summary>
    /// Docks bodyPanel to fill the page, with an 80-pixel headerPanel on top and contentPanel
    /// below. contentPanel splits into a 337-pixel linkPanel and mainPanel, where the browser fills
    /// the space under tab8. Control names, captions and fonts come from StringLookup, and the
    /// browser's Navigating event is wired here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationPage));
        this.bodyPanel = new DevExpress.XtraEditors.PanelControl();
        this.contentPanel = new DevExpress.XtraEditors.PanelControl();
        this.mainPanel = new DevExpress.XtraEditors.PanelControl();
        this.panel7 = new DevExpress.XtraEditors.PanelControl();
        this.webBrowser1 = new System.Windows.Forms.WebBrowser();
        this.tab8 = new DevExpress.XtraEditors.PanelControl();
        this.tab11 = new DevExpress.XtraEditors.PanelControl();
        this.firstOptionImage = new System.Windows.Forms.PictureBox();
        this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.secondOptionImage = new System.Windows.Forms.PictureBox();
        this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
        this.btnReload = new DevExpress.XtraEditors.SimpleButton();
        this.tab7 = new DevExpress.XtraEditors.PanelControl();
        this.linkPanel = new DevExpress.XtraEditors.PanelControl();
        this.sectionLabel = new DevExpress.XtraEditors.LabelControl();
        this.supportLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
        this.supportIcon = new System.Windows.Forms.PictureBox();
        this.helpLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
        this.helpIcon = new System.Windows.Forms.PictureBox();
        this.profileLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
        this.profileIcon = new System.Windows.Forms.PictureBox();
        this.topDivider = new SeparatorLine();
        this.homeLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
        this.homeIcon = new System.Windows.Forms.PictureBox();
        this.bottomDivider = new SeparatorLine();
        this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
        this.headerPanel = new DevExpress.XtraEditors.PanelControl();
        this.retryButton = new DevExpress.XtraEditors.SimpleButton();
        this.versionLabel = new DevExpress.XtraEditors.LabelControl();
        this.subtitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel = new DevExpress.XtraEditors.LabelControl();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.headerLogo = new System.Windows.Forms.PictureBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).BeginInit();
        this.bodyPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panel7)).BeginInit();
        this.panel7.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tab8)).BeginInit();
        this.tab8.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tab11)).BeginInit();
        this.tab11.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.firstOptionImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondOptionImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tab7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkPanel)).BeginInit();
        this.linkPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.supportIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.profileIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // bodyPanel
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.bodyPanel, DevExpress.Utils.DefaultBoolean.Default);
        this.bodyPanel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.bodyPanel.Appearance.Options.UseFont = true;
        this.bodyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.bodyPanel.Controls.Add(this.contentPanel);
        this.bodyPanel.Controls.Add(this.headerPanel);
        this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bodyPanel.Location = new System.Drawing.Point(0, 0);
        this.bodyPanel.Name = StringLookup.GetString(-1399671170);
        this.bodyPanel.Size = new System.Drawing.Size(1273, 561);
        this.bodyPanel.TabIndex = 0;
        // 
        // contentPanel
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.contentPanel, DevExpress.Utils.DefaultBoolean.Default);
        this.contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.contentPanel.Controls.Add(this.mainPanel);
        this.contentPanel.Controls.Add(this.linkPanel);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 80);
        this.contentPanel.Name = StringLookup.GetString(-1399672604);
        this.contentPanel.Size = new System.Drawing.Size(1273, 481);
        this.contentPanel.TabIndex = 21;
        // 
        // mainPanel
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.mainPanel, DevExpress.Utils.DefaultBoolean.Default);
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.panel7);
        this.mainPanel.Controls.Add(this.tab7);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(337, 0);
        this.mainPanel.Name = StringLookup.GetString(-1399701847);
        this.mainPanel.Size = new System.Drawing.Size(936, 481);
        this.mainPanel.TabIndex = 20;
        // 
        // panel7
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.panel7, DevExpress.Utils.DefaultBoolean.Default);
        this.panel7.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.panel7.Appearance.Options.UseBackColor = true;
        this.panel7.Controls.Add(this.webBrowser1);
        this.panel7.Controls.Add(this.tab8);
        this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel7.Location = new System.Drawing.Point(8, 0);
        this.panel7.Name = StringLookup.GetString(-1399701826);
        this.panel7.Size = new System.Drawing.Size(928, 481);
        this.panel7.TabIndex = 19;
        // 
        // webBrowser1
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.webBrowser1, DevExpress.Utils.DefaultBoolean.Default);
        this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowser1.Location = new System.Drawing.Point(2, 295);
        this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser1.Name = StringLookup.GetString(-1399701821);
        this.webBrowser1.Size = new System.Drawing.Size(924, 184);
        this.webBrowser1.TabIndex = 20;
        this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navegando);
        // 
        // tab8
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.tab8, DevExpress.Utils.DefaultBoolean.Default);
        this.tab8.Controls.Add(this.tab11);
        this.tab8.Controls.Add(this.labelControl9);
        this.tab8.Controls.Add(this.btnReload);
        this.tab8.Dock = System.Windows.Forms.DockStyle.Top;
        this.tab8.Location = new System.Drawing.Point(2, 2);
        this.tab8.Name = StringLookup.GetString(-1399701796);
        this.tab8.Size = new System.Drawing.Size(924, 293);
        this.tab8.TabIndex = 19;
        // 
        // tab11
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.tab11, DevExpress.Utils.DefaultBoolean.Default);
        this.tab11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.tab11.Controls.Add(this.firstOptionImage);
        this.tab11.Controls.Add(this.checkEdit4);
        this.tab11.Controls.Add(this.secondOptionImage);
        this.tab11.Controls.Add(this.checkEdit1);
        this.tab11.Location = new System.Drawing.Point(15, 40);
        this.tab11.Name = StringLookup.GetString(-1399701790);
        this.tab11.Size = new System.Drawing.Size(713, 185);
        this.tab11.TabIndex = 31;
        // 
        // firstOptionImage
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.firstOptionImage, DevExpress.Utils.DefaultBoolean.Default);
        this.firstOptionImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.firstOptionImage.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.GetString(-1399701762))));
        this.firstOptionImage.Location = new System.Drawing.Point(365, 38);
        this.firstOptionImage.Name = StringLookup.GetString(-1399701994);
        this.firstOptionImage.Size = new System.Drawing.Size(332, 132);
        this.firstOptionImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.firstOptionImage.TabIndex = 8;
        this.firstOptionImage.TabStop = false;
        // 
        // checkEdit4
        // 
        this.checkEdit4.Location = new System.Drawing.Point(363, 11);
        this.checkEdit4.MenuManager = this.barManager1;
        this.checkEdit4.Name = StringLookup.GetString(-1399701984);
        this.checkEdit4.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.checkEdit4.Properties.Appearance.Options.UseFont = true;
        this.checkEdit4.Properties.Caption = StringLookup.GetString(-1399701966);
        this.checkEdit4.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.checkEdit4.Properties.RadioGroupIndex = 1;
        this.checkEdit4.Size = new System.Drawing.Size(162, 25);
        this.checkEdit4.TabIndex = 7;
        this.checkEdit4.TabStop = false;
        // 
        // barManager1
        // 
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Images = this.imageCollection1;
        this.barManager1.MaxItemId = 9;
        this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1,
        this.repositoryItemComboBox1});
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Manager = this.barManager1;
        this.barDockControlTop.Size = new System.Drawing.Size(1273, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
        this.barDockControlBottom.Manager = this.barManager1;
        this.barDockControlBottom.Size = new System.Drawing.Size(1273, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Manager = this.barManager1;
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 561);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(1273, 0);
        this.barDockControlRight.Manager = this.barManager1;
        this.barDockControlRight.Size = new System.Drawing.Size(0, 561);
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.GetString(-1399663868))));
        this.imageCollection1.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
        this.imageCollection1.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
        this.imageCollection1.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
        this.imageCollection1.Images.SetKeyName(3, StringLookup.GetString(-1399701631));
        this.imageCollection1.Images.SetKeyName(4, StringLookup.GetString(-1399663843));
        this.imageCollection1.Images.SetKeyName(5, StringLookup.GetString(-1399701603));
        this.imageCollection1.Images.SetKeyName(6, StringLookup.GetString(-1399701591));
        this.imageCollection1.Images.SetKeyName(7, StringLookup.GetString(-1399701574));
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = StringLookup.GetString(-1399663795);
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = StringLookup.GetString(-1399663764);
        this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // secondOptionImage
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.secondOptionImage, DevExpress.Utils.DefaultBoolean.Default);
        this.secondOptionImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.secondOptionImage.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.GetString(-1399701547))));
        this.secondOptionImage.Location = new System.Drawing.Point(18, 38);
        this.secondOptionImage.Name = StringLookup.GetString(-1399701522);
        this.secondOptionImage.Size = new System.Drawing.Size(332, 132);
        this.secondOptionImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.secondOptionImage.TabIndex = 6;
        this.secondOptionImage.TabStop = false;
        // 
        // checkEdit1
        // 
        this.checkEdit1.EditValue = true;
        this.checkEdit1.Location = new System.Drawing.Point(16, 11);
        this.checkEdit1.MenuManager = this.barManager1;
        this.checkEdit1.Name = StringLookup.GetString(-1399701511);
        this.checkEdit1.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.checkEdit1.Properties.Appearance.Options.UseFont = true;
        this.checkEdit1.Properties.Caption = StringLookup.GetString(-1399701740);
        this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
        this.checkEdit1.Properties.RadioGroupIndex = 1;
        this.checkEdit1.Size = new System.Drawing.Size(162, 25);
        this.checkEdit1.TabIndex = 5;
        // 
        // labelControl9
        // 
        this.labelControl9.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 12F);
        this.labelControl9.Appearance.Options.UseFont = true;
        this.labelControl9.Location = new System.Drawing.Point(15, 15);
        this.labelControl9.Name = StringLookup.GetString(-1399701722);
        this.labelControl9.Size = new System.Drawing.Size(222, 24);
        this.labelControl9.TabIndex = 30;
        this.labelControl9.Text = StringLookup.GetString(-1399701710);
        // 
        // btnReload
        // 
        this.btnReload.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 12F);
        this.btnReload.Appearance.Options.UseFont = true;
        this.btnReload.Location = new System.Drawing.Point(15, 247);
        this.btnReload.Name = StringLookup.GetString(-1399701680);
        this.btnReload.Size = new System.Drawing.Size(348, 30);
        this.btnReload.TabIndex = 0;
        this.btnReload.Text = StringLookup.GetString(-1399701656);
        // 
        // tab7
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.tab7, DevExpress.Utils.DefaultBoolean.Default);
        this.tab7.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.tab7.Appearance.Options.UseBackColor = true;
        this.tab7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tab7.Dock = System.Windows.Forms.DockStyle.Left;
        this.tab7.Location = new System.Drawing.Point(0, 0);
        this.tab7.Name = StringLookup.GetString(-1399702400);
        this.tab7.Size = new System.Drawing.Size(8, 481);
        this.tab7.TabIndex = 17;
        // 
        // linkPanel
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.linkPanel, DevExpress.Utils.DefaultBoolean.Default);
        this.linkPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.linkPanel.Controls.Add(this.sectionLabel);
        this.linkPanel.Controls.Add(this.supportLink);
        this.linkPanel.Controls.Add(this.supportIcon);
        this.linkPanel.Controls.Add(this.helpLink);
        this.linkPanel.Controls.Add(this.helpIcon);
        this.linkPanel.Controls.Add(this.profileLink);
        this.linkPanel.Controls.Add(this.profileIcon);
        this.linkPanel.Controls.Add(this.topDivider);
        this.linkPanel.Controls.Add(this.homeLink);
        this.linkPanel.Controls.Add(this.homeIcon);
        this.linkPanel.Controls.Add(this.bottomDivider);
        this.linkPanel.Controls.Add(this.labelControl12);
        this.linkPanel.Dock = System.Windows.Forms.DockStyle.Left;
        this.linkPanel.Location = new System.Drawing.Point(0, 0);
        this.linkPanel.Name = StringLookup.GetString(-1399702378);
        this.linkPanel.Size = new System.Drawing.Size(337, 481);
        this.linkPanel.TabIndex = 19;
        // 
        // sectionLabel
        // 
        this.sectionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 12F, System.Drawing.FontStyle.Bold);
        this.sectionLabel.Appearance.Options.UseFont = true;
        this.sectionLabel.Location = new System.Drawing.Point(15, 130);
        this.sectionLabel.Name = StringLookup.GetString(-1399702368);
        this.sectionLabel.Size = new System.Drawing.Size(71, 24);
        this.sectionLabel.TabIndex = 29;
        this.sectionLabel.Text = StringLookup.GetString(-1399702345);
        // 
        // supportLink
        // 
        this.supportLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.supportLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.supportLink.Appearance.Options.UseFont = true;
        this.supportLink.Appearance.Options.UseLinkColor = true;
        this.supportLink.Appearance.Options.UseVisitedColor = true;
        this.supportLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        this.supportLink.Location = new System.Drawing.Point(37, 76);
        this.supportLink.Name = StringLookup.GetString(-1399702332);
        this.supportLink.Size = new System.Drawing.Size(123, 21);
        this.supportLink.TabIndex = 28;
        this.supportLink.TabStop = true;
        this.supportLink.Text = StringLookup.GetString(-1399702317);
        // 
        // supportIcon
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.supportIcon, DevExpress.Utils.DefaultBoolean.Default);
        this.supportIcon.Image = ImageResources5.GetImage07();
        this.supportIcon.Location = new System.Drawing.Point(15, 77);
        this.supportIcon.Name = StringLookup.GetString(-1399702295);
        this.supportIcon.Size = new System.Drawing.Size(16, 16);
        this.supportIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.supportIcon.TabIndex = 27;
        this.supportIcon.TabStop = false;
        // 
        // helpLink
        // 
        this.helpLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.helpLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.helpLink.Appearance.Options.UseFont = true;
        this.helpLink.Appearance.Options.UseLinkColor = true;
        this.helpLink.Appearance.Options.UseVisitedColor = true;
        this.helpLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        this.helpLink.Location = new System.Drawing.Point(37, 98);
        this.helpLink.Name = StringLookup.GetString(-1399702528);
        this.helpLink.Size = new System.Drawing.Size(132, 21);
        this.helpLink.TabIndex = 26;
        this.helpLink.TabStop = true;
        this.helpLink.Text = StringLookup.GetString(-1399657923);
        // 
        // helpIcon
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.helpIcon, DevExpress.Utils.DefaultBoolean.Default);
        this.helpIcon.Image = ImageResources5.GetImage07();
        this.helpIcon.Location = new System.Drawing.Point(15, 99);
        this.helpIcon.Name = StringLookup.GetString(-1399702512);
        this.helpIcon.Size = new System.Drawing.Size(16, 16);
        this.helpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.helpIcon.TabIndex = 25;
        this.helpIcon.TabStop = false;
        // 
        // profileLink
        // 
        this.profileLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.profileLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.profileLink.Appearance.Options.UseFont = true;
        this.profileLink.Appearance.Options.UseLinkColor = true;
        this.profileLink.Appearance.Options.UseVisitedColor = true;
        this.profileLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        this.profileLink.Location = new System.Drawing.Point(37, 54);
        this.profileLink.Name = StringLookup.GetString(-1399702487);
        this.profileLink.Size = new System.Drawing.Size(267, 21);
        this.profileLink.TabIndex = 24;
        this.profileLink.TabStop = true;
        this.profileLink.Text = StringLookup.GetString(-1399702459);
        // 
        // profileIcon
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.profileIcon, DevExpress.Utils.DefaultBoolean.Default);
        this.profileIcon.Image = ImageResources5.GetImage23();
        this.profileIcon.Location = new System.Drawing.Point(16, 55);
        this.profileIcon.Name = StringLookup.GetString(-1399702429);
        this.profileIcon.Size = new System.Drawing.Size(16, 16);
        this.profileIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.profileIcon.TabIndex = 23;
        this.profileIcon.TabStop = false;
        // 
        // topDivider
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.topDivider, DevExpress.Utils.DefaultBoolean.Default);
        this.topDivider.BackColor = System.Drawing.Color.Transparent;
        this.topDivider.ForeColor = System.Drawing.SystemColors.ControlText;
        this.topDivider.SetLineColor(System.Drawing.Color.Black);
        this.topDivider.Location = new System.Drawing.Point(15, 151);
        this.topDivider.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        this.topDivider.Name = StringLookup.GetString(-1399702404);
        this.topDivider.Size = new System.Drawing.Size(248, 2);
        this.topDivider.TabIndex = 22;
        // 
        // homeLink
        // 
        this.homeLink.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
        this.homeLink.Appearance.LinkColor = System.Drawing.SystemColors.ControlText;
        this.homeLink.Appearance.Options.UseFont = true;
        this.homeLink.Appearance.Options.UseLinkColor = true;
        this.homeLink.Appearance.Options.UseVisitedColor = true;
        this.homeLink.Appearance.VisitedColor = System.Drawing.SystemColors.ControlText;
        this.homeLink.Location = new System.Drawing.Point(37, 32);
        this.homeLink.Name = StringLookup.GetString(-1399702144);
        this.homeLink.Size = new System.Drawing.Size(152, 21);
        this.homeLink.TabIndex = 20;
        this.homeLink.TabStop = true;
        this.homeLink.Text = StringLookup.GetString(-1399702113);
        // 
        // homeIcon
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.homeIcon, DevExpress.Utils.DefaultBoolean.Default);
        this.homeIcon.Image = ImageResources5.GetImage17();
        this.homeIcon.Location = new System.Drawing.Point(15, 33);
        this.homeIcon.Name = StringLookup.GetString(-1399702095);
        this.homeIcon.Size = new System.Drawing.Size(16, 16);
        this.homeIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.homeIcon.TabIndex = 19;
        this.homeIcon.TabStop = false;
        // 
        // bottomDivider
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.bottomDivider, DevExpress.Utils.DefaultBoolean.Default);
        this.bottomDivider.BackColor = System.Drawing.Color.Transparent;
        this.bottomDivider.ForeColor = System.Drawing.SystemColors.ControlText;
        this.bottomDivider.SetLineColor(System.Drawing.Color.Black);
        this.bottomDivider.Location = new System.Drawing.Point(15, 25);
        this.bottomDivider.Margin = new System.Windows.Forms.Padding(5);
        this.bottomDivider.Name = StringLookup.GetString(-1399702072);
        this.bottomDivider.Size = new System.Drawing.Size(224, 2);
        this.bottomDivider.TabIndex = 18;
        // 
        // labelControl12
        // 
        this.labelControl12.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 12F, System.Drawing.FontStyle.Bold);
        this.labelControl12.Appearance.Options.UseFont = true;
        this.labelControl12.Location = new System.Drawing.Point(15, 4);
        this.labelControl12.Name = StringLookup.GetString(-1399702052);
        this.labelControl12.Size = new System.Drawing.Size(156, 24);
        this.labelControl12.TabIndex = 17;
        this.labelControl12.Text = StringLookup.GetString(-1399702037);
        // 
        // headerPanel
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.headerPanel, DevExpress.Utils.DefaultBoolean.Default);
        this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.headerPanel.Controls.Add(this.retryButton);
        this.headerPanel.Controls.Add(this.versionLabel);
        this.headerPanel.Controls.Add(this.subtitleLabel);
        this.headerPanel.Controls.Add(this.captionLabel);
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Controls.Add(this.headerLogo);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringLookup.GetString(-1399702271);
        this.headerPanel.Size = new System.Drawing.Size(1273, 80);
        this.headerPanel.TabIndex = 0;
        // 
        // retryButton
        // 
        this.retryButton.Location = new System.Drawing.Point(281, 51);
        this.retryButton.Name = StringLookup.GetString(-1399658875);
        this.retryButton.Size = new System.Drawing.Size(100, 23);
        this.retryButton.TabIndex = 7;
        this.retryButton.Text = StringLookup.GetString(-1399655086);
        // 
        // versionLabel
        // 
        this.versionLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.versionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 10F);
        this.versionLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.versionLabel.Appearance.Options.UseBackColor = true;
        this.versionLabel.Appearance.Options.UseFont = true;
        this.versionLabel.Appearance.Options.UseForeColor = true;
        this.versionLabel.Location = new System.Drawing.Point(160, 55);
        this.versionLabel.Name = StringLookup.GetString(-1399702246);
        this.versionLabel.Size = new System.Drawing.Size(82, 19);
        this.versionLabel.TabIndex = 6;
        this.versionLabel.Text = StringLookup.GetString(-1399678361);
        // 
        // subtitleLabel
        // 
        this.subtitleLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.subtitleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 10F);
        this.subtitleLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.subtitleLabel.Appearance.Options.UseBackColor = true;
        this.subtitleLabel.Appearance.Options.UseFont = true;
        this.subtitleLabel.Appearance.Options.UseForeColor = true;
        this.subtitleLabel.Location = new System.Drawing.Point(71, 55);
        this.subtitleLabel.Name = StringLookup.GetString(-1399702230);
        this.subtitleLabel.Size = new System.Drawing.Size(101, 19);
        this.subtitleLabel.TabIndex = 5;
        this.subtitleLabel.Text = StringLookup.GetString(-1399678504);
        // 
        // captionLabel
        // 
        this.captionLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.captionLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 10F);
        this.captionLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.captionLabel.Appearance.Options.UseBackColor = true;
        this.captionLabel.Appearance.Options.UseFont = true;
        this.captionLabel.Appearance.Options.UseForeColor = true;
        this.captionLabel.Location = new System.Drawing.Point(71, 33);
        this.captionLabel.Name = StringLookup.GetString(-1399702201);
        this.captionLabel.Size = new System.Drawing.Size(61, 19);
        this.captionLabel.TabIndex = 4;
        this.captionLabel.Text = StringLookup.GetString(-1399656931);
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399702250), 10F);
        this.titleLabel.Appearance.ForeColor = System.Drawing.Color.White;
        this.titleLabel.Appearance.Options.UseBackColor = true;
        this.titleLabel.Appearance.Options.UseFont = true;
        this.titleLabel.Appearance.Options.UseForeColor = true;
        this.titleLabel.Location = new System.Drawing.Point(125, 33);
        this.titleLabel.Name = StringLookup.GetString(-1399702178);
        this.titleLabel.Size = new System.Drawing.Size(150, 19);
        this.titleLabel.TabIndex = 1;
        this.titleLabel.Text = StringLookup.GetString(-1399702162);
        // 
        // headerLogo
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this.headerLogo, DevExpress.Utils.DefaultBoolean.Default);
        this.headerLogo.Dock = System.Windows.Forms.DockStyle.Left;
        this.headerLogo.Location = new System.Drawing.Point(0, 0);
        this.headerLogo.Name = StringLookup.GetString(-1399704959);
        this.headerLogo.Size = new System.Drawing.Size(654, 80);
        this.headerLogo.TabIndex = 2;
        this.headerLogo.TabStop = false;
        // 
        // NavigationPage
        // 
        this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.bodyPanel);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
        this.Name = StringLookup.GetString(-1399704939);
        this.Size = new System.Drawing.Size(1273, 561);
        ((System.ComponentModel.ISupportInitialize)(this.bodyPanel)).EndInit();
        this.bodyPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panel7)).EndInit();
        this.panel7.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tab8)).EndInit();
        this.tab8.ResumeLayout(false);
        this.tab8.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tab11)).EndInit();
        this.tab11.ResumeLayout(false);
        this.tab11.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.firstOptionImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondOptionImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tab7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkPanel)).EndInit();
        this.linkPanel.ResumeLayout(false);
        this.linkPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.supportIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.helpIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.profileIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerLogo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #endregion
}
