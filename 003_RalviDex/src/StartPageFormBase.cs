/*
 * Builds a start page with three parts: a left panel of fixed getting-started links, a list of
 * recent entries under them, and a web browser pane that shows either raw HTML or a URL. The
 * constructor that takes an IControlBinder wraps the designer's link labels, purchase button and
 * header labels into bindings, which callers read through the getters. The parameterless
 * constructor leaves those bindings null. SetRowValues rebuilds the recent rows on each call, and
 * clicks on their links or pin buttons go to the handlers registered through the Add/Remove
 * methods. isLoading and currentUrl are shared by the two loading methods and the Navigating
 * handler, so the handler lets the form's own page loads through.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

public class StartPageFormBase : BaseChildForm, IWidget, IBindable
{
	#region Fields
	private IColumnView registerServerLink;
	private IColumnView productHomeLink;
	private IColumnView supportLink;
	private IColumnView featureRequestLink;
	private IColumnView purchaseButton;

	private ItemOpenHandler itemOpenHandler;
	private ItemPinHandler itemPinHandler;

	private IControlBinding versionLabel;
	private IControlBinding registeredToLabel;
	private IControlBinding registeredNameLabel;

	/// <summary>
	/// Shared Tag object for generated picture boxes, so SetRowValues can find and remove them.
	/// Designer controls keep a null Tag, so they survive the rebuild.
	/// </summary>
	private readonly object pictureTag = new object();
	/// <summary>
	/// True only while SetRowKey or SetRowLabel runs; webBrowser_Navigating returns at once while
	/// it is set.
	/// </summary>
	private bool isLoading;
	/// <summary>
	/// Last URL passed to SetRowLabel. Any later navigation whose absolute URL ends with it is left
	/// to proceed.
	/// </summary>
	private string currentUrl = "";

	/// <summary>
	/// Index into ilMain, whose key at 6 is "pinned.png". NoImageIndex (-1) shows no image, which
	/// marks an entry that is not pinned.
	/// </summary>
	private const int PinnedImageIndex = 6;
	private const int NoImageIndex = -1;

	#endregion Fields

	#region Constructors
	public StartPageFormBase()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Each designer control is wrapped by the factory and stored. Script errors are suppressed so
	/// pages loaded into the browser pane do not raise script error dialogs.
	/// </summary>
	public StartPageFormBase(IControlBinder controlFactory)
	{
		InitializeComponent();
		SetRegisterServerLink(controlFactory.CreateLinkLabelBinding(laRegisterServer));
		SetProductHomeLink(controlFactory.CreateLinkLabelBinding(laProductHome));
		SetSupportLink(controlFactory.CreateLinkLabelBinding(laSupport));
		SetPurchaseButton(controlFactory.CreateSimpleButtonBinding(bPurchase));
		SetFeatureRequestLink(controlFactory.CreateLinkLabelBinding(laFeatureRequest));
		SetVersionLabel(controlFactory.CreateControlHostBinding(laVersion));
		SetRegisteredToLabel(controlFactory.CreateControlHostBinding(laRegisteredTo));
		SetRegisteredNameLabel(controlFactory.CreateControlHostBinding(laRegName));
		webBrowser.ScriptErrorsSuppressed = true;
	} 
	#endregion Constructors

	#region Methods
	/// <summary>
	/// Loads the content of the webBrowser from the specified string
	/// </summary>
	/// <param name="text">A string to be loaded to the webBrowser</param>
	public void SetRowKey(string text)
	{
		// If the browser has no document yet, the HTML is assigned to DocumentText. Otherwise the
		// existing document is reopened and written to. Any exception is swallowed, and the flag
		// is cleared either way.
		isLoading = true;

		try
		{
			if (this.webBrowser.Document == null)
			{
				this.webBrowser.DocumentText = text;
			}
			else
			{
				this.webBrowser.Document.OpenNew(false);
				this.webBrowser.Document.Write(text);
			}
		}
		catch (Exception)
		{
		}
		isLoading = false;
	}

	/// <summary>
	/// Loads the specified url to the webBrowser
	/// </summary>
	/// <param name="url"></param>
	public void SetRowLabel(string url)
	{
		isLoading = true;
		try
		{
			// Stored before Navigate so the Navigating handler can recognise this URL.
			currentUrl = url;
			webBrowser.Navigate(url);
		}
		finally
		{
			isLoading = false;
		}
	}

	/// <summary>
	/// Show data source items
	/// </summary>
	/// <param name="dataSource"></param>
	public void SetRowValues(IEnumerable<WindowEntry> dataSource)
	{
		// Walks backwards so that RemoveAt does not shift indices not yet visited. Every control
		// with a non-null Tag is removed, which covers generated labels, buttons and pictures.
		for (int i = paResources.Controls.Count - 1; i >= 0; i--)
		{
			if (paResources.Controls[i].Tag != null)
			{
				paResources.Controls.RemoveAt(i);
			}
		}
		// Recent rows start below line2 at the same offset the first getting-started row has below
		// line1. With the designer values, the picture top is 151+33-25=159, the label top is
		// 151+32-25=158, and the row step num4 is 54-32=22.
		int num = pbRegisterServer.Left;
		int num2 = line2.Top + pbRegisterServer.Top - line1.Top;
		int labelLeft = laRegisterServer.Left;
		int num3 = line2.Top + laRegisterServer.Top - line1.Top;
		int num4 = laProductHome.Top - laRegisterServer.Top;
		foreach (WindowEntry current in dataSource)
		{
			LinkLabel linkLabel = new LinkLabel();
			linkLabel.Top = num3;
			linkLabel.Parent = paResources;
			linkLabel.Text = current.Title();
			linkLabel.Tag = current;
			linkLabel.Font = laRegisterServer.Font;
			linkLabel.LinkColor = SystemColors.ControlText;
			linkLabel.AutoEllipsis = true;
			// An empty color keeps the default ControlText link color.
			Color color = current.Color();
			if (!color.IsEmpty)
			{
				linkLabel.LinkColor = current.Color();
			}
			linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);
			toolTip.SetToolTip(linkLabel, current.Description());
			// The base class returns null here, so the label moves left into the picture column
			// (num, 15) instead of 37.
			Image itemImage = LoadItemImage(current.WindowType());
			if (itemImage != null)
			{
				PictureBox pictureBox = new PictureBox();
				pictureBox.Left = num;
				pictureBox.Top = num2;
				pictureBox.Parent = paResources;
				pictureBox.Tag = pictureTag;
				pictureBox.Image = itemImage;
				pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
				toolTip.SetToolTip(pictureBox, current.Description());
				linkLabel.Left = labelLeft;
			}
			else
			{
				linkLabel.Left = num;
			}
			SimpleButton simpleButton = new SimpleButton();
			simpleButton.Tag = current;
			simpleButton.Parent = paResources;
			simpleButton.Width = 16;
			simpleButton.Height = 16;
			simpleButton.Text = string.Empty;
			simpleButton.ImageList = ilMain;
			simpleButton.Top = linkLabel.Top;
			simpleButton.ImageLocation = ImageLocation.MiddleCenter;
			// Right-aligns the 16px pin button with a 4px margin. On a 337px panel that is Left
			// 317.
			simpleButton.Left = paResources.ClientRectangle.Width - 16 - 4;
			simpleButton.ImageIndex = (current.IsPinned() ? PinnedImageIndex : NoImageIndex);
			simpleButton.ToolTip = (current.IsPinned() ? "Unpin" : "Pin to Recent");
			simpleButton.Click += new EventHandler(SimpleButton_Click);
			// Leaves room for the button plus 8px. With Left 37 on 337px, the label width is
			// 337-37-24=276.
			linkLabel.Width = paResources.ClientRectangle.Width - linkLabel.Left - 16 - 8;
			num2 += num4;
			num3 += num4;
		}
	}

	/// <summary>
	/// Override point for an entry's icon. Returning null means the row shows no picture.
	/// </summary>
	protected virtual Image LoadItemImage(string path)
	{
		return null;
	}

	protected void ResizeSeparators()
	{
		// Gives each separator equal margins on both sides, equal to its Left: 337-2*15=307.
		// Anchoring afterwards keeps that margin as the panel resizes.
		line1.Width = paResources.ClientSize.Width - line1.Left * 2;
		line2.Width = paResources.ClientSize.Width - line2.Left * 2;
		line1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		line2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
	}

	protected override Image GetIconImage()
	{
		return ImageResources9.StartPageIcon();
	}

	#region Event Handlers
	void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// entry is null if the sender is not a tagged LinkLabel. The handler field is read once,
		// so a handler list that is empty at that moment means nothing is invoked.
		WindowEntry entry = (sender as LinkLabel)?.Tag as WindowEntry;
		(itemOpenHandler)?.Invoke(entry);
	}

	void SimpleButton_Click(object sender, EventArgs e)
	{
		WindowEntry entry = (sender as SimpleButton)?.Tag as WindowEntry;
		(itemPinHandler)?.Invoke(entry);
	}

	void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
	{
		if (isLoading)
		{
			return;
		}
		var absoluteUrl = e.Url.AbsoluteUri;
		// Lets through navigations to the URL set by SetRowLabel, matched by suffix because e.Url
		// is absolute.
		if (currentUrl != string.Empty && absoluteUrl.EndsWith(this.currentUrl))
		{
			return;
		}
		// A URL ending in "#ext" is cancelled here. Its stripped form is opened by the shell only
		// if it parses as an absolute http or https URI. Any other URL keeps loading in the
		// embedded browser.
		if (absoluteUrl.EndsWith("#ext"))
		{
			absoluteUrl = absoluteUrl.Substring(0, absoluteUrl.Length - "#ext".Length);
			e.Cancel = true;
			Uri externalUri;
			if (Uri.TryCreate(absoluteUrl, UriKind.Absolute, out externalUri)
				&& (externalUri.Scheme == Uri.UriSchemeHttp || externalUri.Scheme == Uri.UriSchemeHttps))
			{
				Process.Start(absoluteUrl);
			}
			return;
		}
	}
	#endregion Event Handlers

	/// <summary>
	/// Returns the register-server link binding. Like every getter below, it is null when the
	/// parameterless constructor was used.
	/// </summary>
	public IColumnView GetRowCheck()
	{
		return this.registerServerLink;
	}

	private void SetRegisterServerLink(IColumnView value)
	{
		this.registerServerLink = value;
	}

	public IColumnView GetRowIcon()
	{
		return this.productHomeLink;
	}

	private void SetProductHomeLink(IColumnView value)
	{
		this.productHomeLink = value;
	}

	public IColumnView GetRowLink()
	{
		return this.supportLink;
	}

	private void SetSupportLink(IColumnView value)
	{
		this.supportLink = value;
	}

	public IColumnView GetRowStatus()
	{
		return this.featureRequestLink;
	}

	private void SetFeatureRequestLink(IColumnView value)
	{
		this.featureRequestLink = value;
	}

	public IColumnView GetRowMenu()
	{
		return this.purchaseButton;
	}

	private void SetPurchaseButton(IColumnView value)
	{
		this.purchaseButton = value;
	}

	/// <summary>
	/// Adds the handler by reading the field, combining and CompareExchange-ing. If another writer
	/// replaced the field in between, CompareExchange returns that newer value and the loop retries
	/// with it.
	/// </summary>
	public void AddRowClickedHandler(ItemOpenHandler handler)
	{
		ItemOpenHandler current = this.itemOpenHandler;
		ItemOpenHandler previous;
		do
		{
			previous = current;
			ItemOpenHandler combined = (ItemOpenHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref this.itemOpenHandler, combined, previous);
		}
		while (!ReferenceEquals(current, previous));
	}

	/// <summary>
	/// Same retry loop as adding. Removing a handler that was never added leaves the list
	/// unchanged.
	/// </summary>
	public void RemoveRowClickedHandler(ItemOpenHandler handler)
	{
		ItemOpenHandler current = this.itemOpenHandler;
		ItemOpenHandler previous;
		do
		{
			previous = current;
			ItemOpenHandler reduced = (ItemOpenHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref this.itemOpenHandler, reduced, previous);
		}
		while (!ReferenceEquals(current, previous));
	}

	/// <summary>
	/// Registers the handler invoked by the pin buttons (SimpleButton_Click), using the same
	/// compare-exchange loop.
	/// </summary>
	public void AddRowDoubleClickedHandler(ItemPinHandler handler)
	{
		ItemPinHandler current = this.itemPinHandler;
		ItemPinHandler previous;
		do
		{
			previous = current;
			ItemPinHandler combined = (ItemPinHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref this.itemPinHandler, combined, previous);
		}
		while (!ReferenceEquals(current, previous));
	}

	public void RemoveRowDoubleClickedHandler(ItemPinHandler handler)
	{
		ItemPinHandler current = this.itemPinHandler;
		ItemPinHandler previous;
		do
		{
			previous = current;
			ItemPinHandler reduced = (ItemPinHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref this.itemPinHandler, reduced, previous);
		}
		while (!ReferenceEquals(current, previous));
	}

	/// <summary>
	/// Version
	/// </summary>
	public IControlBinding GetRowHeader()
	{
		return this.versionLabel;
	}

	private void SetVersionLabel(IControlBinding value)
	{
		this.versionLabel = value;
	}

	/// <summary>
	/// Registered to
	/// </summary>
	public IControlBinding GetRowFooter()
	{
		return this.registeredToLabel;
	}

	private void SetRegisteredToLabel(IControlBinding value)
	{
		this.registeredToLabel = value;
	}

	/// <summary>
	/// Registered Name
	/// </summary>
	public IControlBinding GetRowSelector()
	{
		return this.registeredNameLabel;
	}

	private void SetRegisteredNameLabel(IControlBinding value)
	{
		this.registeredNameLabel = value;
	}

	/// <summary>
	/// Exposes the form's single bar manager to the base class.
	/// </summary>
	protected override BarManager[] GetBarManagers()
	{
		return new BarManager[]
		{
			barManager
		};
	}
	/// <summary>
	/// components owns barManager, ilMain and toolTip, so disposing the container releases them.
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
	/// paLogo is docked at the top, 80px high. paBottom fills the rest, split into paResources
	/// docked left at 337px and paNews holding the browser. ilMain key 6 is the image
	/// PinnedImageIndex relies on.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPageFormBase));
        this.paMain = new DevExpress.XtraEditors.PanelControl();
        this.paBottom = new DevExpress.XtraEditors.PanelControl();
        this.paNews = new DevExpress.XtraEditors.PanelControl();
        this.webBrowser = new System.Windows.Forms.WebBrowser();
        this.paResources = new DevExpress.XtraEditors.PanelControl();
        this.laRecent = new DevExpress.XtraEditors.LabelControl();
        this.laFeatureRequest = new System.Windows.Forms.LinkLabel();
        this.pbFeatureRequest = new System.Windows.Forms.PictureBox();
        this.laSupport = new System.Windows.Forms.LinkLabel();
        this.pbTechnicalSupport = new System.Windows.Forms.PictureBox();
        this.laProductHome = new System.Windows.Forms.LinkLabel();
        this.pbHomePage = new System.Windows.Forms.PictureBox();
        this.line2 = new BevelLine();
        this.laRegisterServer = new System.Windows.Forms.LinkLabel();
        this.pbRegisterServer = new System.Windows.Forms.PictureBox();
        this.line1 = new BevelLine();
        this.laGettingStarted = new DevExpress.XtraEditors.LabelControl();
        this.paLogo = new DevExpress.XtraEditors.PanelControl();
        this.bPurchase = new DevExpress.XtraEditors.SimpleButton();
        this.laRegName = new DevExpress.XtraEditors.LabelControl();
        this.laRegisteredTo = new DevExpress.XtraEditors.LabelControl();
        this.laVersionCaption = new DevExpress.XtraEditors.LabelControl();
        this.laVersion = new DevExpress.XtraEditors.LabelControl();
        this.pbTop = new System.Windows.Forms.PictureBox();
        this.barManager = new DevExpress.XtraBars.BarManager(this.components);
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.ilMain = new DevExpress.Utils.ImageCollection(this.components);
        this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).BeginInit();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paBottom)).BeginInit();
        this.paBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paNews)).BeginInit();
        this.paNews.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.paResources)).BeginInit();
        this.paResources.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbFeatureRequest)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTechnicalSupport)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbHomePage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbRegisterServer)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paLogo)).BeginInit();
        this.paLogo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTop)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // paMain
        // 
        this.paMain.Appearance.BackColor = System.Drawing.Color.White;
        this.paMain.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.paMain.Appearance.Options.UseBackColor = true;
        this.paMain.Appearance.Options.UseFont = true;
        this.paMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paMain.Controls.Add(this.paBottom);
        this.paMain.Controls.Add(this.paLogo);
        this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMain.Location = new System.Drawing.Point(0, 0);
        this.paMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
        this.paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paMain.Name = "paMain";
        this.paMain.Size = new System.Drawing.Size(720, 561);
        this.paMain.TabIndex = 0;
        // 
        // paBottom
        // 
        this.paBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paBottom.Controls.Add(this.paNews);
        this.paBottom.Controls.Add(this.paResources);
        this.paBottom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paBottom.Location = new System.Drawing.Point(0, 80);
        this.paBottom.Name = "paBottom";
        this.paBottom.Size = new System.Drawing.Size(720, 481);
        this.paBottom.TabIndex = 21;
        // 
        // paNews
        // 
        this.paNews.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paNews.Controls.Add(this.webBrowser);
        this.paNews.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paNews.Location = new System.Drawing.Point(337, 0);
        this.paNews.Name = "paNews";
        this.paNews.Size = new System.Drawing.Size(383, 481);
        this.paNews.TabIndex = 20;
        // 
        // webBrowser
        // 
        this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowser.Location = new System.Drawing.Point(0, 0);
        this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser.Name = "webBrowser";
        this.webBrowser.Size = new System.Drawing.Size(383, 481);
        this.webBrowser.TabIndex = 16;
        this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
        // 
        // paResources
        // 
        this.paResources.Appearance.BackColor = System.Drawing.SystemColors.Control;
        this.paResources.Appearance.Options.UseBackColor = true;
        this.paResources.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paResources.Controls.Add(this.laRecent);
        this.paResources.Controls.Add(this.laFeatureRequest);
        this.paResources.Controls.Add(this.pbFeatureRequest);
        this.paResources.Controls.Add(this.laSupport);
        this.paResources.Controls.Add(this.pbTechnicalSupport);
        this.paResources.Controls.Add(this.laProductHome);
        this.paResources.Controls.Add(this.pbHomePage);
        this.paResources.Controls.Add(this.line2);
        this.paResources.Controls.Add(this.laRegisterServer);
        this.paResources.Controls.Add(this.pbRegisterServer);
        this.paResources.Controls.Add(this.line1);
        this.paResources.Controls.Add(this.laGettingStarted);
        this.paResources.Dock = System.Windows.Forms.DockStyle.Left;
        this.paResources.Location = new System.Drawing.Point(0, 0);
        this.paResources.Name = "paResources";
        this.paResources.Size = new System.Drawing.Size(337, 481);
        this.paResources.TabIndex = 19;
        // 
        // laRecent
        // 
        this.laRecent.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.laRecent.Location = new System.Drawing.Point(15, 130);
        this.laRecent.Name = "laRecent";
        this.laRecent.Size = new System.Drawing.Size(57, 19);
        this.laRecent.TabIndex = 29;
        this.laRecent.Text = "最近";
        // 
        // laFeatureRequest
        // 
        this.laFeatureRequest.AutoSize = true;
        this.laFeatureRequest.LinkColor = System.Drawing.SystemColors.ControlText;
        this.laFeatureRequest.Location = new System.Drawing.Point(37, 76);
        this.laFeatureRequest.Name = "laFeatureRequest";
        this.laFeatureRequest.Size = new System.Drawing.Size(114, 17);
        this.laFeatureRequest.TabIndex = 28;
        this.laFeatureRequest.TabStop = true;
        this.laFeatureRequest.Text = "Feature Request";
        this.laFeatureRequest.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
        // 
        // pbFeatureRequest
        // 
        this.pbFeatureRequest.Image = ImageResources9.EmailGoIcon();
        this.pbFeatureRequest.Location = new System.Drawing.Point(15, 77);
        this.pbFeatureRequest.Name = "pbFeatureRequest";
        this.pbFeatureRequest.Size = new System.Drawing.Size(16, 16);
        this.pbFeatureRequest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbFeatureRequest.TabIndex = 27;
        this.pbFeatureRequest.TabStop = false;
        // 
        // laSupport
        // 
        this.laSupport.AutoSize = true;
        this.laSupport.LinkColor = System.Drawing.SystemColors.ControlText;
        this.laSupport.Location = new System.Drawing.Point(37, 98);
        this.laSupport.Name = "laSupport";
        this.laSupport.Size = new System.Drawing.Size(123, 17);
        this.laSupport.TabIndex = 26;
        this.laSupport.TabStop = true;
        this.laSupport.Text = "Technical Support";
        this.laSupport.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
        // 
        // pbTechnicalSupport
        // 
        this.pbTechnicalSupport.Image = ImageResources9.EmailGoIcon();
        this.pbTechnicalSupport.Location = new System.Drawing.Point(15, 99);
        this.pbTechnicalSupport.Name = "pbTechnicalSupport";
        this.pbTechnicalSupport.Size = new System.Drawing.Size(16, 16);
        this.pbTechnicalSupport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbTechnicalSupport.TabIndex = 25;
        this.pbTechnicalSupport.TabStop = false;
        // 
        // laProductHome
        // 
        this.laProductHome.AutoSize = true;
        this.laProductHome.LinkColor = System.Drawing.SystemColors.ControlText;
        this.laProductHome.Location = new System.Drawing.Point(37, 54);
        this.laProductHome.Name = "laProductHome";
        this.laProductHome.Size = new System.Drawing.Size(244, 17);
        this.laProductHome.TabIndex = 24;
        this.laProductHome.TabStop = true;
        this.laProductHome.Text = "NoSQL Manager for XXX Home Page";
        this.laProductHome.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
        // 
        // pbHomePage
        // 
        this.pbHomePage.Image = ImageResources9.WorldIcon();
        this.pbHomePage.Location = new System.Drawing.Point(16, 55);
        this.pbHomePage.Name = "pbHomePage";
        this.pbHomePage.Size = new System.Drawing.Size(16, 16);
        this.pbHomePage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbHomePage.TabIndex = 23;
        this.pbHomePage.TabStop = false;
        // 
        // line2
        // 
        this.line2.BackColor = System.Drawing.Color.Transparent;
        this.line2.ForeColor = System.Drawing.SystemColors.ControlText;
        this.line2.SetLineColor(System.Drawing.Color.Black);
        this.line2.Location = new System.Drawing.Point(15, 151);
        this.line2.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
        this.line2.Name = "line2";
        this.line2.Size = new System.Drawing.Size(248, 2);
        this.line2.TabIndex = 22;
        // 
        // laRegisterServer
        // 
        this.laRegisterServer.AutoSize = true;
        this.laRegisterServer.LinkColor = System.Drawing.SystemColors.ControlText;
        this.laRegisterServer.Location = new System.Drawing.Point(37, 32);
        this.laRegisterServer.Name = "laRegisterServer";
        this.laRegisterServer.Size = new System.Drawing.Size(138, 17);
        this.laRegisterServer.TabIndex = 20;
        this.laRegisterServer.TabStop = true;
        this.laRegisterServer.Text = "Register New Server";
        this.laRegisterServer.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
        // 
        // pbRegisterServer
        // 
        this.pbRegisterServer.Image = ImageResources9.ServerAddIcon();
        this.pbRegisterServer.Location = new System.Drawing.Point(15, 33);
        this.pbRegisterServer.Name = "pbRegisterServer";
        this.pbRegisterServer.Size = new System.Drawing.Size(16, 16);
        this.pbRegisterServer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbRegisterServer.TabIndex = 19;
        this.pbRegisterServer.TabStop = false;
        // 
        // line1
        // 
        this.line1.BackColor = System.Drawing.Color.Transparent;
        this.line1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.line1.SetLineColor(System.Drawing.Color.Black);
        this.line1.Location = new System.Drawing.Point(15, 25);
        this.line1.Margin = new System.Windows.Forms.Padding(5);
        this.line1.Name = "line1";
        this.line1.Size = new System.Drawing.Size(224, 2);
        this.line1.TabIndex = 18;
        // 
        // laGettingStarted
        // 
        this.laGettingStarted.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.laGettingStarted.Location = new System.Drawing.Point(15, 4);
        this.laGettingStarted.Name = "laGettingStarted";
        this.laGettingStarted.Size = new System.Drawing.Size(127, 19);
        this.laGettingStarted.TabIndex = 17;
        this.laGettingStarted.Text = "Getting Started";
        // 
        // paLogo
        // 
        this.paLogo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paLogo.Controls.Add(this.bPurchase);
        this.paLogo.Controls.Add(this.laRegName);
        this.paLogo.Controls.Add(this.laRegisteredTo);
        this.paLogo.Controls.Add(this.laVersionCaption);
        this.paLogo.Controls.Add(this.laVersion);
        this.paLogo.Controls.Add(this.pbTop);
        this.paLogo.Dock = System.Windows.Forms.DockStyle.Top;
        this.paLogo.Location = new System.Drawing.Point(0, 0);
        this.paLogo.Name = "paLogo";
        this.paLogo.Size = new System.Drawing.Size(720, 80);
        this.paLogo.TabIndex = 0;
        // 
        // bPurchase
        // 
        this.bPurchase.Location = new System.Drawing.Point(237, 48);
        this.bPurchase.Name = "bPurchase";
        this.bPurchase.Size = new System.Drawing.Size(100, 23);
        this.bPurchase.TabIndex = 7;
        this.bPurchase.Text = "Purchase Now!";
        // 
        // laRegName
        // 
        this.laRegName.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.laRegName.Appearance.Font = new System.Drawing.Font("Arial", 10F);
        this.laRegName.Appearance.ForeColor = System.Drawing.Color.White;
        this.laRegName.Location = new System.Drawing.Point(160, 55);
        this.laRegName.Name = "laRegName";
        this.laRegName.Size = new System.Drawing.Size(65, 16);
        this.laRegName.TabIndex = 6;
        this.laRegName.Text = "John Smith";
        // 
        // laRegisteredTo
        // 
        this.laRegisteredTo.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.laRegisteredTo.Appearance.Font = new System.Drawing.Font("Arial", 10F);
        this.laRegisteredTo.Appearance.ForeColor = System.Drawing.Color.White;
        this.laRegisteredTo.Location = new System.Drawing.Point(71, 55);
        this.laRegisteredTo.Name = "laRegisteredTo";
        this.laRegisteredTo.Size = new System.Drawing.Size(81, 16);
        this.laRegisteredTo.TabIndex = 5;
        this.laRegisteredTo.Text = "Registered to:";
        // 
        // laVersionCaption
        // 
        this.laVersionCaption.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.laVersionCaption.Appearance.Font = new System.Drawing.Font("Arial", 10F);
        this.laVersionCaption.Appearance.ForeColor = System.Drawing.Color.White;
        this.laVersionCaption.Location = new System.Drawing.Point(71, 33);
        this.laVersionCaption.Name = "laVersionCaption";
        this.laVersionCaption.Size = new System.Drawing.Size(48, 16);
        this.laVersionCaption.TabIndex = 4;
        this.laVersionCaption.Text = "Version:";
        // 
        // laVersion
        // 
        this.laVersion.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
        this.laVersion.Appearance.Font = new System.Drawing.Font("Arial", 10F);
        this.laVersion.Appearance.ForeColor = System.Drawing.Color.White;
        this.laVersion.Location = new System.Drawing.Point(125, 33);
        this.laVersion.Name = "laVersion";
        this.laVersion.Size = new System.Drawing.Size(116, 16);
        this.laVersion.TabIndex = 1;
        this.laVersion.Text = "1.2.0.3 (20.03.2014)";
        // 
        // pbTop
        // 
        this.pbTop.Dock = System.Windows.Forms.DockStyle.Left;
        this.pbTop.Location = new System.Drawing.Point(0, 0);
        this.pbTop.Name = "pbTop";
        this.pbTop.Size = new System.Drawing.Size(654, 80);
        this.pbTop.TabIndex = 2;
        this.pbTop.TabStop = false;
        // 
        // barManager
        // 
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Images = this.ilMain;
        this.barManager.MaxItemId = 9;
        this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemCheckEdit1,
        this.repositoryItemComboBox1});
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(720, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
        this.barDockControlBottom.Size = new System.Drawing.Size(720, 0);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 561);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(720, 0);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 561);
        // 
        // ilMain
        // 
        this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
        this.ilMain.Images.SetKeyName(0, "refresh.png");
        this.ilMain.Images.SetKeyName(1, "Symbol Cancel.png");
        this.ilMain.Images.SetKeyName(2, "Symbol OK.png");
        this.ilMain.Images.SetKeyName(3, "open_file.png");
        this.ilMain.Images.SetKeyName(4, "Execute.png");
        this.ilMain.Images.SetKeyName(5, "save_file.png");
        this.ilMain.Images.SetKeyName(6, "pinned.png");
        this.ilMain.Images.SetKeyName(7, "unpinned.png");
        // 
        // repositoryItemCheckEdit1
        // 
        this.repositoryItemCheckEdit1.AutoHeight = false;
        this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // repositoryItemComboBox1
        // 
        this.repositoryItemComboBox1.AutoHeight = false;
        this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemComboBox1.ImmediatePopup = true;
        this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // StartPageFormBase
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "StartPageFormBase";
        this.Size = new System.Drawing.Size(720, 561);
        ((System.ComponentModel.ISupportInitialize)(this.paMain)).EndInit();
        this.paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paBottom)).EndInit();
        this.paBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paNews)).EndInit();
        this.paNews.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.paResources)).EndInit();
        this.paResources.ResumeLayout(false);
        this.paResources.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbFeatureRequest)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTechnicalSupport)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbHomePage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbRegisterServer)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paLogo)).EndInit();
        this.paLogo.ResumeLayout(false);
        this.paLogo.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTop)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
        this.ResumeLayout(false);
	}
	#endregion Methods

	#region Controls
	private System.ComponentModel.IContainer components;
	private BarManager barManager;
	private BarDockControl barDockControlTop;
	private BarDockControl barDockControlBottom;
	private BarDockControl barDockControlLeft;
	private BarDockControl barDockControlRight;
	private ImageCollection ilMain;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
	private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
	protected PanelControl paLogo;
	protected LabelControl laVersion;
	public PictureBox pbTop;
	public LabelControl laRegName;
	protected LabelControl laRegisteredTo;
	protected LabelControl laVersionCaption;
	protected SimpleButton bPurchase;
	protected PanelControl paMain;
	public PanelControl paNews;
	/// <summary>
	/// Private; its content changes only through SetRowKey and SetRowLabel.
	/// </summary>
	private WebBrowser webBrowser;
	public PanelControl paResources;
	protected LinkLabel laProductHome;
	protected BevelLine line2;
	protected BevelLine line1;
	private LabelControl laGettingStarted;
	public PanelControl paBottom;
	private ToolTip toolTip; 
	#endregion Controls
	protected LinkLabel laFeatureRequest;
	protected PictureBox pbFeatureRequest;
	protected LinkLabel laSupport;
	protected PictureBox pbTechnicalSupport;
	protected PictureBox pbHomePage;
	/// <summary>
	/// Its position, together with pbRegisterServer, laProductHome, line1 and line2, is the
	/// template from which SetRowValues lays out the recent rows.
	/// </summary>
	protected LinkLabel laRegisterServer;
	protected PictureBox pbRegisterServer;
	protected LabelControl laRecent;
}
