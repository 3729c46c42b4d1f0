/*
 * Hosts a BSON document viewer and a message banner in one inner panel, under a Connect/Settings
 * toolbar and above a status bar. The DialogContext constructor wraps the two toolbar buttons in
 * adapters, which GetSource and GetTarget return, then creates the viewer and parents it to
 * panel2. ShowMessage and LoadDocuments switch between banner and viewer, each hiding the other.
 * SetStatusBusy and ClearStatus set the status caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MongoDB.Bson;

internal sealed class PageBrowserPanel : ManagedUserControl, IPageSession, IWidget
{
	private IColumnView source;
	private IColumnView settings;
	private readonly DialogContext dialogContext;
	private BsonViewerForm bsonViewer;
	private IContainer components;
	private PanelControl panel2;
	private BarManager barManager1;
	private Bar bar2;
	private BarDockControl barDockControlTop;
	private BarDockControl barDockControlBottom;
	private BarDockControl barDockControlLeft;
	private BarDockControl barDockControlRight;
	private ImageCollection imageCollection;
	private RepositoryItemComboBox repositoryItemComboBox1;
	private RepositoryItemCheckEdit repositoryItemCheckEdit1;
	private Bar bar1;
	private BarStaticItem statusItem;
	private BarButtonItem connectItem;
	private InfoBanner infoBanner;
	private BarButtonItem settingsItem;
	private BarStaticItem spacerItem;
	/// <summary>
	/// Leaves the adapters and bsonViewer unset, while ShowMessage and LoadDocuments use the viewer
	/// that only the other constructor creates.
	/// </summary>
	public PageBrowserPanel()
	{
		this.InitializeComponent();
		this.statusItem.Caption = string.Empty;
	}
	public PageBrowserPanel(DialogContext appSettingsController)
	{
		if (appSettingsController == null)
		{
			throw new ArgumentNullException(nameof(appSettingsController));
		}
		this.dialogContext = appSettingsController;
		this.InitializeComponent();
		this.statusItem.Caption = string.Empty;
		// InitializeComponent has to run first so that connectItem and settingsItem exist to be
		// wrapped.
		this.SetSource(appSettingsController.CreateBarItemAdapter(this.connectItem));
		this.SetSettings(appSettingsController.CreateBarItemAdapter(this.settingsItem));
		BsonViewerForm viewer = new BsonViewerForm(this.dialogContext);
		viewer.Visible = false;
		viewer.Parent = this.panel2;
		viewer.Dock = DockStyle.Fill;
		viewer.SetTypeColumnVisible(false);
		this.bsonViewer = viewer;
		this.bsonViewer.GetToolbar().SetHidden(false);
		this.infoBanner.Visible = false;
	}
	public void ShowMessage(string message)
	{
		this.bsonViewer.Visible = false;
		this.infoBanner.Visible = true;
		this.infoBanner.InfoText = message;
	}
	protected override Image GetIcon()
	{
		return ImageResources7.LoadBitmap36();
	}
	public void SetStatusBusy()
	{
		this.statusItem.Caption = "MongoDB.Manager.Welcome";
	}
	public void ClearStatus()
	{
		this.statusItem.Caption = string.Empty;
	}
	/// <summary>
	/// The viewer is made visible again here and the banner hidden, so the documents are shown even after ShowMessage.
	/// </summary>
	public void LoadDocuments(IEnumerable<BsonDocument> documents)
	{
		this.bsonViewer.LoadDocuments(documents, true);
		this.infoBanner.Visible = false;
		this.bsonViewer.Visible = true;
	}
	public IColumnView GetSource()
	{
		return this.source;
	}
	private void SetSource(IColumnView value)
	{
		this.source = value;
	}
	public IColumnView GetTarget()
	{
		// Returns the adapter around the Settings button.
		return this.settings;
	}
	private void SetSettings(IColumnView value)
	{
		this.settings = value;
	}
	protected override BarManager[] GetBarManagers()
	{
		return new BarManager[]
		{
			this.barManager1
		};
	}
	/// <summary>
	/// components owns barManager1 and imageCollection, so disposing it releases both.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// panel2 fills the space between the 31-pixel top dock and the 25-pixel bottom dock. In the
	/// status bar, statusItem stays 200 pixels wide and spacerItem springs to fill the rest.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PageBrowserPanel));
		panel2 = new PanelControl();
		infoBanner = new InfoBanner();
		barManager1 = new BarManager(components);
		bar2 = new Bar();
		connectItem = new BarButtonItem();
		settingsItem = new BarButtonItem();
		bar1 = new Bar();
		statusItem = new BarStaticItem();
		spacerItem = new BarStaticItem();
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		imageCollection = new ImageCollection(components);
		repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
		repositoryItemComboBox1 = new RepositoryItemComboBox();
		((System.ComponentModel.ISupportInitialize)panel2).BeginInit();
		panel2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
		((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
		((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
		((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
		SuspendLayout();
		// 
		// panel2
		// 
		panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		panel2.Controls.Add(infoBanner);
		panel2.Dock = DockStyle.Fill;
		panel2.Location = new Point(0, 31);
		panel2.Name = "panel2";
		panel2.Size = new Size(691, 445);
		panel2.TabIndex = 0;
		// 
		// infoBanner
		// 
		infoBanner.InfoText = "Under construction";
		infoBanner.Location = new Point(40, 40);
		infoBanner.Margin = new Padding(4, 4, 4, 4);
		infoBanner.Name = "infoBanner";
		infoBanner.Size = new Size(550, 80);
		infoBanner.TabIndex = 0;
		infoBanner.Visible = false;
		// 
		// barManager1
		// 
		barManager1.AllowCustomization = false;
		barManager1.AllowQuickCustomization = false;
		barManager1.Bars.AddRange(new Bar[] { bar2, bar1 });
		barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] { new DevExpress.XtraBars.BarManagerCategory("Navigation", new Guid("720ec6b0-6d5d-43d6-9f48-9ea8cbd3b8c2")) });
		barManager1.DockControls.Add(barDockControlTop);
		barManager1.DockControls.Add(barDockControlBottom);
		barManager1.DockControls.Add(barDockControlLeft);
		barManager1.DockControls.Add(barDockControlRight);
		barManager1.Form = this;
		barManager1.Images = imageCollection;
		barManager1.Items.AddRange(new BarItem[] { statusItem, connectItem, settingsItem, spacerItem });
		barManager1.MaxItemId = 13;
		barManager1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1, repositoryItemComboBox1 });
		barManager1.StatusBar = bar1;
		// 
		// bar2
		// 
		bar2.BarName = "Tools";
		bar2.CanDockStyle = BarCanDockStyle.Top;
		bar2.DockCol = 0;
		bar2.DockRow = 0;
		bar2.DockStyle = BarDockStyle.Top;
		bar2.FloatLocation = new Point(49, 167);
		bar2.FloatSize = new Size(46, 24);
		bar2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(connectItem), new LinkPersistInfo(settingsItem) });
		bar2.OptionsBar.AllowQuickCustomization = false;
		bar2.OptionsBar.DisableClose = true;
		bar2.OptionsBar.DisableCustomization = true;
		bar2.OptionsBar.DrawDragBorder = false;
		bar2.OptionsBar.UseWholeRow = true;
		bar2.Text = "Tools";
		// 
		// connectItem
		// 
		this.connectItem.Caption = "Connect";
		this.connectItem.CategoryGuid = new Guid("720ec6b0-6d5d-43d6-9f48-9ea8cbd3b8c2");
		this.connectItem.Id = 9;
		this.connectItem.ImageIndex = 0;
		this.connectItem.Name = "mb";
		// 
		// settingsItem
		// 
		this.settingsItem.Caption = "Settings";
		this.settingsItem.Id = 11;
		this.settingsItem.ImageIndex = 5;
		this.settingsItem.Name = "mh";
		// 
		// bar1
		// 
		bar1.BarName = "Status bar";
		bar1.CanDockStyle = BarCanDockStyle.Bottom;
		bar1.DockCol = 0;
		bar1.DockRow = 0;
		bar1.DockStyle = BarDockStyle.Bottom;
		bar1.FloatLocation = new Point(70, 651);
		bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(statusItem), new LinkPersistInfo(this.spacerItem) });
		bar1.OptionsBar.AllowQuickCustomization = false;
		bar1.OptionsBar.DisableClose = true;
		bar1.OptionsBar.DisableCustomization = true;
		bar1.OptionsBar.DrawDragBorder = false;
		bar1.OptionsBar.UseWholeRow = true;
		bar1.Text = "Status bar";
		// 
		// statusItem
		// 
		statusItem.AutoSize = BarStaticItemSize.None;
		this.statusItem.Caption = "Status";
		this.statusItem.Id = 8;
		this.statusItem.Name = "cd";
		this.statusItem.TextAlignment = StringAlignment.Near;
		this.statusItem.Width = 200;
		// 
		// spacerItem
		// 
		spacerItem.AutoSize = BarStaticItemSize.Spring;
		this.spacerItem.Id = 12;
		this.spacerItem.Name = "qx";
		this.spacerItem.TextAlignment = StringAlignment.Near;
		this.spacerItem.Width = 32;
		// 
		// barDockControlTop
		// 
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = DockStyle.Top;
		barDockControlTop.Location = new Point(0, 0);
		barDockControlTop.Size = new Size(691, 31);
		// 
		// barDockControlBottom
		// 
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = DockStyle.Bottom;
		barDockControlBottom.Location = new Point(0, 476);
		barDockControlBottom.Size = new Size(691, 25);
		// 
		// barDockControlLeft
		// 
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = DockStyle.Left;
		barDockControlLeft.Location = new Point(0, 31);
		barDockControlLeft.Size = new Size(0, 445);
		// 
		// barDockControlRight
		// 
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = DockStyle.Right;
		barDockControlRight.Location = new Point(691, 31);
		barDockControlRight.Size = new Size(0, 445);
		// 
		// imageCollection
		// 
		imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject("imageCollection.ImageStream");
		imageCollection.Images.SetKeyName(0, "MongoDBConnect_16x16_ColorAgile2.png");
		imageCollection.Images.SetKeyName(1, "AddConnection_16x16.png");
		imageCollection.Images.SetKeyName(2, "ChangeDataSource_16x16.png");
		imageCollection.Images.SetKeyName(3, "ChooseDataSource_16x16.png");
		imageCollection.Images.SetKeyName(4, "Options_32x32.png");
		imageCollection.Images.SetKeyName(5, "Options_32x32_1.png");
		// 
		// repositoryItemCheckEdit1
		// 
		repositoryItemCheckEdit1.AutoHeight = false;
		repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
		// 
		// repositoryItemComboBox1
		// 
		repositoryItemComboBox1.AutoHeight = false;
		repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		repositoryItemComboBox1.ImmediatePopup = true;
		repositoryItemComboBox1.Name = "repositoryItemComboBox1";
		repositoryItemComboBox1.TextEditStyle = TextEditStyles.HideTextEditor;
		// 
		// PageBrowserPanel
		// 
		AutoScaleMode = AutoScaleMode.None;
		Controls.Add(panel2);
		Controls.Add(barDockControlLeft);
		Controls.Add(barDockControlRight);
		Controls.Add(barDockControlBottom);
		Controls.Add(barDockControlTop);
		Font = new Font("Microsoft Sans Serif", 10F);
		Name = "PageBrowserPanel";
		Size = new Size(691, 501);
		((System.ComponentModel.ISupportInitialize)panel2).EndInit();
		panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
		((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
		((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
		((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
		ResumeLayout(false);
	}
}
