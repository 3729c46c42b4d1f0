using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal partial class MainShell
{
	/// <summary>
	/// Shown builds the menus from menuItems, which must be set by then; itemSelected and
	/// initialized are invoked without null checks.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainShell));
		navigationPanel = new PanelControl();
		splitter = new SplitterControl();
		upperPanel = new PanelControl();
		lowerPanel = new PanelControl();
		barManager = new BarManager(components);
		mainMenuBar = new Bar();
		statusBar = new Bar();
		statusItem = new BarStaticItem();
		toolBar = new Bar();
		barDockControlTop = new BarDockControl();
		barDockControlBottom = new BarDockControl();
		barDockControlLeft = new BarDockControl();
		barDockControlRight = new BarDockControl();
		dockManager = new DockManager(components);
		dockPanel = new DockPanel();
		dockPanelContainer = new ControlContainer();
		imageCollection = new ImageCollection(components);
		windowMenuItem = new BarLinkContainerItem();
		editButton = new BarButtonItem();
		removeButton = new BarButtonItem();
		addButton = new BarButtonItem();
		secondaryMenuItem = new BarLinkContainerItem();
		auxiliaryButton = new BarButtonItem();
		extraButton = new BarButtonItem();
		contentPanel = new Panel();
		nameColumn = new TreeListColumn();
		imageList = new ImageList(components);
		documentManager = new DocumentManager(components);
		tabbedView = new TabbedView(components);
		((ISupportInitialize)navigationPanel).BeginInit();
		navigationPanel.SuspendLayout();
		((ISupportInitialize)upperPanel).BeginInit();
		((ISupportInitialize)lowerPanel).BeginInit();
		((ISupportInitialize)barManager).BeginInit();
		((ISupportInitialize)dockManager).BeginInit();
		dockPanel.SuspendLayout();
		dockPanelContainer.SuspendLayout();
		((ISupportInitialize)imageCollection).BeginInit();
		((ISupportInitialize)documentManager).BeginInit();
		((ISupportInitialize)tabbedView).BeginInit();
		this.SuspendLayout();
		navigationPanel.BorderStyle = BorderStyles.NoBorder;
		navigationPanel.Controls.Add(splitter);
		navigationPanel.Controls.Add(upperPanel);
		navigationPanel.Controls.Add(lowerPanel);
		navigationPanel.Dock = DockStyle.Fill;
		navigationPanel.Location = new Point(0, 0);
		navigationPanel.Margin = new Padding(4);
		navigationPanel.Name = StringLookup.GetString(-1399665919);
		navigationPanel.Size = new Size(190, 587);
		navigationPanel.TabIndex = 0;
		splitter.Dock = DockStyle.Bottom;
		splitter.Location = new Point(0, 361);
		splitter.MinExtra = 100;
		splitter.Name = StringLookup.GetString(-1399665898);
		splitter.Size = new Size(190, 12);
		splitter.TabIndex = 3;
		splitter.TabStop = false;
		upperPanel.BorderStyle = BorderStyles.NoBorder;
		upperPanel.Dock = DockStyle.Fill;
		upperPanel.Location = new Point(0, 0);
		upperPanel.Margin = new Padding(4);
		upperPanel.MinimumSize = new Size(0, 100);
		upperPanel.Name = StringLookup.GetString(-1399665882);
		upperPanel.Size = new Size(190, 373);
		upperPanel.TabIndex = 3;
		lowerPanel.BorderStyle = BorderStyles.NoBorder;
		lowerPanel.Dock = DockStyle.Bottom;
		lowerPanel.Location = new Point(0, 373);
		lowerPanel.Margin = new Padding(4);
		lowerPanel.MinimumSize = new Size(0, 100);
		lowerPanel.Name = StringLookup.GetString(-1399665877);
		lowerPanel.Size = new Size(190, 214);
		lowerPanel.TabIndex = 1;
		barManager.AllowCustomization = false;
		barManager.AllowMoveBarOnToolbar = false;
		barManager.AllowQuickCustomization = false;
		barManager.Bars.AddRange(new Bar[3] { mainMenuBar, statusBar, toolBar });
		barManager.Categories.AddRange(new BarManagerCategory[1]
		{
			new BarManagerCategory(StringLookup.GetString(-1399665861), new Guid(StringLookup.GetString(-1399665848)))
		});
		barManager.DockControls.Add(barDockControlTop);
		barManager.DockControls.Add(barDockControlBottom);
		barManager.DockControls.Add(barDockControlLeft);
		barManager.DockControls.Add(barDockControlRight);
		barManager.DockManager = dockManager;
		barManager.DockWindowTabFont = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		barManager.Form = this;
		barManager.Images = imageCollection;
		barManager.Items.AddRange(new BarItem[8] { windowMenuItem, secondaryMenuItem, editButton, removeButton, addButton, statusItem, auxiliaryButton, extraButton });
		barManager.MainMenu = mainMenuBar;
		barManager.MaxItemId = 24;
		barManager.StatusBar = statusBar;
		mainMenuBar.BarAppearance.Normal.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		mainMenuBar.BarAppearance.Normal.Options.UseFont = true;
		mainMenuBar.BarName = StringLookup.GetString(-1399665805);
		mainMenuBar.CanDockStyle = BarCanDockStyle.Top;
		mainMenuBar.DockCol = 0;
		mainMenuBar.DockRow = 0;
		mainMenuBar.DockStyle = BarDockStyle.Top;
		mainMenuBar.OptionsBar.MultiLine = true;
		mainMenuBar.OptionsBar.UseWholeRow = true;
		mainMenuBar.Text = StringLookup.GetString(-1399665805);
		statusBar.BarName = StringLookup.GetString(-1399666557);
		statusBar.CanDockStyle = BarCanDockStyle.Bottom;
		statusBar.DockCol = 0;
		statusBar.DockRow = 0;
		statusBar.DockStyle = BarDockStyle.Bottom;
		statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[1] { new LinkPersistInfo(statusItem) });
		statusBar.OptionsBar.AllowQuickCustomization = false;
		statusBar.OptionsBar.DrawDragBorder = false;
		statusBar.OptionsBar.UseWholeRow = true;
		statusBar.Text = StringLookup.GetString(-1399666557);
		statusItem.AutoSize = BarStaticItemSize.None;
		statusItem.CategoryGuid = new Guid(StringLookup.GetString(-1399665848));
		statusItem.Id = 19;
		statusItem.Name = StringLookup.GetString(-1399666532);
		statusItem.Size = new Size(260, 0);
		statusItem.Visibility = BarItemVisibility.OnlyInRuntime;
		statusItem.Width = 260;
		toolBar.BarAppearance.Normal.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		toolBar.BarAppearance.Normal.Options.UseFont = true;
		toolBar.BarName = StringLookup.GetString(-1399666512);
		toolBar.CanDockStyle = BarCanDockStyle.Top;
		toolBar.DockCol = 0;
		toolBar.DockRow = 1;
		toolBar.DockStyle = BarDockStyle.Top;
		toolBar.OptionsBar.AllowQuickCustomization = false;
		toolBar.OptionsBar.DisableClose = true;
		toolBar.OptionsBar.DisableCustomization = true;
		toolBar.OptionsBar.UseWholeRow = true;
		toolBar.Text = StringLookup.GetString(-1399664020);
		barDockControlTop.CausesValidation = false;
		barDockControlTop.Dock = DockStyle.Top;
		barDockControlTop.Location = new Point(0, 0);
		barDockControlTop.Manager = barManager;
		barDockControlTop.Margin = new Padding(4);
		barDockControlTop.Size = new Size(1184, 41);
		barDockControlBottom.CausesValidation = false;
		barDockControlBottom.Dock = DockStyle.Bottom;
		barDockControlBottom.Location = new Point(0, 664);
		barDockControlBottom.Manager = barManager;
		barDockControlBottom.Margin = new Padding(4);
		barDockControlBottom.Size = new Size(1184, 27);
		barDockControlLeft.CausesValidation = false;
		barDockControlLeft.Dock = DockStyle.Left;
		barDockControlLeft.Location = new Point(0, 41);
		barDockControlLeft.Manager = barManager;
		barDockControlLeft.Margin = new Padding(4);
		barDockControlLeft.Size = new Size(0, 623);
		barDockControlRight.CausesValidation = false;
		barDockControlRight.Dock = DockStyle.Right;
		barDockControlRight.Location = new Point(1184, 41);
		barDockControlRight.Manager = barManager;
		barDockControlRight.Margin = new Padding(4);
		barDockControlRight.Size = new Size(0, 623);
		dockManager.Form = this;
		dockManager.MenuManager = barManager;
		dockManager.RootPanels.AddRange(new DockPanel[1] { dockPanel });
		dockManager.TopZIndexControls.AddRange(new string[12]
		{
			StringLookup.GetString(-1399666493),
			StringLookup.GetString(-1399666444),
			StringLookup.GetString(-1399666649),
			StringLookup.GetString(-1399666612),
			StringLookup.GetString(-1399666581),
			StringLookup.GetString(-1399666288),
			StringLookup.GetString(-1399666239),
			StringLookup.GetString(-1399666192),
			StringLookup.GetString(-1399666391),
			StringLookup.GetString(-1399666342),
			StringLookup.GetString(-1399665021),
			StringLookup.GetString(-1399664952)
		});
		dockPanel.Controls.Add(dockPanelContainer);
		dockPanel.Dock = DockingStyle.Left;
		dockPanel.FloatSize = new Size(260, 600);
		dockPanel.ID = new Guid(StringLookup.GetString(-1399665151));
		dockPanel.Location = new Point(0, 41);
		dockPanel.Name = StringLookup.GetString(-1399665100);
		dockPanel.Options.AllowDockBottom = false;
		dockPanel.Options.AllowDockTop = false;
		dockPanel.Options.ShowCloseButton = false;
		dockPanel.Options.ShowMinimizeButton = false;
		dockPanel.OriginalSize = new Size(200, 200);
		dockPanel.Size = new Size(200, 623);
		dockPanel.Text = StringLookup.GetString(-1399665081);
		dockPanelContainer.Controls.Add(navigationPanel);
		dockPanelContainer.Location = new Point(4, 32);
		dockPanelContainer.Name = StringLookup.GetString(-1399665071);
		dockPanelContainer.Size = new Size(190, 587);
		dockPanelContainer.TabIndex = 0;
		imageCollection.ImageStream = (ImageCollectionStreamer)componentResourceManager.GetObject(StringLookup.GetString(-1399672435));
		imageCollection.Images.SetKeyName(0, StringLookup.GetString(-1399665034));
		imageCollection.Images.SetKeyName(1, StringLookup.GetString(-1399664765));
		imageCollection.Images.SetKeyName(2, StringLookup.GetString(-1399664743));
		imageCollection.Images.SetKeyName(3, StringLookup.GetString(-1399664719));
		imageCollection.Images.SetKeyName(4, StringLookup.GetString(-1399664701));
		imageCollection.Images.SetKeyName(5, StringLookup.GetString(-1399664680));
		imageCollection.Images.SetKeyName(6, StringLookup.GetString(-1399660494));
		imageCollection.Images.SetKeyName(7, StringLookup.GetString(-1399664663));
		imageCollection.Images.SetKeyName(8, StringLookup.GetString(-1399659831));
		imageCollection.Images.SetKeyName(9, StringLookup.GetString(-1399659598));
		imageCollection.Images.SetKeyName(10, StringLookup.GetString(-1399659643));
		imageCollection.Images.SetKeyName(11, StringLookup.GetString(-1399664646));
		imageCollection.Images.SetKeyName(12, StringLookup.GetString(-1399664874));
		imageCollection.Images.SetKeyName(13, StringLookup.GetString(-1399664851));
		imageCollection.Images.SetKeyName(14, StringLookup.GetString(-1399664838));
		imageCollection.Images.SetKeyName(15, StringLookup.GetString(-1399664810));
		imageCollection.Images.SetKeyName(16, StringLookup.GetString(-1399664799));
		imageCollection.Images.SetKeyName(17, StringLookup.GetString(-1399664775));
		imageCollection.Images.SetKeyName(18, StringLookup.GetString(-1399665525));
		imageCollection.Images.SetKeyName(19, StringLookup.GetString(-1399665499));
		imageCollection.Images.SetKeyName(20, StringLookup.GetString(-1399665484));
		imageCollection.Images.SetKeyName(21, StringLookup.GetString(-1399665457));
		imageCollection.Images.SetKeyName(22, StringLookup.GetString(-1399665445));
		windowMenuItem.Caption = StringLookup.GetString(-1399665861);
		windowMenuItem.Id = 2;
		windowMenuItem.LinksPersistInfo.AddRange(new LinkPersistInfo[3]
		{
			new LinkPersistInfo(editButton),
			new LinkPersistInfo(removeButton),
			new LinkPersistInfo(addButton)
		});
		windowMenuItem.Name = StringLookup.GetString(-1399665424);
		editButton.Caption = StringLookup.GetString(-1399665664);
		editButton.CategoryGuid = new Guid(StringLookup.GetString(-1399665848));
		editButton.Id = 14;
		editButton.Name = StringLookup.GetString(-1399665648);
		removeButton.Caption = StringLookup.GetString(-1399665631);
		removeButton.CategoryGuid = new Guid(StringLookup.GetString(-1399665848));
		removeButton.Id = 15;
		removeButton.Name = StringLookup.GetString(-1399665601);
		addButton.Caption = StringLookup.GetString(-1399665578);
		addButton.CategoryGuid = new Guid(StringLookup.GetString(-1399665848));
		addButton.Id = 16;
		addButton.Name = StringLookup.GetString(-1399665568);
		secondaryMenuItem.Caption = StringLookup.GetString(-1399672770);
		secondaryMenuItem.Id = 3;
		secondaryMenuItem.Name = StringLookup.GetString(-1399665549);
		auxiliaryButton.Caption = StringLookup.GetString(-1399665279);
		auxiliaryButton.CategoryGuid = new Guid(StringLookup.GetString(-1399665848));
		auxiliaryButton.Id = 22;
		auxiliaryButton.Name = StringLookup.GetString(-1399665252);
		extraButton.Caption = StringLookup.GetString(-1399665226);
		extraButton.CategoryGuid = new Guid(StringLookup.GetString(-1399665848));
		extraButton.Id = 23;
		extraButton.Name = StringLookup.GetString(-1399665201);
		contentPanel.Dock = DockStyle.Fill;
		contentPanel.Location = new Point(200, 41);
		contentPanel.Name = StringLookup.GetString(-1399665177);
		contentPanel.Size = new Size(984, 623);
		contentPanel.TabIndex = 1;
		nameColumn.AppearanceHeader.Font = new Font(StringLookup.GetString(-1399672646), 10f, FontStyle.Regular, GraphicsUnit.Point);
		nameColumn.AppearanceHeader.Options.UseFont = true;
		nameColumn.Caption = StringLookup.GetString(-1399665163);
		nameColumn.FieldName = StringLookup.GetString(-1399672359);
		nameColumn.MinWidth = 49;
		nameColumn.Name = StringLookup.GetString(-1399665406);
		nameColumn.Visible = true;
		nameColumn.VisibleIndex = 0;
		imageList.ColorDepth = ColorDepth.Depth8Bit;
		imageList.ImageSize = new Size(16, 16);
		imageList.TransparentColor = Color.Transparent;
		documentManager.ContainerControl = this;
		documentManager.MenuManager = barManager;
		documentManager.View = tabbedView;
		documentManager.ViewCollection.AddRange(new BaseView[1] { tabbedView });
		tabbedView.DocumentActivated += this.TabbedView_DocumentActivated;
		tabbedView.DocumentClosing += this.TabbedView_DocumentClosing;
		this.ClientSize = new Size(1184, 691);
		this.Controls.Add(contentPanel);
		this.Controls.Add(dockPanel);
		this.Controls.Add(barDockControlLeft);
		this.Controls.Add(barDockControlRight);
		this.Controls.Add(barDockControlBottom);
		this.Controls.Add(barDockControlTop);
		this.Font = new Font(StringLookup.GetString(-1399670926), 10f, FontStyle.Regular, GraphicsUnit.Point);
		this.Margin = new Padding(4);
		this.MinimumSize = new Size(800, 400);
		this.Name = StringLookup.GetString(-1399665384);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.FormClosing += this.MainShell_FormClosing;
		this.Load += this.MainShell_Load;
		this.Shown += delegate
		{
			barManager.BeginUpdate();
			try
			{
				foreach (MenuNode category in this.menuItems)
				{
					BarSubItem categoryItem = new BarSubItem(this.barManager, category.Title())
					{
						Glyph = category.GetImage()
					};
					this.barManager.Items.Add(categoryItem);
					this.mainMenuBar.AddItem(categoryItem);
					bool beginToolGroup = true;
					foreach (MenuNode child in category.GetChildren())
					{
						BarButtonItem barButtonItem = new BarButtonItem(this.barManager, child.Title())
						{
							Glyph = child.GetImage(),
							Tag = child
						};
						barButtonItem.ItemClick += delegate (object clickSender, ItemClickEventArgs clickArgs)
						{
							MenuNode selected = (MenuNode)clickArgs.Item.Tag;
							this.itemSelected.Invoke(selected);
						};
						this.barManager.Items.Add(barButtonItem);
						categoryItem.AddItem(barButtonItem).BeginGroup = child.GetSelected();
						if (child.CanExpand())
						{
							this.toolBar.AddItem(barButtonItem).BeginGroup = beginToolGroup;
							beginToolGroup = false;
						}
						this.menuButtons.Add(child, barButtonItem);
					}
				}
				if (this.mainMenuBar.ItemLinks.Count > 0)
				{
					this.mainMenuBar.InsertItem(this.mainMenuBar.ItemLinks[this.mainMenuBar.ItemLinks.Count - 1], this.windowMenuItem);
				}
			}
			finally
			{
				this.barManager.EndUpdate();
			}
			this.Update();
			this.initialized.Invoke();
		};
		this.SizeChanged += this.MainShell_SizeChanged;
		((ISupportInitialize)navigationPanel).EndInit();
		navigationPanel.ResumeLayout(false);
		((ISupportInitialize)upperPanel).EndInit();
		((ISupportInitialize)lowerPanel).EndInit();
		((ISupportInitialize)barManager).EndInit();
		((ISupportInitialize)dockManager).EndInit();
		dockPanel.ResumeLayout(false);
		dockPanelContainer.ResumeLayout(false);
		((ISupportInitialize)imageCollection).EndInit();
		((ISupportInitialize)documentManager).EndInit();
		((ISupportInitialize)tabbedView).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
