/*
 * Shows a hierarchy of ITreeNode items in a DevExpress TreeList, keeps it in step through the
 * IWorkspaceController calls, and passes focus, selection, menu clicks and expansion on to
 * callbacks the host registers. Each tree node's Tag holds its ITreeNode, and FindNode walks the
 * tree with NodeFinder to map an item back to its node by reference. Batches of edits are
 * bracketed: Open raises updateLock and starts an unbound load, the edit calls set changed, and
 * Save ends the load, lowers the lock and, if anything changed, reruns the search and reports the
 * selection. While updateLock is nonzero, focus and selection callbacks are not raised. A find box
 * above the tree collects name matches into foundNodes, highlights them when cells are drawn, and
 * steps through them by foundIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.ViewInfo;

public class DBExplorerTreeControl : UserControl, IWorkspaceController
{
	/// <summary>
	/// Receives the focused item; BeforeExpand also calls it before connecting an item. It is
	/// registered through both AddItemFocusedHandler and AddDocumentOpenedHandler.
	/// </summary>
	private ItemEventHandler2 itemFocused;

	/// <summary>
	/// Receives a MenuCommand from a menu click, or an item's DefaultCommand on double-click or on
	/// expanding an unconnected item.
	/// </summary>
	private ItemActivatedHandler itemActivated;

	private ItemsEventHandler selectionChanged;

	/// <summary>
	/// Nodes whose name contains the trimmed find text, in depth-first order; FindMatches rebuilds
	/// the list.
	/// </summary>
	private readonly List<TreeListNode> foundNodes;

	/// <summary>
	/// Zero-based position of the current match in foundNodes; bFindInfo shows it plus one.
	/// </summary>
	private int foundIndex;

	/// <summary>
	/// Nesting count of updates in progress; focus and selection callbacks are raised only when it
	/// is zero.
	/// </summary>
	private int updateLock;

	private ITreeNode currentItem;

	/// <summary>
	/// Maps each BarItem made by BuildMenu to its MenuCommand, so the click handler can find the
	/// command and RebuildMenu can remove the item.
	/// </summary>
	private readonly Hashtable menuItems;

	/// <summary>
	/// Caches the image-list index for each Image object, so an icon is added to icDBExplorer once
	/// however many nodes use it.
	/// </summary>
	private readonly Hashtable imageIndexes;

	/// <summary>
	/// Set by edits between Open and Save; Save checks it to decide whether matches and the
	/// selection need refreshing.
	/// </summary>
	private bool changed;

	private IContainer components;

	private ImageCollection icDBExplorer;

	private PopupMenu pmDBExplorer;

	private BarManager barManager;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private ToolTipController toolTipController;

	private PanelControl paFind;

	private SimpleButton bFindStop;

	private TreeList tlTree;

	private TreeListColumn tlTreeName;

	private SimpleButton bFindPrev;

	private SimpleButton bFindNext;

	private TextEdit edFind;

	private SimpleButton bFindInfo;

	public DBExplorerTreeControl()
	{
		this.InitializeComponent();
		this.menuItems = new Hashtable();
		this.imageIndexes = new Hashtable();
		this.foundNodes = new List<TreeListNode>();
		this.UpdateFindButtons();
	}

	/// <summary>
	/// Starts a batch. Save must follow, because it ends the unbound load and undoes this
	/// increment.
	/// </summary>
	void IWorkspaceController.Open()
	{
		this.updateLock++;
		this.tlTree.BeginUnboundLoad();
		this.changed = false;
	}

	void IWorkspaceController.Save()
	{
		// The lock drops before RaiseSelectionChanged runs, so with a single Open the selection
		// callback is not suppressed.
		this.tlTree.EndUnboundLoad();
		this.updateLock--;
		if (this.changed)
		{
			this.FindMatches();
			this.RaiseSelectionChanged();
		}
		this.UpdateFindButtons();
	}

	void IWorkspaceController.Revert()
	{
		// Marking changed makes Save rebuild foundNodes, which would otherwise still hold the
		// removed nodes.
		this.tlTree.ClearNodes();
		this.changed = true;
	}

	void IWorkspaceController.Swap(ITreeNode item, ITreeNode previous)
	{
		this.updateLock++;
		try
		{
			// An item with no parent is inserted at the root level.
			TreeListNode treeListNode = (item.Parent != null) ? this.FindNode(item.Parent) : null;
			this.AddNode(treeListNode, item, previous, false);
			this.changed = true;
		}
		finally
		{
			this.updateLock--;
		}
	}

	void IWorkspaceController.Pin(ITreeNode item)
	{
		this.updateLock++;
		try
		{
			TreeListNode node = this.FindNode(item);
			this.tlTree.DeleteNode(node);
			this.changed = true;
		}
		finally
		{
			this.updateLock--;
		}
	}

	void IWorkspaceController.Unpin(ITreeNode item)
	{
		this.updateLock++;
		this.tlTree.BeginUpdate();
		try
		{
			TreeListNode treeListNode = this.FindNode(item);
			this.UpdateNode(treeListNode, item);
			// A node is expanded only if the item wants it and the node has children.
			treeListNode.Expanded = (item.IsExpanded && treeListNode.Nodes.Count != 0);
		}
		finally
		{
			this.updateLock--;
			this.tlTree.EndUpdate();
		}
		this.changed = true;
	}

	void IWorkspaceController.Lock(ITreeNode item)
	{
		this.tlTree.BeginUnboundLoad();
		try
		{
			TreeListNode parentNode = this.FindNode(item);
			// Children are rebuilt from item.Children in order, replacing whatever nodes were
			// there.
			parentNode.Nodes.Clear();
			foreach (ITreeNode child in item.Children)
			{
				this.AddNode(parentNode, child, null, true);
			}
		}
		finally
		{
			this.tlTree.EndUnboundLoad();
		}
		this.changed = true;
	}

	void IWorkspaceController.Unlock(ITreeNode item)
	{
		this.FindNode(item).Expanded = true;
	}

	void IWorkspaceController.Hide(ITreeNode item)
	{
		this.FindNode(item).Expanded = false;
	}

	void IWorkspaceController.Show(ITreeNode item)
	{
		// Kept for double-click, which activates this item rather than the node under the mouse;
		// null clears it without moving focus.
		this.currentItem = item;
		if (item != null)
		{
			TreeListNode focusedNode = this.FindNode(item);
			this.tlTree.SetFocusedNode(focusedNode);
		}
	}

	void IWorkspaceController.Close()
	{
		this.ClearSelection();
	}

	void IWorkspaceController.InitMenu(InitWindowsMenu menu)
	{
		this.RebuildMenu(menu);
	}

	void IWorkspaceController.AddDocumentOpenedHandler(ItemEventHandler2 handler)
	{
		this.AddItemFocusedHandler(handler);
	}

	void IWorkspaceController.RemoveDocumentOpenedHandler(ItemEventHandler2 handler)
	{
		this.RemoveItemFocusedHandler(handler);
	}

	void IWorkspaceController.AddDocumentSavedHandler(ItemActivatedHandler handler)
	{
		this.AddItemActivatedHandler(handler);
	}

	void IWorkspaceController.RemoveDocumentSavedHandler(ItemActivatedHandler handler)
	{
		this.RemoveItemActivatedHandler(handler);
	}

	void IWorkspaceController.AddDocumentClosedHandler(ItemsEventHandler handler)
	{
		this.AddSelectionHandler(handler);
	}

	void IWorkspaceController.RemoveDocumentClosedHandler(ItemsEventHandler handler)
	{
		this.RemoveSelectionHandler(handler);
	}

	public void ClearSelection()
	{
		this.tlTree.Selection.Clear();
	}

	public void RebuildMenu(InitWindowsMenu menu)
	{
		// Each pass takes the first key from a fresh enumerator and removes it, so the table is
		// never changed while being enumerated.
		while (this.menuItems.Count != 0)
		{
			IDictionaryEnumerator enumerator = this.menuItems.GetEnumerator();
			enumerator.MoveNext();
			BarItem barItem = (BarItem)enumerator.Key;
			this.barManager.Items.Remove(barItem);
			this.menuItems.Remove(barItem);
		}
		if (menu != null)
		{
			this.BuildMenu(this.pmDBExplorer.ItemLinks, menu);
		}
	}

	public void ActivateFind()
	{
		// With text, at least one match and the current match not the last, this advances. For
		// example, with 3 matches at index 2 it focuses the box and selects its text instead.
		if (!(this.GetFindText() == string.Empty) && this.foundNodes.Count != 0 && this.foundNodes.Count - 1 != this.foundIndex)
		{
			this.FindNext();
			return;
		}
		this.edFind.Focus();
		this.edFind.SelectAll();
	}

	public void AddItemFocusedHandler(ItemEventHandler2 handler)
	{
		this.itemFocused = (ItemEventHandler2)Delegate.Combine(this.itemFocused, handler);
	}

	public void RemoveItemFocusedHandler(ItemEventHandler2 handler)
	{
		this.itemFocused = (ItemEventHandler2)Delegate.Remove(this.itemFocused, handler);
	}

	public void AddItemActivatedHandler(ItemActivatedHandler handler)
	{
		this.itemActivated = (ItemActivatedHandler)Delegate.Combine(this.itemActivated, handler);
	}

	public void RemoveItemActivatedHandler(ItemActivatedHandler handler)
	{
		this.itemActivated = (ItemActivatedHandler)Delegate.Remove(this.itemActivated, handler);
	}

	public void AddSelectionHandler(ItemsEventHandler handler)
	{
		this.selectionChanged = (ItemsEventHandler)Delegate.Combine(this.selectionChanged, handler);
	}

	public void RemoveSelectionHandler(ItemsEventHandler handler)
	{
		this.selectionChanged = (ItemsEventHandler)Delegate.Remove(this.selectionChanged, handler);
	}

	/// <summary>
	/// Appends a node for item under parentNode (null means the root level). Unless append is set,
	/// it then moves the node just after previous's node, or to the front when previous is null.
	/// For siblings A, B, C with previous B at index 1, the new node goes to index 2. The new node
	/// is among the siblings searched, but its Tag is still null, so it cannot match. If previous
	/// is not found, the index stays -1. Children follow in order with append set, and expansion is
	/// applied once they exist.
	/// </summary>
	private void AddNode(TreeListNode parentNode, ITreeNode item, ITreeNode previous, bool append)
	{
		TreeListNode treeListNode = this.tlTree.AppendNode(null, parentNode);
		if (!append)
		{
			int num = -1;
			if (previous == null)
			{
				num = 0;
			}
			else
			{
				TreeListNodes treeListNodes = (treeListNode.ParentNode != null) ? treeListNode.ParentNode.Nodes : this.tlTree.Nodes;
				int i = 0;
				while (i < treeListNodes.Count)
				{
					if (treeListNodes[i].Tag == previous)
					{
						num = i + 1;
						break;
					}
					i++;
				}
			}
			this.tlTree.SetNodeIndex(treeListNode, num);
		}
		this.UpdateNode(treeListNode, item);
		foreach (ITreeNode child in item.Children)
		{
			this.AddNode(treeListNode, child, null, true);
		}
		treeListNode.Expanded = item.IsExpanded;
	}

	private void BuildMenu(BarItemLinkCollection links, IEnumerable<MenuCommand> commands)
	{
		// Tracks the kinds already given a shortcut at this menu level. The first command of each
		// kind gets it, and submenus start their own list.
		List<CommandKind2> list = new List<CommandKind2>();
		foreach (MenuCommand command in commands)
		{
			BarItem barItem;
			if (command.HasSubcommands)
			{
				BarSubItem barSubItem = new BarSubItem(this.barManager, command.Label);
				// Submenu items are built recursively and also recorded in menuItems, so
				// RebuildMenu removes them as well.
				this.BuildMenu(barSubItem.ItemLinks, command.Subcommands);
				barItem = barSubItem;
			}
			else
			{
				BarButtonItem barButtonItem = new BarButtonItem(this.barManager, command.Label);
				barButtonItem.ItemClick += this.MenuItem_ItemClick;
				barItem = barButtonItem;
			}
			if (command.Kind != CommandKind2.None && !list.Contains(command.Kind))
			{
				barItem.ItemShortcut = DBExplorerTreeControl.GetShortcut(command.Kind);
				list.Add(command.Kind);
			}
			barItem.Glyph = command.Icon;
			this.barManager.Items.Add(barItem);
			links.Add(barItem).BeginGroup = command.IsVisible;
			this.menuItems.Add(barItem, command);
		}
	}

	private void MenuItem_ItemClick(object sender, ItemClickEventArgs e)
	{
		// Finds the command through the table BuildMenu filled.
		MenuCommand command = (MenuCommand)this.menuItems[e.Item];
		this.itemActivated(command);
	}

	private void UpdateNode(TreeListNode node, ITreeNode item)
	{
		this.tlTree.BeginUpdate();
		try
		{
			node.SetValue(this.tlTreeName, item.GetKey());
			Image icon = item.Icon;
			object obj;
			if (icon == null)
			{
				// Items without an icon use image index 0.
				obj = 0;
			}
			else
			{
				obj = this.imageIndexes[icon];
				if (obj == null)
				{
					obj = this.icDBExplorer.Images.Add(icon);
					this.imageIndexes.Add(icon, obj);
				}
			}
			node.ImageIndex = (int)obj;
			node.SelectImageIndex = node.ImageIndex;
			node.Tag = item;
			// A processor controller that is not connected is given an expand button, so that
			// expanding it reaches BeforeExpand, where the connection is made.
			IProcessorController controller = item as IProcessorController;
			if (controller != null)
			{
				bool flag = controller.IsConnected();
				if (!flag)
				{
					node.HasChildren = true;
				}
			}
		}
		finally
		{
			this.tlTree.EndUpdate();
		}
	}

	/// <summary>
	/// Maps a command kind to its key. Kinds not listed here throw, so any new CommandKind2 value
	/// that menus use needs a case.
	/// </summary>
	private static BarShortcut GetShortcut(CommandKind2 kind)
	{
		switch (kind)
		{
		case CommandKind2.None:
			return null;
		case CommandKind2.Delete:
			return new BarShortcut(Keys.Delete);
		case CommandKind2.Enter:
			return new BarShortcut(Keys.Return);
		case CommandKind2.New:
			return new BarShortcut(Shortcut.CtrlN);
		case CommandKind2.Save:
			return new BarShortcut(Shortcut.CtrlS);
		default:
			throw new ArgumentOutOfRangeException("shortcut", kind, null);
		}
	}

	private void tlTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
	{
		if (this.updateLock == 0 && this.itemFocused != null)
		{
			ITreeNode obj = DBExplorerTreeControl.GetItem(e.Node);
			this.itemFocused(obj);
		}
	}

	private void tlTree_SelectionChanged(object sender, EventArgs e)
	{
		this.RaiseSelectionChanged();
	}

	private void RaiseSelectionChanged()
	{
		// Reports the items behind every selected node as one array; nothing is raised while a
		// batch is open or no handler is set.
		if (this.updateLock == 0 && this.selectionChanged != null)
		{
			List<ITreeNode> list = new List<ITreeNode>();
			foreach (object obj in this.tlTree.Selection)
			{
				ITreeNode item = DBExplorerTreeControl.GetItem((TreeListNode)obj);
				list.Add(item);
			}
			this.selectionChanged(list.ToArray());
		}
	}

	private void tlTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
	{
		// Only unconnected processor controllers are handled here; other nodes expand normally.
		ITreeNode item = e.Node.Tag as ITreeNode;
		IProcessorController controller = item as IProcessorController;
		if (controller != null)
		{
			bool flag = controller.IsConnected();
			if (!flag)
			{
				// The item's default command runs first, and expansion is allowed only if it left
				// the controller connected.
				this.itemFocused(item);
				this.itemActivated(item.DefaultCommand);
				e.CanExpand = controller.IsConnected();
			}
		}
	}

	private void tlTree_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		if (this.currentItem != null && this.currentItem.DefaultCommand != null)
		{
			this.itemActivated(this.currentItem.DefaultCommand);
		}
	}

	/// <summary>
	/// Compares Tags by reference and returns the first node found, or null if the item is not in
	/// the tree.
	/// </summary>
	private TreeListNode FindNode(ITreeNode item)
	{
		DBExplorerTreeControl.NodeFinder finder = new DBExplorerTreeControl.NodeFinder(item);
		this.tlTree.NodesIterator.DoOperation(finder);
		return finder.GetFoundNode();
	}

	private static ITreeNode GetItem(TreeListNode node)
	{
		return (ITreeNode)node.Tag;
	}

	private void tlTree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
	{
		// Draws the whole cell itself and sets Handled, so the tree's default text drawing is
		// skipped.
		StringFormat stringFormat_ = e.Appearance.GetStringFormat();
		Font font_ = e.Appearance.Font;
		e.Cache.FillRectangle(e.Cache.GetSolidBrush(e.Appearance.BackColor), e.Bounds);
		string text = e.CellText;
		if (this.GetFindText() != string.Empty)
		{
			// Highlights the first case-insensitive occurrence. For "Orders" with find text "der",
			// the index is 2, so the yellow box starts after the width of "Or" and is as wide as
			// "der".
			int num = text.IndexOf(this.GetFindText(), StringComparison.InvariantCultureIgnoreCase);
			if (num != -1)
			{
				string s = text.Substring(0, num);
				SizeF sizeF = e.Cache.CalcTextSize(s, font_, stringFormat_, e.Bounds.Width);
				string s2 = text.Substring(num, this.GetFindText().Length);
				SizeF sizeF2 = e.Cache.CalcTextSize(s2, font_, stringFormat_, e.Bounds.Width);
				e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.Yellow), new RectangleF((float)e.Bounds.Left + sizeF.Width, (float)e.Bounds.Top, sizeF2.Width, (float)e.Bounds.Height));
			}
		}
		ITreeNode item = e.Node.Tag as ITreeNode;
		Color color;
		// Read-only items are always gray; an item's tint is used only when its node is not
		// focused.
		if (item != null && item.IsReadOnly)
		{
			color = Color.Gray;
		}
		else if (!e.Node.Focused && item != null && item.Tint != null)
		{
			color = item.Tint.Value;
		}
		else
		{
			color = e.Appearance.ForeColor;
		}
		Brush brush = e.Cache.GetSolidBrush(color);
		e.Cache.DrawString(text, font_, brush, e.Bounds, stringFormat_);
		// Shows a blue child count, such as " (4)", after the name of a node below level 1 that
		// has children, when the item's IsVisible is true.
		if (e.Node.Level > 1 && e.Node.Nodes.Count != 0 && item != null)
		{
			if (item.IsVisible)
			{
				SizeF sizeF3 = e.Cache.CalcTextSize(text, font_, stringFormat_, e.Bounds.Width);
				Rectangle bounds = new Rectangle(e.Bounds.Left + (int)sizeF3.Width, e.Bounds.Top, e.Bounds.Width - (int)sizeF3.Width, e.Bounds.Height);
				e.Cache.DrawString(string.Format(" ({0})", e.Node.Nodes.Count), font_, e.Cache.GetSolidBrush(Color.Blue), bounds, stringFormat_);
			}
		}
		e.Handled = true;
	}

	private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
	{
		if (e.SelectedControl != this.tlTree)
		{
			return;
		}
		TreeListHitInfo treeListHitInfo = this.tlTree.CalcHitInfo(e.ControlMousePosition);
		if (treeListHitInfo.HitInfoType != HitInfoType.Cell)
		{
			return;
		}
		TreeListCellToolTipInfo @object = new TreeListCellToolTipInfo(treeListHitInfo.Node, treeListHitInfo.Column, null);
		// The tooltip shows the item's GetText; if that throws, the exception message is shown
		// instead.
		ITreeNode item = (ITreeNode)treeListHitInfo.Node.Tag;
		string info;
		try
		{
			info = item.GetText();
		}
		catch (Exception ex)
		{
			info = ex.Message;
		}
		e.Info = new ToolTipControlInfo(@object, info);
	}

	private void tlTree_MouseClick(object sender, MouseEventArgs e)
	{
		if (e.Button != MouseButtons.Right)
		{
			return;
		}
		// A right-click on a cell focuses that node first; the menu opens even when no node was
		// hit.
		TreeListHitInfo treeListHitInfo = this.tlTree.CalcHitInfo(e.Location);
		if (treeListHitInfo.HitInfoType == HitInfoType.Cell && treeListHitInfo.Node != null)
		{
			this.tlTree.FocusedNode = treeListHitInfo.Node;
		}
		this.pmDBExplorer.ShowPopup(this.tlTree.PointToScreen(e.Location));
	}

	private void barManager_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
	{
		// Menu shortcuts run only while the tree has focus.
		e.Cancel = !this.tlTree.Focused;
	}

	private void edFind_EditValueChanged(object sender, EventArgs e)
	{
		// Any change to the text restarts at the first match and focuses it if there is one.
		this.foundIndex = 0;
		this.FindMatches();
		if (this.foundNodes.Count != 0)
		{
			this.FocusFound();
		}
		this.tlTree.Invalidate();
		this.UpdateFindButtons();
	}

	/// <summary>
	/// Collects matches from every top-level node, then resets foundIndex to 0 if it is past the
	/// end of the new list.
	/// </summary>
	private void FindMatches()
	{
		this.foundNodes.Clear();
		if (this.GetFindText() != string.Empty)
		{
			foreach (object obj in this.tlTree.Nodes)
			{
				TreeListNode node = (TreeListNode)obj;
				this.CollectMatches(node, this.GetFindText());
			}
		}
		if (this.foundIndex >= this.foundNodes.Count)
		{
			this.foundIndex = 0;
		}
	}

	private void FocusFound()
	{
		TreeListNode node = this.foundNodes[this.foundIndex];
		// The node is focused only if the tree can still find it by ID, since it may have been
		// removed after it was collected.
		if (this.tlTree.FindNodeByID(node.Id) != null)
		{
			this.tlTree.Selection.Clear();
			this.tlTree.FocusedNode = node;
		}
	}

	private void UpdateFindButtons()
	{
		bool visible = this.GetFindText() != string.Empty;
		this.bFindInfo.Visible = visible;
		// With 5 matches at index 0 this shows "1 of 5", enables Next and disables Previous; empty
		// find text hides the info and disables all three buttons.
		this.bFindInfo.Text = ((this.foundNodes.Count == 0) ? "0 of 0" : string.Format("{0} of {1}", this.foundIndex + 1, this.foundNodes.Count));
		this.bFindNext.Enabled = (visible && this.foundIndex + 1 < this.foundNodes.Count);
		this.bFindPrev.Enabled = (visible && this.foundIndex > 0);
		this.bFindStop.Enabled = visible;
	}

	private void CollectMatches(TreeListNode node, string findText)
	{
		// A root is tested only in its own call and each child only in its parent's loop, so every
		// node is tested once.
		if (node.ParentNode == null && this.NodeMatches(node, findText))
		{
			this.foundNodes.Add(node);
		}
		for (TreeListNode treeListNode = node.FirstNode; treeListNode != null; treeListNode = treeListNode.NextNode)
		{
			if (this.NodeMatches(treeListNode, findText))
			{
				this.foundNodes.Add(treeListNode);
			}
			if (treeListNode.HasChildren)
			{
				this.CollectMatches(treeListNode, findText);
			}
		}
	}

	private bool NodeMatches(TreeListNode node, string findText)
	{
		string text = node.GetValue(this.tlTreeName) as string;
		// Both strings are lowercased with the invariant culture, so the match ignores case; null
		// values never match.
		return text != null && text.ToLowerInvariant().Contains(findText.ToLowerInvariant());
	}

	private void bFindStop_Click(object sender, EventArgs e)
	{
		this.foundNodes.Clear();
		this.foundIndex = 0;
		this.edFind.Text = string.Empty;
		this.UpdateFindButtons();
	}

	private void bFindNext_Click(object sender, EventArgs e)
	{
		this.FindNext();
	}

	private void FindNext()
	{
		// Does nothing at the last match.
		if (this.foundIndex + 1 < this.foundNodes.Count)
		{
			this.foundIndex++;
			this.FocusFound();
			this.UpdateFindButtons();
		}
	}

	private void bFindPrev_Click(object sender, EventArgs e)
	{
		this.foundIndex--;
		this.FocusFound();
		this.UpdateFindButtons();
	}

	private void edFind_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
	{
		// Shows a hint in the box while it is empty or null.
		if (e.Value == null || (e.Value is string && (string)e.Value == string.Empty))
		{
			e.DisplayText = "在 DB Explorer 中查找 (F3)";
		}
	}

	/// <summary>
	/// Returns the trimmed text, never null; text that is only spaces counts as empty, which turns
	/// find off.
	/// </summary>
	private string GetFindText()
	{
		string text = this.edFind.EditValue as string;
		string result;
		if (text == null)
		{
			result = null;
		}
		else
		{
			result = text.Trim();
		}
		if (result == null)
		{
			result = string.Empty;
		}
		return result;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(DBExplorerTreeControl));
		this.paFind = new PanelControl();
		this.edFind = new TextEdit();
		this.bFindInfo = new SimpleButton();
		this.bFindPrev = new SimpleButton();
		this.bFindNext = new SimpleButton();
		this.bFindStop = new SimpleButton();
		this.icDBExplorer = new ImageCollection();
		this.toolTipController = new ToolTipController();
		this.pmDBExplorer = new PopupMenu();
		this.barManager = new BarManager();
		this.barDockControlTop = new BarDockControl();
		this.barDockControlBottom = new BarDockControl();
		this.barDockControlLeft = new BarDockControl();
		this.barDockControlRight = new BarDockControl();
		this.tlTree = new TreeList();
		this.tlTreeName = new TreeListColumn();
		((ISupportInitialize)this.paFind).BeginInit();
		this.paFind.SuspendLayout();
		((ISupportInitialize)this.edFind.Properties).BeginInit();
		((ISupportInitialize)this.icDBExplorer).BeginInit();
		((ISupportInitialize)this.pmDBExplorer).BeginInit();
		((ISupportInitialize)this.barManager).BeginInit();
		((ISupportInitialize)this.tlTree).BeginInit();
		base.SuspendLayout();
		this.paFind.BorderStyle = BorderStyles.NoBorder;
		this.paFind.Controls.Add(this.edFind);
		this.paFind.Controls.Add(this.bFindInfo);
		this.paFind.Controls.Add(this.bFindPrev);
		this.paFind.Controls.Add(this.bFindNext);
		this.paFind.Controls.Add(this.bFindStop);
		this.paFind.Dock = DockStyle.Top;
		this.paFind.Location = new Point(0, 0);
		this.paFind.Name = "paFind";
		this.paFind.Size = new Size(252, 25);
		this.paFind.TabIndex = 0;
		this.edFind.Dock = DockStyle.Fill;
		this.edFind.Location = new Point(0, 0);
		this.edFind.Name = "edFind";
		this.edFind.Properties.Appearance.Font = new Font("Tahoma", 10f);
		this.edFind.Properties.Appearance.Options.UseFont = true;
		this.edFind.Size = new Size(123, 25);
		this.edFind.TabIndex = 0;
		this.edFind.EditValueChanged += this.edFind_EditValueChanged;
		this.edFind.CustomDisplayText += this.edFind_CustomDisplayText;
		this.bFindInfo.Appearance.Font = new Font("Tahoma", 10f);
		this.bFindInfo.Appearance.Options.UseFont = true;
		this.bFindInfo.CausesValidation = false;
		this.bFindInfo.Dock = DockStyle.Right;
		this.bFindInfo.Enabled = false;
		this.bFindInfo.ImageLocation = ImageLocation.MiddleCenter;
		this.bFindInfo.Location = new Point(123, 0);
		this.bFindInfo.Name = "bFindInfo";
		this.bFindInfo.Size = new Size(75, 25);
		this.bFindInfo.TabIndex = 1;
		this.bFindPrev.Appearance.Font = new Font("Tahoma", 10f);
		this.bFindPrev.Appearance.Options.UseFont = true;
		this.bFindPrev.CausesValidation = false;
		this.bFindPrev.Dock = DockStyle.Right;
		this.bFindPrev.Image = ImageResources2.FindUpIcon();
		this.bFindPrev.ImageLocation = ImageLocation.MiddleCenter;
		this.bFindPrev.Location = new Point(198, 0);
		this.bFindPrev.Name = "bFindPrev";
		this.bFindPrev.Size = new Size(18, 25);
		this.bFindPrev.TabIndex = 2;
		this.bFindPrev.Text = "Previous";
		this.bFindPrev.ToolTip = "Previous";
		this.bFindPrev.Click += this.bFindPrev_Click;
		this.bFindNext.Appearance.Font = new Font("Tahoma", 10f);
		this.bFindNext.Appearance.Options.UseFont = true;
		this.bFindNext.CausesValidation = false;
		this.bFindNext.Dock = DockStyle.Right;
		this.bFindNext.Image = ImageResources2.FindDownIcon();
		this.bFindNext.ImageLocation = ImageLocation.MiddleCenter;
		this.bFindNext.Location = new Point(216, 0);
		this.bFindNext.Name = "bFindNext";
		this.bFindNext.Size = new Size(18, 25);
		this.bFindNext.TabIndex = 3;
		this.bFindNext.Text = "Next";
		this.bFindNext.ToolTip = "Next (F3)";
		this.bFindNext.Click += this.bFindNext_Click;
		this.bFindStop.Appearance.Font = new Font("Tahoma", 10f);
		this.bFindStop.Appearance.Options.UseFont = true;
		this.bFindStop.CausesValidation = false;
		this.bFindStop.Dock = DockStyle.Right;
		this.bFindStop.Image = ImageResources2.FindStopIcon();
		this.bFindStop.ImageLocation = ImageLocation.MiddleCenter;
		this.bFindStop.Location = new Point(234, 0);
		this.bFindStop.Name = "bFindStop";
		this.bFindStop.Size = new Size(18, 25);
		this.bFindStop.TabIndex = 4;
		this.bFindStop.Text = "Stop";
		this.bFindStop.ToolTip = "Cancel";
		this.bFindStop.Click += this.bFindStop_Click;
		this.icDBExplorer.ImageStream = (ImageCollectionStreamer)resources.GetObject("icDBExplorer.ImageStream");
		this.toolTipController.Appearance.Font = new Font("Tahoma", 10f);
		this.toolTipController.Appearance.Options.UseFont = true;
		this.toolTipController.AppearanceTitle.Font = new Font("Tahoma", 10f);
		this.toolTipController.AppearanceTitle.Options.UseFont = true;
		this.toolTipController.InitialDelay = 1000;
		this.toolTipController.ReshowDelay = 1000;
		this.toolTipController.GetActiveObjectInfo += this.toolTipController_GetActiveObjectInfo;
		this.pmDBExplorer.Manager = this.barManager;
		this.pmDBExplorer.Name = "pmDBExplorer";
		this.barManager.DockControls.Add(this.barDockControlTop);
		this.barManager.DockControls.Add(this.barDockControlBottom);
		this.barManager.DockControls.Add(this.barDockControlLeft);
		this.barManager.DockControls.Add(this.barDockControlRight);
		this.barManager.DockWindowTabFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.barManager.Form = this;
		this.barManager.MaxItemId = 16;
		this.barManager.ShortcutItemClick += this.barManager_ShortcutItemClick;
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = DockStyle.Top;
		this.barDockControlTop.Location = new Point(0, 0);
		this.barDockControlTop.Margin = new Padding(4);
		this.barDockControlTop.Size = new Size(252, 0);
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = DockStyle.Bottom;
		this.barDockControlBottom.Location = new Point(0, 377);
		this.barDockControlBottom.Margin = new Padding(4);
		this.barDockControlBottom.Size = new Size(252, 0);
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = DockStyle.Left;
		this.barDockControlLeft.Location = new Point(0, 0);
		this.barDockControlLeft.Margin = new Padding(4);
		this.barDockControlLeft.Size = new Size(0, 377);
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = DockStyle.Right;
		this.barDockControlRight.Location = new Point(252, 0);
		this.barDockControlRight.Margin = new Padding(4);
		this.barDockControlRight.Size = new Size(0, 377);
		this.tlTree.Appearance.Row.Font = new Font("Tahoma", 10f);
		this.tlTree.Appearance.Row.Options.UseFont = true;
		this.tlTree.BorderStyle = BorderStyles.Flat;
		this.tlTree.Columns.AddRange(new TreeListColumn[]
		{
			this.tlTreeName
		});
		this.tlTree.Dock = DockStyle.Fill;
		this.tlTree.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		this.tlTree.Location = new Point(0, 25);
		this.tlTree.Margin = new Padding(4);
		this.tlTree.Name = "tlTree";
		this.tlTree.OptionsBehavior.Editable = false;
		this.tlTree.OptionsSelection.InvertSelection = true;
		this.tlTree.OptionsSelection.MultiSelect = true;
		this.tlTree.OptionsView.ShowColumns = false;
		this.tlTree.OptionsView.ShowHorzLines = false;
		this.tlTree.OptionsView.ShowIndicator = false;
		this.tlTree.SelectImageList = this.icDBExplorer;
		this.tlTree.Size = new Size(252, 352);
		this.tlTree.TabIndex = 0;
		this.tlTree.ToolTipController = this.toolTipController;
		this.tlTree.BeforeExpand += this.tlTree_BeforeExpand;
		this.tlTree.FocusedNodeChanged += this.tlTree_FocusedNodeChanged;
		this.tlTree.SelectionChanged += this.tlTree_SelectionChanged;
		this.tlTree.CustomDrawNodeCell += this.tlTree_CustomDrawNodeCell;
		this.tlTree.MouseClick += this.tlTree_MouseClick;
		this.tlTree.MouseDoubleClick += this.tlTree_MouseDoubleClick;
		this.tlTreeName.Caption = "treeListColumn1";
		this.tlTreeName.FieldName = "Name";
		this.tlTreeName.MinWidth = 49;
		this.tlTreeName.Name = "tlTreeName";
		this.tlTreeName.Visible = true;
		this.tlTreeName.VisibleIndex = 0;
		base.AutoScaleDimensions = new SizeF(8f, 16f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.tlTree);
		base.Controls.Add(this.paFind);
		base.Controls.Add(this.barDockControlLeft);
		base.Controls.Add(this.barDockControlRight);
		base.Controls.Add(this.barDockControlBottom);
		base.Controls.Add(this.barDockControlTop);
		base.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 204);
		base.Margin = new Padding(4);
		base.Name = "DBExplorerTreeControl";
		base.Size = new Size(252, 377);
		((ISupportInitialize)this.paFind).EndInit();
		this.paFind.ResumeLayout(false);
		((ISupportInitialize)this.edFind.Properties).EndInit();
		((ISupportInitialize)this.icDBExplorer).EndInit();
		((ISupportInitialize)this.pmDBExplorer).EndInit();
		((ISupportInitialize)this.barManager).EndInit();
		((ISupportInitialize)this.tlTree).EndInit();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// A TreeList operation that finds the node whose Tag is a given item, compared by reference.
	/// </summary>
	private class NodeFinder : TreeListOperation
	{
		internal NodeFinder(ITreeNode item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			this.item = item;
		}

		public override void Execute(TreeListNode node)
		{
			if (node.Tag == this.item)
			{
				this.SetFoundNode(node);
			}
		}

		public override bool CanContinueIteration(TreeListNode node)
		{
			// Returning false once a node is found stops the iteration, so later nodes tagged with
			// the same item are ignored.
			return this.GetFoundNode() == null;
		}

		internal TreeListNode GetFoundNode()
		{
			return this.foundNode;
		}

		private void SetFoundNode(TreeListNode node)
		{
			this.foundNode = node;
		}

		private readonly ITreeNode item;

		private TreeListNode foundNode;
	}
}
