/*
 * Ties the main window's DevExpress menus, dock panel and tabbed document area to the rest of the
 * program through registered interfaces and handler lists. Pages come in through IPageEvents: each
 * open page gets a check button in windowMenuItem and a tab, and both are recorded together in an
 * OpenDocument so later calls can find either from the page. Clicks on menu buttons and tab
 * switches are turned into documentActivated calls, and tab close requests are passed to
 * documentClosing listeners rather than closing the tab. updateDepth is raised around programmatic
 * tab and button changes so those changes do not echo back as user activations. Window and dock
 * layout are captured by Cursor and restored by SetCursor and the Load handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;

internal partial class MainShell : ThemedForm, IProgressTracker, IPageEvents, IMessageFilter
{
	/// <summary>
	/// Adapter created from addButton by DialogContext; the four command fields are set once in the
	/// full constructor and handed out by the Get...Command methods.
	/// </summary>
	private readonly IColumnView addCommand;

	private readonly IColumnView removeCommand;

	private readonly IColumnView editCommand;

	private readonly IColumnView extraCommand;

	/// <summary>
	/// Filled when the menus are built in the Shown handler; Track walks it to update each
	/// command's caption and enabled state.
	/// </summary>
	private readonly IDictionary<MenuNode, BarButtonItem> menuButtons;

	/// <summary>
	/// One entry per page added through AddDocument, kept in the order they were added; removed
	/// again by RemoveDocument.
	/// </summary>
	private readonly List<MainShell.OpenDocument> openDocuments;

	/// <summary>
	/// Set to the most recently constructed full MainShell.
	/// </summary>
	private static MainShell current;

	/// <summary>
	/// Set by Restore; it must be set before Shown fires, because the Shown handler enumerates it
	/// without a null check.
	/// </summary>
	private ItemList menuItems;

	/// <summary>
	/// Once true, FormClosing lets the close go ahead without asking the closing listeners.
	/// </summary>
	private bool closeConfirmed;

	/// <summary>
	/// Layout accepted by SetCursor, applied to the dock panel and lower panel when the form loads.
	/// </summary>
	private ControlLayout savedLayout;

	private DBExplorerTreeControl searchTree;

	private NodeListForm nodeList;

	/// <summary>
	/// Above zero while code here changes tabs or menu buttons, so DownChanged and
	/// DocumentActivated handlers ignore the events that change raises.
	/// </summary>
	private int updateDepth;

	private IContainer components;

	private BarManager barManager;

	private Bar mainMenuBar;

	private BarLinkContainerItem windowMenuItem;

	private BarLinkContainerItem secondaryMenuItem;

	private Bar statusBar;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private ImageCollection imageCollection;

	private BarButtonItem editButton;

	private BarButtonItem removeButton;

	private BarButtonItem addButton;

	private BarStaticItem statusItem;

	private Bar toolBar;

	protected PanelControl navigationPanel;

	private BarButtonItem auxiliaryButton;

	private Panel contentPanel;

	private ImageList imageList;

	private TreeListColumn nameColumn;

	private BarButtonItem extraButton;

	protected PanelControl upperPanel;

	protected PanelControl lowerPanel;

	private SplitterControl splitter;

	private DockManager dockManager;

	private DockPanel dockPanel;

	private ControlContainer dockPanelContainer;

	private DocumentManager documentManager;

	private TabbedView tabbedView;

	private event ConnectionHandler documentClosing;

	public MainShell()
	{
	}

	/// <summary>
	/// Both arguments are required; the parameterless constructor skips all of this and leaves the
	/// command fields and collections null.
	/// </summary>
	public MainShell(DialogContext dialogContext, IConverterRegistry registry)
	{
		if (dialogContext == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399665685));
		}
		if (registry == null)
		{
			throw new ArgumentNullException(StringLookup.GetString(-1399665666));
		}
		// Set before InitializeComponent, so current already points to this form during component
		// setup.
		MainShell.current = this;
		this.InitializeComponent();
		this.menuButtons = new Dictionary<MenuNode, BarButtonItem>();
		// The adapters wrap buttons created in InitializeComponent, so they must come after that
		// call.
		this.addCommand = dialogContext.CreateBarItemAdapter(this.addButton);
		this.removeCommand = dialogContext.CreateBarItemAdapter(this.removeButton);
		this.editCommand = dialogContext.CreateBarItemAdapter(this.editButton);
		this.extraCommand = dialogContext.CreateBarItemAdapter(this.extraButton);
		this.openDocuments = new List<MainShell.OpenDocument>();
		registry.Register<IPageEvents>(this);
		registry.Register<Form>(this);

		this.searchTree = new DBExplorerTreeControl
		{
			Parent = this.upperPanel,
			Dock = DockStyle.Fill
		};

		// 003's copy of the explorer tree; MessagePresenter drives it through ILinkable.
		registry.Register<ILinkable>(this.searchTree);
		
		this.nodeList = new NodeListForm
		{
			Parent = this.lowerPanel,
			Dock = DockStyle.Fill
		};
		registry.Register<IImportService>(this.nodeList);
		// The filter sees keyboard messages for the whole application, not only this form;
		// PreFilterMessage handles them.
		Application.AddMessageFilter(this);
	}

	/// <summary>
	/// Casts item to Control, so a widget that is not a Control throws here. The accent colour is
	/// applied only when GetAccentColor returns a value.
	/// </summary>
	void IPageEvents.AddDocument(IWidget item)
	{
		// Check style with a shared GroupIndex makes the window-menu buttons act as a radio group,
		// so only one page button is down at a time.
		BarButtonItem barButtonItem = new BarButtonItem(this.barManager, item.GetTitle())
		{
			ButtonStyle = BarButtonStyle.Check,
			GroupIndex = 1,
			Glyph = item.GetImage(),
			Hint = item.GetDescription()
		};
		barButtonItem.DownChanged += this.MenuButton_DownChanged;
		BarItemLink barItemLink = this.windowMenuItem.AddItem(barButtonItem);
		// The first page link starts a separator group below the three fixed buttons that the menu
		// already holds.
		barItemLink.BeginGroup = (this.openDocuments.Count == 0);
		if (item.GetAccentColor() != null)
		{
			barButtonItem.Appearance.ForeColor = item.GetAccentColor().Value;
		}
		// Adding a tab can activate it; the raised depth stops that activation from being reported
		// as a user choice.
		this.updateDepth++;
		try
		{
			Control control = (Control)item;
			DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document = (DevExpress.XtraBars.Docking2010.Views.Tabbed.Document)this.tabbedView.AddDocument(control, item.GetTitle());
			ThemedForm.ApplyTheme(control.Parent, true);
			document.ImageOptions.Image = item.GetImage();
			document.Tooltip = item.GetDescription();
			if (item.GetAccentColor() != null)
			{
				document.Appearance.Header.ForeColor = item.GetAccentColor().Value;
			}
			// Recorded only after the tab is created; if AddDocument throws, the menu link has
			// already been added but no OpenDocument exists.
			this.openDocuments.Add(new MainShell.OpenDocument(item, barItemLink, document));
		}
		finally
		{
			this.updateDepth--;
		}
	}

	/// <summary>
	/// Unknown items are ignored. Example: menu holds edit, remove, add, page A (separator), page
	/// B; removing A leaves four links, so index 3, page B, gets the separator. With A as the only
	/// page, three links remain and nothing changes.
	/// </summary>
	void IPageEvents.RemoveDocument(IWidget item)
	{
		MainShell.OpenDocument openDocument = this.FindDocument(item);
		if (openDocument == null)
		{
			return;
		}
		this.windowMenuItem.ItemLinks.Remove(openDocument.GetLink());
		if (openDocument.GetLink().BeginGroup && this.windowMenuItem.ItemLinks.Count > 3)
		{
			this.windowMenuItem.ItemLinks[3].BeginGroup = true;
		}
		this.updateDepth++;
		try
		{
			this.tabbedView.RemoveDocument(openDocument.GetControl());
		}
		finally
		{
			this.updateDepth--;
		}
		this.openDocuments.Remove(openDocument);
	}

	/// <summary>
	/// Presses the page's menu button and activates its tab under the depth guard, so neither
	/// change raises documentActivated; then turns on keyboard shortcuts for this page only and off
	/// for every other open page.
	/// </summary>
	public void ActivateDocument2(IWidget item)
	{
		if (item == null)
		{
			return;
		}
		MainShell.OpenDocument openDocument = this.FindDocument(item);
		if (openDocument == null)
		{
			return;
		}
		this.updateDepth++;
		try
		{
			((BarButtonItem)openDocument.GetLink().Item).Down = true;
			this.tabbedView.ActivateDocument(openDocument.GetControl());
		}
		finally
		{
			this.updateDepth--;
		}
		foreach (MainShell.OpenDocument other in this.openDocuments)
		{
			other.GetContent().SetShortcutsEnabled(other.GetContent() == item);
		}
	}

	/// <summary>
	/// Despite its name this only refreshes an open page's menu caption, hint, tab caption, tooltip
	/// and accent colour from the widget's current values; it closes nothing.
	/// </summary>
	void IPageEvents.CloseDocument(IWidget item)
	{
		MainShell.OpenDocument openDocument = this.FindDocument(item);
		if (openDocument == null)
		{
			return;
		}
		((BarButtonItem)openDocument.GetLink().Item).Caption = item.GetTitle();
		((BarButtonItem)openDocument.GetLink().Item).Hint = item.GetDescription();
		openDocument.GetDocument().Caption = item.GetTitle();
		openDocument.GetDocument().Tooltip = item.GetDescription();
		if (item.GetAccentColor() != null)
		{
			openDocument.GetDocument().Appearance.Header.ForeColor = item.GetAccentColor().Value;
			((BarButtonItem)openDocument.GetLink().Item).Appearance.ForeColor = item.GetAccentColor().Value;
		}
	}

	public IColumnView GetAddCommand()
	{
		return this.addCommand;
	}

	public IColumnView GetRemoveCommand()
	{
		return this.removeCommand;
	}

	public IColumnView GetEditCommand()
	{
		return this.editCommand;
	}

	public IColumnView GetCloseCommand()
	{
		return this.extraCommand;
	}

	public void AddDocumentClosingHandler(ConnectionHandler handler)
	{
		this.documentClosing += handler;
	}

	public void RemoveDocumentClosingHandler(ConnectionHandler handler)
	{
		this.documentClosing -= handler;
	}

	/// <summary>
	/// Blocks in the message loop until this form closes.
	/// </summary>
	public void Start()
	{
		Application.Run(this);
	}

	/// <summary>
	/// This closes the form. Setting closeConfirmed first lets FormClosing
	/// pass without raising Closing.
	/// </summary>
	public void Stop()
	{
		this.closeConfirmed = true;
		base.Close();
	}

	public void Restore(ItemList items)
	{
		this.menuItems = items;
	}

	/// <summary>
	/// With a null record the status text is cleared and each menu button is enabled by
	/// IsAvailableFor alone. Otherwise the record's view per menu node can replace the caption,
	/// only when its text is non-empty, and enables the button if either the view is active or the
	/// node is available.
	/// </summary>
	public void Track(INodeBase record)
	{
		this.statusItem.Caption = record != null ? record.GetDescription() : string.Empty;
		foreach (KeyValuePair<MenuNode, BarButtonItem> entry in this.menuButtons)
		{
			MenuNode menuNode = entry.Key;
			BarButtonItem button = entry.Value;
			if (record == null)
			{
				button.Enabled = menuNode.IsAvailableFor(record);
			}
			else
			{
				StatusInfo3 status = record.CreateView(menuNode);
				if (status.GetText() != string.Empty)
				{
					button.Caption = status.GetText();
				}
				button.Enabled = status.GetIsActive() || menuNode.IsAvailableFor(record);
			}
		}
	}

	public void Note(string title)
	{
		this.Text = title;
	}

	/// <summary>
	/// Leaves maximized first so the fixed size applies to the normal window, then widens the dock
	/// panel to 260.
	/// </summary>
	public void Pause()
	{
		if (base.WindowState == FormWindowState.Maximized)
		{
			base.WindowState = FormWindowState.Normal;
		}
		base.Size = new Size(1214, 757);
		this.dockPanel.Width = 260;
	}

	public void Resume()
	{
		if (base.WindowState == FormWindowState.Maximized)
		{
			base.WindowState = FormWindowState.Normal;
		}
		base.Size = new Size(900, 473);
	}

	public void Seek(int index)
	{
	}

	public void SetEnabled(bool enabled)
	{
		this.SetFeatureEnabled(enabled);
	}

	// Width and height are stored through SetRight and SetBottom. SetCursor reads them back
	// the same way, so both sides must change together.
	public ControlLayout Cursor()
	{
		{
			ControlLayout layout = new ControlLayout();
			layout.SetBottom(base.Height);
			layout.SetEnabled(base.WindowState == FormWindowState.Maximized);
			layout.SetLabel(MainShell.GetScreenSignature());
			layout.SetRight(base.Width);
			layout.SetLeft(base.Location.X);
			layout.SetTop(base.Location.Y);
			layout.SetDepth(this.lowerPanel.Height);
			if (this.dockPanel.IsTab)
			{
				layout.GetStyle().SetLayout(ModeKind2.Tabbed);
			}
			else
			{
				switch (this.dockPanel.Dock)
				{
				case DockingStyle.Float:
					layout.GetStyle().SetLayout(ModeKind2.Floating);
					layout.GetStyle().SetWidth(this.dockPanel.FloatSize.Width);
					layout.GetStyle().SetHeight(this.dockPanel.FloatSize.Height);
					break;
				case DockingStyle.Left:
					layout.GetStyle().SetLayout(ModeKind2.DockedLeft);
					layout.GetStyle().SetLeft(this.dockPanel.Width);
					break;
				case DockingStyle.Right:
					layout.GetStyle().SetLayout(ModeKind2.DockedRight);
					layout.GetStyle().SetLeft(this.dockPanel.Width);
					break;
				}
				// Visible in the style means the panel was set to auto-hide, not that it was
				// shown.
				layout.GetStyle().SetVisible(this.dockPanel.Visibility == DockVisibility.AutoHide);
			}
			return layout;
		}
	}

	/// <summary>
	/// Skips layouts saved under a different screen signature. Maximized wins over position;
	/// otherwise all four of left, top, width and height must be positive, so a window saved at x =
	/// 0 keeps the default centered start. Non-sizable forms restore only the position.
	/// </summary>
	public void SetCursor(ControlLayout value)
	{
		{
			if (value.GetLabel() != MainShell.GetScreenSignature())
			{
				return;
			}
			// Stored even when no window change follows, so the Load handler still restores the
			// dock panel and splitter.
			this.savedLayout = value;
			if (base.FormBorderStyle == FormBorderStyle.Sizable || base.FormBorderStyle == FormBorderStyle.SizableToolWindow)
			{
				if (value.IsEnabled())
				{
					base.StartPosition = FormStartPosition.Manual;
					base.WindowState = FormWindowState.Maximized;
					return;
				}
				if (value.GetLeft() > 0 && value.GetTop() > 0 && value.GetRight() > 0 && value.GetBottom() > 0)
				{
					base.StartPosition = FormStartPosition.Manual;
					base.Location = new Point(value.GetLeft(), value.GetTop());
					base.Size = new Size(value.GetRight(), value.GetBottom());
					return;
				}
			}
			else if (value.GetLeft() > 0 && value.GetTop() > 0)
			{
				base.StartPosition = FormStartPosition.Manual;
				base.Location = new Point(value.GetLeft(), value.GetTop());
			}
		}
	}

	private CompleteHandler initialized;

	private CompleteHandler closing;

	private ExpressionHandler itemSelected;

	/// <summary>
	/// Listeners run at the end of the Shown handler, after the menus are built.
	/// </summary>
	public void AddProgressingHandler(CompleteHandler handler)
	{
		this.initialized += handler;
	}

	public void RemoveProgressingHandler(CompleteHandler handler)
	{
		this.initialized -= handler;
	}

	/// <summary>
	/// Listeners run when the user tries to close; they confirm by calling Stop.
	/// </summary>
	public void AddCompletedHandler(CompleteHandler handler)
	{
		this.closing += handler;
	}

	public void RemoveCompletedHandler(CompleteHandler handler)
	{
		this.closing -= handler;
	}

	/// <summary>
	/// Listeners receive the MenuNode of a clicked menu or toolbar button.
	/// </summary>
	public void AddFailedHandler(ExpressionHandler handler)
	{
		this.itemSelected += handler;
	}

	public void RemoveFailedHandler(ExpressionHandler handler)
	{
		this.itemSelected -= handler;
	}

	private ItemHandler4 documentActivated;

	public void AddItemHandler(ItemHandler4 handler)
	{
		this.documentActivated += handler;
	}

	public void RemoveItemHandler(ItemHandler4 handler)
	{
		this.documentActivated -= handler;
	}

	/// <summary>
	/// Tabbed mode has no case here and leaves the dock unchanged. The style's left value is read
	/// back as the panel width, matching Cursor.
	/// </summary>
	private void MainShell_Load(object sender, EventArgs e)
	{
		if (this.savedLayout == null)
		{
			return;
		}
		switch (this.savedLayout.GetStyle().GetLayout())
		{
		case ModeKind2.Floating:
			this.dockPanel.Dock = DockingStyle.Float;
			if (this.savedLayout.GetStyle().GetWidth() > 0 && this.savedLayout.GetStyle().GetHeight() > 0)
			{
				this.dockPanel.FloatSize = new Size(this.savedLayout.GetStyle().GetWidth(), this.savedLayout.GetStyle().GetHeight());
			}
			break;
		case ModeKind2.DockedLeft:
			this.dockPanel.Dock = DockingStyle.Left;
			if (this.savedLayout.GetStyle().GetLeft() > 0)
			{
				this.dockPanel.Width = this.savedLayout.GetStyle().GetLeft();
			}
			break;
		case ModeKind2.DockedRight:
			this.dockPanel.Dock = DockingStyle.Right;
			if (this.savedLayout.GetStyle().GetLeft() > 0)
			{
				this.dockPanel.Width = this.savedLayout.GetStyle().GetLeft();
			}
			break;
		}
		this.AdjustLayout();
		if (this.savedLayout.GetStyle().GetVisible())
		{
			this.dockPanel.Visibility = DockVisibility.AutoHide;
		}
		if (this.savedLayout.GetDepth() > 0)
		{
			this.lowerPanel.Height = this.savedLayout.GetDepth();
		}
	}

	private void MainShell_SizeChanged(object sender, EventArgs e)
	{
		this.AdjustLayout();
	}

	private void AdjustLayout()
	{
	}

	/// <summary>
	/// Matches by reference on the widget; returns null when the page is not open.
	/// </summary>
	private MainShell.OpenDocument FindDocument(IWidget item)
	{
		return this.openDocuments.Find((MainShell.OpenDocument document) => document.GetContent() == item);
	}

	/// <summary>
	/// Reports only a button that became pressed by the user; releases and guarded changes are
	/// skipped.
	/// </summary>
	private void MenuButton_DownChanged(object sender, ItemClickEventArgs e)
	{
		if (this.updateDepth != 0)
		{
			return;
		}
		MainShell.OpenDocument openDocument = this.openDocuments.Find((MainShell.OpenDocument document) => document.GetLink() == e.Link);
		if (openDocument != null && ((BarButtonItem)e.Item).Down)
		{
			this.RaiseDocumentActivated(openDocument.GetContent());
		}
	}

	private void RaiseDocumentActivated(IWidget item)
	{
		this.documentActivated?.Invoke(item);
	}

	/// <summary>
	/// Closing lets listeners confirm by calling Stop, which sets closeConfirmed. Without that
	/// the close is cancelled. A close already cancelled by another handler is left alone.
	/// </summary>
	private void MainShell_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (!this.closeConfirmed && !e.Cancel)
		{
			this.closing?.Invoke();
			e.Cancel = !this.closeConfirmed;
		}
	}

	private void TabbedView_DocumentActivated(object sender, DocumentEventArgs e)
	{
		if (this.updateDepth != 0)
		{
			return;
		}
		MainShell.OpenDocument openDocument = this.openDocuments.Find((MainShell.OpenDocument document) => document.GetDocument() == e.Document);
		if (openDocument != null)
		{
			this.RaiseDocumentActivated(openDocument.GetContent());
		}
	}

	/// <summary>
	/// The tab view never closes a tab itself: listeners are told, and the tab goes away only if
	/// one of them later calls RemoveDocument.
	/// </summary>
	private void TabbedView_DocumentClosing(object sender, DocumentCancelEventArgs e)
	{
		DocumentCancelEventArgs args = e;
		MainShell.OpenDocument openDocument = this.openDocuments.Find((MainShell.OpenDocument document) => document.GetDocument() == args.Document);
		if (openDocument != null)
		{
			this.documentClosing?.Invoke(openDocument.GetContent());
		}
		e.Cancel = true;
	}

	/// <summary>
	/// Concatenates every screen's working area, so the text changes when monitors, resolution or
	/// taskbar placement change.
	/// </summary>
	private static string GetScreenSignature()
	{
		string text = string.Empty;
		foreach (Screen screen in Screen.AllScreens)
		{
			text += screen.WorkingArea.ToString();
		}
		return text;
	}

	/// <summary>
	/// Under Win32, 256 is the key-down message and 114 the F3 key; F3 continues the search tree's
	/// find and is consumed, and all other messages pass through.
	/// </summary>
	public bool PreFilterMessage(ref Message m)
	{
		if (m.Msg != 256)
		{
			return false;
		}
		if (m.WParam.ToInt32() != 114)
		{
			return false;
		}
		this.searchTree.ContinueFind();
		return true;
	}

	/// <summary>
	/// Queues the message through ThemedForm and then shows it at once; ShowPendingMessage shows
	/// nothing when the taken message is null or empty.
	/// </summary>
	public void Export(string message)
	{		
		ThemedForm.SetPendingMessage(message);
		this.ShowPendingMessage();
	}

	private void ShowPendingMessage()
	{
		string message = ThemedForm.TakePendingMessage();
		if (!string.IsNullOrEmpty(message))
		{
			MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Links one open page to its window-menu link and its tab so any of the three can be found
	/// from the others; all three are required at construction.
	/// </summary>
	internal sealed class OpenDocument
	{
		private IWidget content;

		private readonly BarItemLink link;

		private readonly DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document;

		internal OpenDocument(IWidget content, BarItemLink link, DevExpress.XtraBars.Docking2010.Views.Tabbed.Document document)
		{
			this.SetContent(content ?? throw new ArgumentNullException(StringLookup.GetString(-1399665718)));
			this.link = link ?? throw new ArgumentNullException(StringLookup.GetString(-1399665699));
			this.document = document ?? throw new ArgumentNullException(StringLookup.GetString(-1399665696));
		}

		internal IWidget GetContent()
		{
			return this.content;
		}

		internal void SetContent(IWidget value)
		{
			this.content = value;
		}

		internal Control GetControl()
		{
			return (Control)this.GetContent();
		}

		internal BarItemLink GetLink()
		{
			return this.link;
		}

		internal DevExpress.XtraBars.Docking2010.Views.Tabbed.Document GetDocument()
		{
			return this.document;
		}
	}
}
