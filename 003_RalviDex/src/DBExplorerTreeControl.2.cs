/*
 * Shows a tree of IItem objects in a DevExpress TreeList, with a search bar, a context menu of
 * actions, tooltips and custom cell painting. Another component drives it through the ILinkable
 * members: Refresh and Rebuild bracket a batch of Link, Unlink, Lock, Unlock or Flush calls, and
 * must be called in pairs. Each node keeps its IItem in Tag, and FindNode maps an item back to its
 * node by reference. While m_UnboundLock is above zero, focus and selection events are not passed
 * on to subscribers. Search results are kept in m_FoundNodes and are rebuilt after each batch that
 * changed the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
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
using StringAlignment = System.Drawing.StringAlignment;

/// <summary>
/// UserControl that puts the explorer tree, its search panel and its popup menu together and
/// exposes them through ILinkable.
/// </summary>
internal class DBExplorerTreeControl : UserControl, ILinkable
{
  #region Fields

  private event OpeningHandler ItemFocusedChanged;

  private event ExplorerChangedHandler ItemDoubleClicked;

  private event ItemsSelectedHandler FocusedObjectsChanged;

  private readonly List<TreeListNode> m_FoundNodes;

  /// <summary>
  /// m_CurrentFound is the zero-based position in m_FoundNodes of the focused match. m_UnboundLock
  /// counts nested tree updates and silences focus and selection notifications while it is nonzero.
  /// </summary>
  private int m_CurrentFound,
              m_UnboundLock;

  private IItem m_SelectedExplorerItem;

  /// <summary>
  /// m_Actions maps each BarItem created for the menu to its ActionContext. m_Images maps each
  /// Image to its index in imageCollection, so each distinct image object is added only once.
  /// </summary>
  private readonly Hashtable m_Actions,
                             m_Images;

  /// <summary>
  /// Set by any call that changes nodes and cleared by Refresh, so Rebuild knows whether search
  /// results and selection need recomputing.
  /// </summary>
  private bool m_UseUnboundLoad;

  /// <summary>
  /// Holds the most recently constructed control.
  /// </summary>
  private static DBExplorerTreeControl instance;

  private IContainer components;
  private ImageCollection imageCollection;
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

  #endregion

  #region ctor

  public DBExplorerTreeControl()
  {
    instance = this;
    InitializeComponent();

    m_Actions = new Hashtable();
    m_Images = new Hashtable();
    m_FoundNodes = new List<TreeListNode>();
    UpdateFindUI();
  }

  #endregion

  #region ILinkable

  void ILinkable.Refresh()
  {
    // Raises the lock so that focus changes caused by loading the batch are not reported; Rebuild
    // lowers it again.
    m_UnboundLock++;

    tlTree.BeginUnboundLoad();
    m_UseUnboundLoad = false;
  }

  void ILinkable.Rebuild()
  {
    tlTree.EndUnboundLoad();

    m_UnboundLock--;

    // Only when the batch changed something: searches again so matches point at the current nodes,
    // then reports the new selection once.
    if (m_UseUnboundLoad)
    {
      UpdateFoundNodes();
      SynchronizeFocusedObjects();
    }

    UpdateFindUI();
  }

  void ILinkable.Flush()
  {
    tlTree.ClearNodes();
    m_UseUnboundLoad = true;
  }

  void ILinkable.Link(IItem item, IItem insertAfter)
  {
    m_UnboundLock++;
    try
    {
      // A root item has no parent node; the null check is needed because FindNode throws on a null
      // item.
      TreeListNode parentNode = item.Parent == null ? null : FindNode(item.Parent);
      InsertItem(parentNode, item, insertAfter, false);

      m_UseUnboundLoad = true;
    }
    finally
    {
      m_UnboundLock--;
    }
  }

  void ILinkable.Unlink(IItem item)
  {
    m_UnboundLock++;
    try
    {
      TreeListNode removedNode = FindNode(item);
      tlTree.DeleteNode(removedNode);

      m_UseUnboundLoad = true;
    }
    finally
    {
      m_UnboundLock--;
    }
  }

  void ILinkable.Lock(IItem item)
  {
    m_UnboundLock++;
    tlTree.BeginUpdate();
    try
    {
      TreeListNode changedNode = FindNode(item);
      SetNodeValues(changedNode, item);
      // Expands the node only when the item is selected and already has child nodes; otherwise the
      // node is collapsed.
      changedNode.Expanded = item.IsSelected && changedNode.Nodes.Count > 0;
    }
    finally
    {
      m_UnboundLock--;
      tlTree.EndUpdate();
    }
    m_UseUnboundLoad = true;
  }

  void ILinkable.Unlock(IItem item)
  {
    tlTree.BeginUnboundLoad();
    try
    {
      TreeListNode changedNode = FindNode(item);
      // Child nodes are rebuilt from item.Children rather than updated, and with autoExpand true
      // they keep the order of Children.
      changedNode.Nodes.Clear();
      foreach (IItem i in item.Children)
        InsertItem(changedNode, i, null, true);
    }
    finally
    {
      tlTree.EndUnboundLoad();
    }
    m_UseUnboundLoad = true;
  }

  void ILinkable.HideItem(IItem item)
  {
    // Expands the item's node; ShowItem below collapses it.
    FindNode(item).Expanded = true;
  }

  void ILinkable.ShowItem(IItem item)
  {
    FindNode(item).Expanded = false;
  }

  void ILinkable.SelectItem(IItem item)
  {
    // Kept for the double-click handler. A null item clears it and leaves the tree's focus
    // unchanged.
    m_SelectedExplorerItem = item;
    if (item != null)
    {
      TreeListNode node = FindNode(item);
      tlTree.SetFocusedNode(node);
    }
  }

  void ILinkable.DeselectAll()
  {
    ClearSelection();
  }

  void ILinkable.RestoreSnapshot(ItemCollection3 actions)
  {
    SetMenuItems(actions);
  }

  void ILinkable.AddOpeningHandler(OpeningHandler handler)
  {
    AddFocusedItemChanged(handler);
  }

  void ILinkable.RemoveOpeningHandler(OpeningHandler handler)
  {
    RemoveFocusedItemChanged(handler);
  }

  void ILinkable.AddClosingHandler(ExplorerChangedHandler handler)
  {
    AddItemActivated(handler);
  }

  void ILinkable.RemoveClosingHandler(ExplorerChangedHandler handler)
  {
    RemoveItemActivated(handler);
  }

  void ILinkable.AddClosedHandler(ItemsSelectedHandler handler)
  {
    AddSelectionChanged(handler);
  }

  void ILinkable.RemoveClosedHandler(ItemsSelectedHandler handler)
  {
    RemoveSelectionChanged(handler);
  }

  public void ClearSelection()
  {
    tlTree.Selection.Clear();
  }

  public void SetMenuItems(ItemCollection3 actions)
  {
    // clear old actions
    while (m_Actions.Count > 0)
    {
      // Always removes the first remaining key and starts a new enumerator each pass, because
      // removing from a Hashtable while enumerating it would invalidate the enumerator.
      var e = m_Actions.GetEnumerator();
      e.MoveNext();
      BarItem itemToRemove = (BarItem) e.Key;
      barManager.Items.Remove(itemToRemove);
      m_Actions.Remove(itemToRemove);
    }

    // create new actions
    if (actions != null)
      CreateActionsMenu(pmDBExplorer.ItemLinks, actions);
  }

  #endregion

  #region Find functions

  public void ContinueFind()
  {
    // With 3 matches and m_CurrentFound at 0 or 1, moves to the next match. At 2, the last one, or
    // with no matches or no search text, it puts the caret in the search box and selects its text
    // instead.
    if (FindText != string.Empty && m_FoundNodes.Count > 0)
    {
      if (m_FoundNodes.Count - 1 != m_CurrentFound)
      {
        SelectNextFound();
        return;
      }
    }

    edFind.Focus();
    edFind.SelectAll();
  }

  #endregion

  #region Events

  public void AddFocusedItemChanged(OpeningHandler handler)
  {
    ItemFocusedChanged += handler;
  }

  public void RemoveFocusedItemChanged(OpeningHandler handler)
  {
    ItemFocusedChanged -= handler;
  }

  public void AddItemActivated(ExplorerChangedHandler handler)
  {
    ItemDoubleClicked += handler;
  }

  public void RemoveItemActivated(ExplorerChangedHandler handler)
  {
    ItemDoubleClicked -= handler;
  }

  public void AddSelectionChanged(ItemsSelectedHandler handler)
  {
    FocusedObjectsChanged += handler;
  }

  public void RemoveSelectionChanged(ItemsSelectedHandler handler)
  {
    FocusedObjectsChanged -= handler;
  }

  #endregion

  #region Service methods

  private void InsertItem(TreeListNode parentNode, IItem item, IItem insertAfter, bool autoExpand)
  {
    // The node is appended first; when autoExpand is false it is then moved. A null insertAfter
    // puts it first among its siblings, otherwise just after the sibling whose Tag is insertAfter.
    // If no sibling matches, index stays -1.
    TreeListNode node = tlTree.AppendNode(null, parentNode);
    if (!autoExpand)
    {
      int index = -1;
      if (insertAfter == null)
        index = 0;
      else
      {
        TreeListNodes nodes = node.ParentNode == null ? tlTree.Nodes : node.ParentNode.Nodes;
        for (int i = 0; i < nodes.Count; i++)
        {
          if (nodes[i].Tag == insertAfter)
          {
            index = i + 1;
            break;
          }
        }
      }

      tlTree.SetNodeIndex(node, index);
    }
    SetNodeValues(node, item);
    // Children are added recursively with autoExpand true, so they stay in append order and are
    // not repositioned.
    foreach (IItem expandedItem in item.Children)
      InsertItem(node, expandedItem, null, true);
    node.Expanded = item.IsSelected;
  }

  private void CreateActionsMenu(BarItemLinkCollection links, System.Collections.Generic.IEnumerable<ActionContext> actions)
  {
    // A new list is made on each recursive call, so a shortcut is kept unique only among siblings;
    // the first action with a given shortcut gets it and later ones get none.
    var placedShortcuts = new List<ShortcutKey>();
    foreach (ActionContext action in actions)
    {
      BarItem item;
      if (action.HasChildren)
      {
        BarSubItem subItem = new BarSubItem(barManager, action.Text);
        // Submenus recurse into their own link collection; only leaf buttons get a click handler.
        CreateActionsMenu(subItem.ItemLinks, action.Children);
        item = subItem;
      }
      else
      {
        item = new BarButtonItem(barManager, action.Text);
        item.ItemClick += ItemClick;
      }

      if (action.Shortcut != ShortcutKey.None && !placedShortcuts.Contains(action.Shortcut))
      {
        item.ItemShortcut = CreateShortcut(action.Shortcut);
        placedShortcuts.Add(action.Shortcut);
      }

      item.Glyph = action.Image;
      barManager.Items.Add(item);
      BarItemLink link = links.Add(item);
      link.BeginGroup = action.BeginGroup;
      // Submenus are recorded as well, so SetMenuItems removes them from barManager together with
      // the buttons.
      m_Actions.Add(item, action);
    }
  }

  private void ItemClick(object sender, ItemClickEventArgs e)
  {
    ActionContext ea = (ActionContext) m_Actions[e.Item];
    ItemDoubleClicked(ea);
  }

  private void SetNodeValues(TreeListNode node, IItem item)
  {
    tlTree.BeginUpdate();
    try
    {
      node.SetValue(tlTreeName, item.GetDefaultTitle());
      Image image = item.Icon;
      // A null icon uses index 0. A known image reuses its stored index. A new image is appended
      // to imageCollection and its index is cached in m_Images.
      object imgIndex = image == null ? 0 : m_Images[image];
      if (imgIndex == null)
      {
        imgIndex = imageCollection.Images.Add(image);
        m_Images.Add(image, imgIndex);
      }

      node.ImageIndex = (int) imgIndex;
      node.SelectImageIndex = node.ImageIndex;
      node.Tag = item;

      IPaintHandler lazyItem = item as IPaintHandler;
      // An item that is an IPaintHandler and is not yet connected shows an expand button before it
      // has any child nodes; BeforeExpand then loads it.
      if (lazyItem != null && !lazyItem.IsConnected)
        node.HasChildren = true;
    }
    finally
    {
      tlTree.EndUpdate();
    }
  }

  private static BarShortcut CreateShortcut(ShortcutKey shortcut)
  {
    switch (shortcut)
    {
      case ShortcutKey.Delete:
        return new BarShortcut(Keys.Delete);
      case ShortcutKey.Enter:
        return new BarShortcut(Keys.Enter);
      case ShortcutKey.CtrlN:
        return new BarShortcut(System.Windows.Forms.Shortcut.CtrlN);
      case ShortcutKey.CtrlS:
        return new BarShortcut(System.Windows.Forms.Shortcut.CtrlS);
      case ShortcutKey.None:
        return null;
      default:
        // Only the four keys above can be turned into bar shortcuts.
        throw new ArgumentOutOfRangeException("shortcut", shortcut, null);
    }
  }

  private void tlTree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
  {
    // Skipped while a batch is loading or when nobody has subscribed.
    if (m_UnboundLock == 0 && ItemFocusedChanged != null)
    {
      IItem item = GetItem(e.Node);
      ItemFocusedChanged(item);
    }
  }

  private void tlTree_SelectionChanged(object sender, EventArgs e)
  {
    SynchronizeFocusedObjects();
  }

  private void SynchronizeFocusedObjects()
  {
    if (m_UnboundLock == 0 && FocusedObjectsChanged != null)
    {
      // Lists the items of all selected nodes, in the order of tlTree.Selection, and raises the
      // event once with them as an array.
      var items = new List<IItem>();
      foreach (TreeListNode selectedNode in tlTree.Selection)
      {
        IItem item = GetItem(selectedNode);
        items.Add(item);
      }

      FocusedObjectsChanged(items.ToArray());
    }
  }

  private void tlTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
  {
    IItem item = e.Node.Tag as IItem;
    if (item is IPaintHandler)
    {
      IPaintHandler i = (IPaintHandler)item;
      // Loads an unconnected item by announcing it as focused and then running its DefaultItem.
      // Expansion goes ahead only if the item is connected afterwards.
      if (!i.IsConnected)
      {
        ItemFocusedChanged(item);
        ItemDoubleClicked(item.DefaultItem);
        e.CanExpand = i.IsConnected;
      }
    }
  }

  private void tlTree_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    // Uses the item last passed to SelectItem, not the node under the mouse.
    if (m_SelectedExplorerItem != null && m_SelectedExplorerItem.DefaultItem != null)
      ItemDoubleClicked(m_SelectedExplorerItem.DefaultItem);
  }

  private TreeListNode FindNode(IItem item)
  {
    // Walks every node until the first one whose Tag is the same object as item. It returns null
    // when there is no such node, and throws when item is null.
    FindNodeOperation worker = new FindNodeOperation(item);
    tlTree.NodesIterator.DoOperation(worker);
    return worker.GetFoundNode();
  }

  private static IItem GetItem(TreeListNode node)
  {
    return (IItem) node.Tag;
  }

  #endregion

  #region Highlighting search results

  private void tlTree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
  {
    StringFormat stringFormat = e.Appearance.GetStringFormat();
    Font font = e.Appearance.Font;
    // The background is painted by hand because e.Handled below suppresses the default drawing.
    e.Cache.FillRectangle(e.Cache.GetSolidBrush(e.Appearance.BackColor), e.Bounds);

    {
      string cellText = e.CellText;

      if (FindText != string.Empty)
      {
        // Only the first match is highlighted, ignoring case. For "Customers" and "tom",
        // foundIndex is 2, so the yellow box starts after the measured width of "Cu" and is as
        // wide as "tom".
        int foundIndex = cellText.IndexOf(FindText, StringComparison.InvariantCultureIgnoreCase);
        if (foundIndex != -1)
        {
          string p1 = cellText.Substring(0, foundIndex);
          SizeF s1 = e.Cache.CalcTextSize(p1, font, stringFormat, e.Bounds.Width);
          string p2 = cellText.Substring(foundIndex, FindText.Length);
          SizeF s2 = e.Cache.CalcTextSize(p2, font, stringFormat, e.Bounds.Width);
          e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.Yellow), new RectangleF(e.Bounds.Left + s1.Width, e.Bounds.Top, s2.Width, e.Bounds.Height));

        }
      }
      
      IItem item = e.Node.Tag as IItem;
      // Loaded items are drawn in gray. Otherwise an item's HighlightColor is used unless its node
      // is focused, and the default fore color is used in all other cases.
      Color brushColor = item != null && item.IsLoaded ? Color.Gray : 
        (!e.Node.Focused && item != null && item.HighlightColor.HasValue ? item.HighlightColor.Value : e.Appearance.ForeColor);
      Brush brush = e.Cache.GetSolidBrush(brushColor);
      
      e.Cache.DrawString(cellText, font, brush, e.Bounds, stringFormat);

      // draw children count
      if (e.Node.Level > 1 && e.Node.Nodes.Count > 0 && item != null && item.IsVisible)
      {
        SizeF cellTextSize = e.Cache.CalcTextSize(cellText, font, stringFormat, e.Bounds.Width);
        Rectangle rect = new Rectangle(e.Bounds.Left + (int)cellTextSize.Width, e.Bounds.Top,
                                       e.Bounds.Width - (int)cellTextSize.Width, e.Bounds.Height);
        e.Cache.DrawString(string.Format(" ({0})", e.Node.Nodes.Count), font, e.Cache.GetSolidBrush(Color.Blue), rect, stringFormat);
      }

      e.Handled = true;
    }
  }

  #endregion

  #region Tooltip

  private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
  {
    if (e.SelectedControl != tlTree) return;
    TreeListHitInfo hInfo = tlTree.CalcHitInfo(e.ControlMousePosition);
    // Tooltips appear only over cells, and show the item's title.
    if (hInfo.HitInfoType != HitInfoType.Cell) return;
    TreeListCellToolTipInfo info = new TreeListCellToolTipInfo(hInfo.Node, hInfo.Column, null);
    IItem item = (IItem) hInfo.Node.Tag;
    string text;
    try
    {
      text = item.GetTitle();
    }
    catch (Exception exception)
    {
      // A title that throws is shown as the exception message rather than letting the tooltip
      // handler fail.
      text = exception.Message;
    }
    e.Info = new ToolTipControlInfo(info, text);
  }

  #endregion

  #region PopupMenu

  private void tlTree_MouseClick(object sender, MouseEventArgs e)
  {
    if (e.Button == MouseButtons.Right)
    {
      TreeListHitInfo hInfo = tlTree.CalcHitInfo(e.Location);
      // A right click on a cell focuses that node before the menu opens. A click elsewhere still
      // opens the menu for the current focus.
      if (hInfo.HitInfoType == HitInfoType.Cell && hInfo.Node != null)
        tlTree.FocusedNode = hInfo.Node;
      pmDBExplorer.ShowPopup(tlTree.PointToScreen(e.Location));
    }
  }

  #endregion

  #region Key bindings

  private void barManager_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
  {
    // Menu shortcuts work only while the tree has keyboard focus.
    e.Cancel = !tlTree.Focused;
  }
  #endregion

  #region Find UI

  private string FindText
  {
    get
    {
      string text = edFind.EditValue as string;
      // Non-string or null values count as empty, and surrounding spaces are ignored, so "  " does
      // not start a search.
      return text == null ? string.Empty : text.Trim();
    }
  }

  private void edFind_EditValueChanged(object sender, EventArgs e)
  {
    // Each new search text starts again at the first match, focuses it and repaints the tree so
    // the highlights follow the new text.
    m_CurrentFound = 0;
    UpdateFoundNodes();
    if (m_FoundNodes.Count > 0)
      FindNextNode();
    tlTree.Invalidate();
    UpdateFindUI();
  }

  private void UpdateFoundNodes()
  {
    m_FoundNodes.Clear();
    if (FindText != string.Empty)
      for (int i = 0; i < tlTree.Nodes.Count; i++)
        CheckNode(tlTree.Nodes[i], FindText);
    // Keeps the index in range after the match list shrinks, for example when nodes were removed
    // in a batch.
    if (m_CurrentFound >= m_FoundNodes.Count)
      m_CurrentFound = 0;
  }

  private void FindNextNode()
  {
    TreeListNode node = m_FoundNodes[m_CurrentFound];
    // The stored node may have been deleted since the search. It is focused only if the tree still
    // has a node with its Id.
    if (tlTree.FindNodeByID(node.Id) != null)
    {
      tlTree.Selection.Clear();

      tlTree.FocusedNode = node;
    }
  }

  private void UpdateFindUI()
  {
    // isEmpty is true when there is search text; it shows the counter and enables the stop button.
    // With 5 matches and m_CurrentFound at 1, the counter reads "2 of 5".
    bool isEmpty = FindText != string.Empty;
    bFindInfo.Visible = isEmpty;
    bFindInfo.Text = (m_FoundNodes.Count == 0) ? "0 of 0" : string.Format("{0} of {1}", m_CurrentFound + 1, m_FoundNodes.Count);
    // Next is enabled only below the last match and Previous only above the first. bFindPrev_Click
    // relies on this, since it decrements without checking.
    bFindNext.Enabled = isEmpty && (m_CurrentFound + 1 < m_FoundNodes.Count);
    bFindPrev.Enabled = isEmpty && (m_CurrentFound > 0);
    bFindStop.Enabled = isEmpty;
  }

  private void CheckNode(TreeListNode node, string text)
  {
    // Seek root node
    if ((node.ParentNode == null) && CheckStrInNode(node, text))
      m_FoundNodes.Add(node);
    // Check all child nodes
    TreeListNode childNode = node.FirstNode;
    // Results come out in depth-first preorder: each child is tested before its own descendants
    // and before its next sibling, so next and previous follow the order on screen.
    while (childNode != null)
    {
      if (CheckStrInNode(childNode, text))
        m_FoundNodes.Add(childNode);
      if (childNode.HasChildren)
        CheckNode(childNode, text);
      childNode = childNode.NextNode;
    }
  }

  // Set to true if any node
  // have text where searcn text
  private bool CheckStrInNode(TreeListNode findNode, string text)
  {
    // Matches against the name column value, ignoring case.
    string nodeText = findNode.GetValue(tlTreeName) as string;
    return nodeText != null && nodeText.ToLowerInvariant().Contains(text.ToLowerInvariant());
  }

  private void bFindStop_Click(object sender, EventArgs e)
  {
    // Resets the results and clears the editor.
    m_FoundNodes.Clear();
    m_CurrentFound = 0;
    edFind.Text = string.Empty;
    UpdateFindUI();
  }

  private void bFindNext_Click(object sender, EventArgs e)
  {
    SelectNextFound();
  }

  private void SelectNextFound()
  {
    if (m_CurrentFound + 1 < m_FoundNodes.Count)
    {
      m_CurrentFound++;
      FindNextNode();
      UpdateFindUI();
    }
  }

  private void bFindPrev_Click(object sender, EventArgs e)
  {
    // Steps back one match; the disabled Previous button keeps the index from going below 0.
    m_CurrentFound--;
    FindNextNode();
    UpdateFindUI();
  }

  private void edFind_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
  {
    // Shows placeholder text while the search box is empty; EditValue itself stays empty.
    if (e.Value == null || ((e.Value is string) && ((string)e.Value == string.Empty)))
      e.DisplayText = "Find in DB Explorer (F3)";
  }

  #endregion

  #region Component Designer generated code

  protected override void Dispose(bool disposing)
  {
    // Disposes the designer components, including the images and the bar manager.
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the search panel, the bar manager with its popup menu, and the one-column tree, and
  /// connects their event handlers.
  /// </summary>
  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(DBExplorerTreeControl));
    paFind = new PanelControl();
    edFind = new TextEdit();
    bFindInfo = new SimpleButton();
    bFindPrev = new SimpleButton();
    bFindNext = new SimpleButton();
    bFindStop = new SimpleButton();
    imageCollection = new ImageCollection();
    toolTipController = new ToolTipController();
    pmDBExplorer = new PopupMenu();
    barManager = new BarManager();
    barDockControlTop = new BarDockControl();
    barDockControlBottom = new BarDockControl();
    barDockControlLeft = new BarDockControl();
    barDockControlRight = new BarDockControl();
    tlTree = new TreeList();
    tlTreeName = new TreeListColumn();
    ((ISupportInitialize)paFind).BeginInit();
    paFind.SuspendLayout();
    ((ISupportInitialize)edFind.Properties).BeginInit();
    ((ISupportInitialize)imageCollection).BeginInit();
    ((ISupportInitialize)pmDBExplorer).BeginInit();
    ((ISupportInitialize)barManager).BeginInit();
    ((ISupportInitialize)tlTree).BeginInit();
    SuspendLayout();
    // 
    // paFind
    // 
    paFind.BorderStyle = BorderStyles.NoBorder;
    paFind.Controls.Add(edFind);
    paFind.Controls.Add(bFindInfo);
    paFind.Controls.Add(bFindPrev);
    paFind.Controls.Add(bFindNext);
    paFind.Controls.Add(bFindStop);
    paFind.Dock = DockStyle.Top;
    paFind.Location = new Point(0, 0);
    paFind.Name = "paFind";
    paFind.Size = new Size(252, 25);
    paFind.TabIndex = 0;
    // 
    // edFind
    // 
    edFind.Dock = DockStyle.Fill;
    edFind.Location = new Point(0, 0);
    edFind.Name = "edFind";
    edFind.Properties.Appearance.Font = new Font("Tahoma", 10F);
    edFind.Properties.Appearance.Options.UseFont = true;
    edFind.Size = new Size(123, 25);
    edFind.TabIndex = 0;
    edFind.EditValueChanged += edFind_EditValueChanged;
    edFind.CustomDisplayText += edFind_CustomDisplayText;
    // 
    // bFindInfo
    // 
    bFindInfo.Appearance.Font = new Font("Tahoma", 10F);
    bFindInfo.Appearance.Options.UseFont = true;
    bFindInfo.CausesValidation = false;
    bFindInfo.Dock = DockStyle.Right;
    bFindInfo.Enabled = false;
    bFindInfo.ImageLocation = ImageLocation.MiddleCenter;
    bFindInfo.Location = new Point(123, 0);
    bFindInfo.Name = "bFindInfo";
    bFindInfo.Size = new Size(75, 25);
    bFindInfo.TabIndex = 1;
    // 
    // bFindPrev
    // 
    bFindPrev.Appearance.Font = new Font("Tahoma", 10F);
    bFindPrev.Appearance.Options.UseFont = true;
    bFindPrev.CausesValidation = false;
    bFindPrev.Dock = DockStyle.Right;
    bFindPrev.Image = ImageResources9.FindUpIcon();
    bFindPrev.ImageLocation = ImageLocation.MiddleCenter;
    bFindPrev.Location = new Point(198, 0);
    bFindPrev.Name = "bFindPrev";
    bFindPrev.Size = new Size(18, 25);
    bFindPrev.TabIndex = 2;
    bFindPrev.Text = "Previous";
    bFindPrev.ToolTip = "Previous";
    bFindPrev.Click += bFindPrev_Click;
    // 
    // bFindNext
    // 
    bFindNext.Appearance.Font = new Font("Tahoma", 10F);
    bFindNext.Appearance.Options.UseFont = true;
    bFindNext.CausesValidation = false;
    bFindNext.Dock = DockStyle.Right;
    bFindNext.Image = ImageResources9.FindDownIcon();
    bFindNext.ImageLocation = ImageLocation.MiddleCenter;
    bFindNext.Location = new Point(216, 0);
    bFindNext.Name = "bFindNext";
    bFindNext.Size = new Size(18, 25);
    bFindNext.TabIndex = 3;
    bFindNext.Text = "Next";
    bFindNext.ToolTip = "Next (F3)";
    bFindNext.Click += bFindNext_Click;
    // 
    // bFindStop
    // 
    bFindStop.Appearance.Font = new Font("Tahoma", 10F);
    bFindStop.Appearance.Options.UseFont = true;
    bFindStop.CausesValidation = false;
    bFindStop.Dock = DockStyle.Right;
    bFindStop.Image = ImageResources9.FindStopIcon();
    bFindStop.ImageLocation = ImageLocation.MiddleCenter;
    bFindStop.Location = new Point(234, 0);
    bFindStop.Name = "bFindStop";
    bFindStop.Size = new Size(18, 25);
    bFindStop.TabIndex = 4;
    bFindStop.Text = "Stop";
    bFindStop.ToolTip = "Cancel";
    bFindStop.Click += bFindStop_Click;
    // 
    // imageCollection
    // 
    imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("icDBExplorer.ImageStream");
    // 
    // toolTipController
    // 
    toolTipController.Appearance.Font = new Font("Tahoma", 10F);
    toolTipController.Appearance.Options.UseFont = true;
    toolTipController.AppearanceTitle.Font = new Font("Tahoma", 10F);
    toolTipController.AppearanceTitle.Options.UseFont = true;
    toolTipController.InitialDelay = 1000;
    toolTipController.ReshowDelay = 1000;
    toolTipController.GetActiveObjectInfo += toolTipController_GetActiveObjectInfo;
    // 
    // pmDBExplorer
    // 
    pmDBExplorer.Manager = barManager;
    pmDBExplorer.Name = "pmDBExplorer";
    // 
    // barManager
    // 
    barManager.DockControls.Add(barDockControlTop);
    barManager.DockControls.Add(barDockControlBottom);
    barManager.DockControls.Add(barDockControlLeft);
    barManager.DockControls.Add(barDockControlRight);
    barManager.DockWindowTabFont = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
    barManager.Form = this;
    barManager.MaxItemId = 16;
    barManager.ShortcutItemClick += barManager_ShortcutItemClick;
    // 
    // barDockControlTop
    // 
    barDockControlTop.CausesValidation = false;
    barDockControlTop.Dock = DockStyle.Top;
    barDockControlTop.Location = new Point(0, 0);
    barDockControlTop.Margin = new Padding(4);
    barDockControlTop.Size = new Size(252, 0);
    // 
    // barDockControlBottom
    // 
    barDockControlBottom.CausesValidation = false;
    barDockControlBottom.Dock = DockStyle.Bottom;
    barDockControlBottom.Location = new Point(0, 377);
    barDockControlBottom.Margin = new Padding(4);
    barDockControlBottom.Size = new Size(252, 0);
    // 
    // barDockControlLeft
    // 
    barDockControlLeft.CausesValidation = false;
    barDockControlLeft.Dock = DockStyle.Left;
    barDockControlLeft.Location = new Point(0, 0);
    barDockControlLeft.Margin = new Padding(4);
    barDockControlLeft.Size = new Size(0, 377);
    // 
    // barDockControlRight
    // 
    barDockControlRight.CausesValidation = false;
    barDockControlRight.Dock = DockStyle.Right;
    barDockControlRight.Location = new Point(252, 0);
    barDockControlRight.Margin = new Padding(4);
    barDockControlRight.Size = new Size(0, 377);
    // 
    // tlTree
    // 
    tlTree.Appearance.Row.Font = new Font("Tahoma", 10F);
    tlTree.Appearance.Row.Options.UseFont = true;
    tlTree.BorderStyle = BorderStyles.Flat;
    tlTree.Columns.AddRange(new TreeListColumn[] { tlTreeName });
    tlTree.Dock = DockStyle.Fill;
    tlTree.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
    tlTree.Location = new Point(0, 25);
    tlTree.Margin = new Padding(4);
    tlTree.Name = "tlTree";
    tlTree.OptionsBehavior.Editable = false;
    tlTree.OptionsSelection.InvertSelection = true;
    tlTree.OptionsSelection.MultiSelect = true;
    tlTree.OptionsView.ShowColumns = false;
    tlTree.OptionsView.ShowHorzLines = false;
    tlTree.OptionsView.ShowIndicator = false;
    tlTree.SelectImageList = imageCollection;
    tlTree.Size = new Size(252, 352);
    tlTree.TabIndex = 0;
    tlTree.ToolTipController = toolTipController;
    tlTree.BeforeExpand += tlTree_BeforeExpand;
    tlTree.FocusedNodeChanged += tlTree_FocusedNodeChanged;
    tlTree.SelectionChanged += tlTree_SelectionChanged;
    tlTree.CustomDrawNodeCell += tlTree_CustomDrawNodeCell;
    tlTree.MouseClick += tlTree_MouseClick;
    tlTree.MouseDoubleClick += tlTree_MouseDoubleClick;
    // 
    // tlTreeName
    // 
    tlTreeName.Caption = "treeListColumn1";
    tlTreeName.FieldName = "Name";
    tlTreeName.MinWidth = 49;
    tlTreeName.Name = "tlTreeName";
    tlTreeName.Visible = true;
    tlTreeName.VisibleIndex = 0;
    // 
    // DBExplorerTreeControl
    // 
    AutoScaleDimensions = new SizeF(8F, 16F);
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(tlTree);
    Controls.Add(paFind);
    Controls.Add(barDockControlLeft);
    Controls.Add(barDockControlRight);
    Controls.Add(barDockControlBottom);
    Controls.Add(barDockControlTop);
    Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
    Margin = new Padding(4);
    Name = "DBExplorerTreeControl";
    Size = new Size(252, 377);
    ((ISupportInitialize)paFind).EndInit();
    paFind.ResumeLayout(false);
    ((ISupportInitialize)edFind.Properties).EndInit();
    ((ISupportInitialize)imageCollection).EndInit();
    ((ISupportInitialize)pmDBExplorer).EndInit();
    ((ISupportInitialize)barManager).EndInit();
    ((ISupportInitialize)tlTree).EndInit();
    ResumeLayout(false);
  }

  #endregion

  #region FindNodeOperation

  /// <summary>
  /// Tree iterator operation that looks for the node whose Tag is a given item, comparing by
  /// reference.
  /// </summary>
  private class FindNodeOperation : TreeListOperation
  {
    private TreeListNode m_FoundNode;
    private readonly IItem m_Item;

    internal FindNodeOperation(IItem item)
    {
      if (item == null)
        throw new ArgumentNullException("item");
      m_Item = item;
    }

    public override void Execute(TreeListNode node)
    {
      if (node.Tag == m_Item)
        m_FoundNode = node;
    }

    public override bool CanContinueIteration(TreeListNode node)
    {
      // Stops the walk as soon as a node has been found, so the first match in iteration order is
      // returned.
      return GetFoundNode() == null;
    }

    internal TreeListNode GetFoundNode()
    {
      return m_FoundNode;
    }
  }

  #endregion
}
