/*
 * Mirrors a tree of INodeBase objects into a DevExpress TreeList and adds a text search over node
 * captions, with previous/next navigation, a match counter and yellow highlighting of the matched
 * text. ICommandSink calls build, update and remove tree rows; each row keeps its model object in
 * Tag, and rows are found again by reference through NodeFinder. Focus changes, selection changes,
 * expansion of disabled Account nodes and popup-menu clicks are passed to delegates that callers
 * register through the Add/Remove methods. The unboundLoad counter mutes the focus and selection
 * notifications while the code changes the tree itself. Mutating calls set needRepair, and
 * EndCommand uses it once to rebuild the search results, so callers are expected to wrap changes
 * in BeginCommand/EndCommand.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal sealed partial class SearchableTreeForm : PlaceholderPanel, ICommandSink
{
    /// <summary>
    /// Called with the tag of a newly focused row, and for a disabled Account before it expands.
    /// </summary>
    private NodeHandler connectionSelectedHandler;

    /// <summary>
    /// Called with the MenuNode behind a clicked popup item, and also with GetContext() results on
    /// expansion and double-click.
    /// </summary>
    private KgHandler commandSelectedHandler;

    /// <summary>
    /// Receives the tags of all selected rows as an array.
    /// </summary>
    private SelectionChangedHandler databaseSelectedHandler;

    /// <summary>
    /// Matching rows in depth-first tree order; globalPredicateCurrentResultIndex points into this
    /// list.
    /// </summary>
    private readonly List<TreeListNode> globalPredicateResultList;

    private int globalPredicateCurrentResultIndex;

    /// <summary>
    /// Nesting counter; while it is non-zero, FocusedNodeChanged and TreeListSelectionChanged
    /// return without notifying anyone.
    /// </summary>
    private int unboundLoad;

    /// <summary>
    /// Set by RemoveSchemaLink; TreeListDoubleClick passes this node's context on.
    /// </summary>
    private INodeBase currentHightlightNodeFromPredicate;

    /// <summary>
    /// Maps an image object from a model node to its index in imageCollection1, so each distinct
    /// image is added only once.
    /// </summary>
    private readonly Hashtable repositoryIconToImageCollectionIndexMapping;

    /// <summary>
    /// Maps each popup BarItem to its MenuNode so that the click handler can find the command.
    /// </summary>
    private readonly Hashtable repositoryBarItemMapping;

    private bool needRepair;

    private static SearchableTreeForm actInstance;

    /// <summary>
    /// Holds the most recently constructed instance.
    /// </summary>
    public SearchableTreeForm()
    {
        actInstance = this;
        InitializeComponent();
        repositoryBarItemMapping = new Hashtable();
        repositoryIconToImageCollectionIndexMapping = new Hashtable();
        globalPredicateResultList = new List<TreeListNode>();
        // Runs after the result list exists because it reads its count; with empty text the
        // counter is hidden and all three buttons are disabled.
        PostGlobalPredicateGUIUpdate();
    }

    /// <summary>
    /// Opens a batch: the tree defers its rebuild and notifications are muted. needRepair starts
    /// false, so EndCommand only refreshes search state if something in the batch changed the tree.
    /// </summary>
    void ICommandSink.BeginCommand()
    {
        unboundLoad++;
        treeListConnection.BeginUnboundLoad();
        needRepair = false;
    }

    /// <summary>
    /// Closes the batch from BeginCommand. When the tree changed, cached result rows may be stale,
    /// so the list is rebuilt and listeners get one selection notice instead of one per change.
    /// </summary>
    void ICommandSink.EndCommand()
    {
        treeListConnection.EndUnboundLoad();
        unboundLoad--;
        if (needRepair)
        {
            RepairGlobalPredicateCurrentResultIndex();
            TreeListSelectionChanged();
        }
        PostGlobalPredicateGUIUpdate();
    }

    void ICommandSink.ClearSchema()
    {
        treeListConnection.ClearNodes();
        needRepair = true;
    }

    /// <summary>
    /// The new row goes under the row tagged with node.GetPrevious(), or at the root when that is
    /// null, and is placed after prevNode among its siblings.
    /// </summary>
    void ICommandSink.SwapNodes(INodeBase node, INodeBase prevNode)
    {
        unboundLoad++;
        try
        {
            var parentNode = node.GetPrevious() != null ? FindNodeByTag(node.GetPrevious()) : null;
            LoadConnectionTagToTreeListNode(parentNode, node, prevNode, false);
            needRepair = true;
        }
        finally
        {
            unboundLoad--;
        }
    }

    void ICommandSink.RemoveSchemaNode(INodeBase node)
    {
        unboundLoad++;
        try
        {
            var nodeFromTreeList = FindNodeByTag(node);
            treeListConnection.DeleteNode(nodeFromTreeList);
            needRepair = true;
        }
        finally
        {
            unboundLoad--;
        }
    }

    /// <summary>
    /// Refreshes the caption and image, then expands the row only when the model node is selected
    /// and the row has children.
    /// </summary>
    void ICommandSink.UpdateSchemaNode(INodeBase node)
    {
        unboundLoad++;
        treeListConnection.BeginUpdate();
        try
        {
            var nodeFromTreeList = FindNodeByTag(node);
            PopulateTreeListNodeValueFromTag(nodeFromTreeList, node);
            nodeFromTreeList.Expanded = node.IsSelected() && nodeFromTreeList.Nodes.Count != 0;
        }
        finally
        {
            unboundLoad--;
            treeListConnection.EndUpdate();
        }
        needRepair = true;
    }

    /// <summary>
    /// Rebuilds the row's children from node.GetChildren() in their given order; ignoreOrder=true
    /// appends each child without a sibling search.
    /// </summary>
    void ICommandSink.AddSchemaRef(INodeBase node)
    {
        treeListConnection.BeginUnboundLoad();
        try
        {
            var nodeFromTreeList = FindNodeByTag(node);
            nodeFromTreeList.Nodes.Clear();
            foreach (var item in node.GetChildren())
            {
                LoadConnectionTagToTreeListNode(nodeFromTreeList, item, null, true);
            }
        }
        finally
        {
            treeListConnection.EndUnboundLoad();
        }
        needRepair = true;
    }

    void ICommandSink.RemoveSchemaRef(INodeBase node)
    {
        FindNodeByTag(node).Expanded = true;
    }

    void ICommandSink.ConnectionCollapsed(INodeBase node)
    {
        FindNodeByTag(node).Expanded = false;
    }

    /// <summary>
    /// A null node clears the highlighted node and leaves focus unchanged.
    /// </summary>
    void ICommandSink.RemoveSchemaLink(INodeBase node)
    {
        currentHightlightNodeFromPredicate = node;

        if (node != null)
        {
            var nodeFromTreeList = FindNodeByTag(node);
            treeListConnection.SetFocusedNode(nodeFromTreeList);
        }
    }

    public void ClearConnectionSelection()
    {
        treeListConnection.Selection.Clear();
    }

    /// <summary>
    /// Removes every bar item created by an earlier call from the bar manager and the mapping, one
    /// entry at a time. It then builds the popup menu from commandItemCol; a null collection leaves
    /// it empty.
    /// </summary>
    public void AddIndexDef(ItemList commandItemCol)
    {
        while (repositoryBarItemMapping.Count != 0)
        {
            var item = repositoryBarItemMapping.GetEnumerator();
            item.MoveNext();

            var itemFromBarManager = (BarItem)item.Key;
            barManager1.Items.Remove(itemFromBarManager);
            repositoryBarItemMapping.Remove(itemFromBarManager);
        }

        if (commandItemCol != null)
        {
            PopulateBarItemLinkCollection(popupMenu1.ItemLinks, commandItemCol);
        }
    }

    /// <summary>
    /// Focuses and selects the search box when there is no text, no result, or the last result is
    /// current (for example index 2 of 3 results); otherwise moves to the next result.
    /// </summary>
    public void ActivateSearch()
    {
        if (GetPredicateRawText() == string.Empty || globalPredicateResultList.Count == 0
            || globalPredicateResultList.Count - 1 == globalPredicateCurrentResultIndex)
        {
            textBoxGlobalPredicate.Focus();
            textBoxGlobalPredicate.SelectAll();
        }
        else
        {
            GotoNextGlobalPredicateResult();
        }
    }

    /// <summary>
    /// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
    /// delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddColumnDef(NodeHandler value)
    {
        connectionSelectedHandler = (NodeHandler)Delegate.Combine(connectionSelectedHandler, value);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveColumnDef(NodeHandler value)
    {
        connectionSelectedHandler = (NodeHandler)Delegate.Remove(connectionSelectedHandler, value);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddTableDef(KgHandler value)
    {
        commandSelectedHandler = (KgHandler)Delegate.Combine(commandSelectedHandler, value);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveTableDef(KgHandler value)
    {
        commandSelectedHandler = (KgHandler)Delegate.Remove(commandSelectedHandler, value);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSelectionHandler(SelectionChangedHandler value)
    {
        databaseSelectedHandler = (SelectionChangedHandler)Delegate.Combine(databaseSelectedHandler, value);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSelectionHandler(SelectionChangedHandler value)
    {
        databaseSelectedHandler = (SelectionChangedHandler)Delegate.Remove(databaseSelectedHandler, value);
    }

    /// <summary>
    /// Appends a row, places it when ignoreOrder is false, fills it, then loads the whole subtree
    /// recursively. Index 0 puts the row first when prevNode is null; otherwise it goes right after
    /// prevNode. Example: siblings [A, B, new] with prevNode A give index 1, which yields [A, new,
    /// B]. Expansion is set last, once the children exist.
    /// </summary>
    private void LoadConnectionTagToTreeListNode(TreeListNode parentNode, INodeBase node, INodeBase prevNode, bool ignoreOrder)
    {
        var newNode = treeListConnection.AppendNode(null, parentNode);

        if (!ignoreOrder)
        {
            var index = -1;
            if (prevNode == null)
            {
                index = 0;
            }
            else
            {
                var siblingCol = newNode.ParentNode == null ? treeListConnection.Nodes : newNode.ParentNode.Nodes;
                for (var i = 0; i < siblingCol.Count; i++)
                {
                    if (siblingCol[i].Tag == prevNode)
                    {
                        index = i + 1;
                        break;
                    }
                }
            }
            treeListConnection.SetNodeIndex(newNode, index);
        }

        PopulateTreeListNodeValueFromTag(newNode, node);

        foreach (var item in node.GetChildren())
        {
            LoadConnectionTagToTreeListNode(newNode, item, null, true);
        }

        newNode.Expanded = node.IsSelected();
    }

    /// <summary>
    /// Builds one menu level. Nodes with children become submenus built recursively, and leaves
    /// become buttons that look up their MenuNode by bar item when clicked.
    /// </summary>
    private void PopulateBarItemLinkCollection(BarItemLinkCollection barItemLinkCol, IEnumerable<MenuNode> commandItemCol)
    {
        // Local to each level, so the same shortcut is refused only among siblings; the first
        // sibling with a given key keeps it.
        var hotKeySet = new List<KeyCommand>();

        foreach (var item in commandItemCol)
        {
            BarItem barItem;

            if (item.HasChildren())
            {
                var barSubItem = new BarSubItem(barManager1, item.Title());
                PopulateBarItemLinkCollection(barSubItem.ItemLinks, item.GetChildren());
                barItem = barSubItem;
            }
            else
            {
                barItem = new BarButtonItem(barManager1, item.Title());
                barItem.ItemClick += delegate (object sender, ItemClickEventArgs e)
                {
                    var relatedCommandItem = (MenuNode)repositoryBarItemMapping[e.Item];
                    commandSelectedHandler(relatedCommandItem);
                };
            }

            if (item.Shortcut() != KeyCommand.None && !hotKeySet.Contains(item.Shortcut()))
            {
                barItem.ItemShortcut = ConvertHotKeySequenceToBarItemShortcut(item.Shortcut());
                hotKeySet.Add(item.Shortcut());
            }

            barItem.Glyph = item.GetImage();

            barManager1.Items.Add(barItem);
            // GetSelected() on a MenuNode draws a group separator before that entry.
            barItemLinkCol.Add(barItem).BeginGroup = item.GetSelected();
            repositoryBarItemMapping.Add(barItem, item);
        }
    }

    /// <summary>
    /// Sets caption, image and Tag inside BeginUpdate/EndUpdate so the row repaints once.
    /// </summary>
    private void PopulateTreeListNodeValueFromTag(TreeListNode nodeFromTreeList, INodeBase node)
    {
        treeListConnection.BeginUpdate();
        try
        {
            nodeFromTreeList.SetValue(treeListColumnText, node.GetText());

            var imageKey = node.GetImage();

            // A null image uses index 0; an image not yet in the map makes the indexer return
            // null, and it is then added. For example, a new image added to a collection of 2 gets
            // index 2.
            var itemIndex = imageKey == null ? 0 : repositoryIconToImageCollectionIndexMapping[imageKey];
            if (itemIndex == null)
            {
                itemIndex = imageCollection1.Images.Add(imageKey);
                repositoryIconToImageCollectionIndexMapping.Add(imageKey, itemIndex);
            }

            nodeFromTreeList.ImageIndex = (int)itemIndex;
            nodeFromTreeList.SelectImageIndex = nodeFromTreeList.ImageIndex;

            nodeFromTreeList.Tag = node;

            // A disabled Account always shows an expand button, so that expanding it can run the
            // handlers in BeforeExpand.
            if (node is Account itemAsFixedNode && !itemAsFixedNode.IsEnabled())
            {
                nodeFromTreeList.HasChildren = true;
            }
        }
        finally
        {
            treeListConnection.EndUpdate();
        }
    }

    /// <summary>
    /// Returns null for None and throws for any KeyCommand without a mapping here.
    /// </summary>
    private static BarShortcut ConvertHotKeySequenceToBarItemShortcut(KeyCommand hotKeySeq)
    {
        switch (hotKeySeq)
        {
            case KeyCommand.None:
                return null;
            case KeyCommand.Del:
                return new BarShortcut(Keys.Delete);
            case KeyCommand.Enter:
                return new BarShortcut(Keys.Enter);
            case KeyCommand.CtrlN:
                return new BarShortcut(Shortcut.CtrlN);
            case KeyCommand.CtrlS:
                return new BarShortcut(Shortcut.CtrlS);
            default:
                throw new ArgumentOutOfRangeException(nameof(hotKeySeq), hotKeySeq, null);
        }
    }

    private void FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
        if (unboundLoad != 0 || connectionSelectedHandler == null)
        {
            return;
        }

        var nodeTag = GetTagFromTreeListNode(e.Node);
        connectionSelectedHandler(nodeTag);
    }

    private void TreeListSelectionChanged()
    {
        if (unboundLoad != 0 || databaseSelectedHandler == null)
        {
            return;
        }

        var list = new List<INodeBase>();
        var col = treeListConnection.Selection;
        foreach (TreeListNode item in col)
        {
            var nodeTag = GetTagFromTreeListNode(item);
            list.Add(nodeTag);
        }

        databaseSelectedHandler(list.ToArray());
    }

    /// <summary>
    /// For a disabled Account, both handlers run first, and IsEnabled is checked again afterwards;
    /// expansion goes ahead only if they enabled the node.
    /// </summary>
    private void BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
        var node = e.Node.Tag as INodeBase;
        if (node is Account nodeAsFixedNode && !nodeAsFixedNode.IsEnabled())
        {
            connectionSelectedHandler(node);
            commandSelectedHandler(node.GetContext());
            e.CanExpand = nodeAsFixedNode.IsEnabled();
        }
    }

    private void TreeListDoubleClick(object sender, MouseEventArgs e)
    {
        if (currentHightlightNodeFromPredicate != null && currentHightlightNodeFromPredicate.GetContext() != null)
        {
            commandSelectedHandler(currentHightlightNodeFromPredicate.GetContext());
        }
    }

    /// <summary>
    /// Walks the whole tree and returns the first row whose Tag is this exact object, or null when
    /// none matches.
    /// </summary>
    private TreeListNode FindNodeByTag(INodeBase tag)
    {
        var finder = new NodeFinder(tag);
        treeListConnection.NodesIterator.DoOperation(finder);
        return finder.GetFoundNode();
    }

    private static INodeBase GetTagFromTreeListNode(TreeListNode node) => (INodeBase)node.Tag;

    /// <summary>
    /// Draws the cell fully by hand: background, highlight, text, then an optional child count.
    /// Setting Handled stops the default drawing.
    /// </summary>
    private void TreeListCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
        var @default = e.Appearance.GetStringFormat();
        var font = e.Appearance.Font;

        e.Cache.FillRectangle(e.Cache.GetSolidBrush(e.Appearance.BackColor), e.Bounds);

        var cellText = e.CellText;
        if (GetPredicateRawText() != string.Empty)
        {
            // Only the first case-insensitive match is highlighted. Example: "Customers" with
            // predicate "tom" gives index 2; the width of "Cu" offsets the yellow box and the
            // width of "tom" sets its size.
            var index = cellText.IndexOf(GetPredicateRawText(), StringComparison.InvariantCultureIgnoreCase);
            if (index != -1)
            {
                var s1 = cellText.Substring(0, index);
                var stringSize = e.Cache.CalcTextSize(s1, font, @default, e.Bounds.Width);
                var s2 = cellText.Substring(index, GetPredicateRawText().Length);
                var stringSizeForKeyword = e.Cache.CalcTextSize(s2, font, @default, e.Bounds.Width);
                e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.Yellow), new RectangleF(e.Bounds.Left + stringSize.Width, e.Bounds.Top, stringSizeForKeyword.Width, e.Bounds.Height));
            }
        }

        var item = e.Node.Tag as INodeBase;

        Color textColor;
        // IsVisible() true draws gray; otherwise the node's own color is used, except on the
        // focused row, which keeps the theme color.
        if (item != null && item.IsVisible())
        {
            textColor = Color.Gray;
        }
        else if (!e.Node.Focused && item != null && item.GetColor().HasValue)
        {
            textColor = item.GetColor().Value;
        }
        else
        {
            textColor = e.Appearance.ForeColor;
        }

        e.Cache.DrawString(cellText, font, e.Cache.GetSolidBrush(textColor), e.Bounds, @default);

        // Below level 1, a row with children whose node reports IsExpanded gets a suffix such as "
        // (5)" drawn right after the measured caption.
        if (e.Node.Level > 1 && e.Node.Nodes.Count != 0 && item != null && item.IsExpanded())
        {
            var mainContentSize = e.Cache.CalcTextSize(cellText, font, @default, e.Bounds.Width);
            var rect = new Rectangle(e.Bounds.Left + (int)mainContentSize.Width, e.Bounds.Top, e.Bounds.Width - (int)mainContentSize.Width, e.Bounds.Height);
            e.Cache.DrawString(" (" + e.Node.Nodes.Count + ")", font, e.Cache.GetSolidBrush(ThemedForm.GetImplicitCommandColor()), rect, @default);
        }

        e.Handled = true;
    }

    /// <summary>
    /// Shows tooltips only for cells; an exception from GetName becomes the tooltip text instead of
    /// escaping the event.
    /// </summary>
    private void ToolTipControllerGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        if (e.SelectedControl != treeListConnection)
        {
            return;
        }

        var hitInfo = treeListConnection.CalcHitInfo(e.ControlMousePosition);

        if (hitInfo.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell)
        {
            return;
        }

        var toolTipInfo = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);

        var nodeTag = (INodeBase)hitInfo.Node.Tag;

        string text;

        try
        {
            text = nodeTag.GetName();
        }
        catch (Exception ex)
        {
            text = ex.Message;
        }

        e.Info = new ToolTipControlInfo(toolTipInfo, text);
    }

    /// <summary>
    /// A right-click first focuses the cell under the cursor, which raises FocusedNodeChanged, and
    /// then opens the menu at the matching screen point.
    /// </summary>
    private void TreeListClick(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Right)
        {
            return;
        }

        var hitTest = treeListConnection.CalcHitInfo(e.Location);

        if (hitTest.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && hitTest.Node != null)
        {
            treeListConnection.FocusedNode = hitTest.Node;
        }

        popupMenu1.ShowPopup(treeListConnection.PointToScreen(e.Location));
    }

    /// <summary>
    /// Chooses the expand/collapse glyph by expanded state and by whether the tree style is dark.
    /// </summary>
    private void treeListConnection_CustomDrawNodeButton(object sender, CustomDrawNodeButtonEventArgs e)
    {
        Bitmap img;
        if (e.Expanded)
        {
            img = ThemedForm.GetTreeListStyle() == PlatformKind.Dark ? ImageResources5.GetImage10() : ImageResources5.GetImage09();
        }
        else
        {
            img = ThemedForm.GetTreeListStyle() == PlatformKind.Dark ? ImageResources5.GetImage02() : ImageResources5.GetImage01();
        }
        e.Graphics.DrawImage(img, e.Bounds);
        e.Handled = true;
    }

    /// <summary>
    /// Menu shortcuts are cancelled unless the tree has focus, so typing Delete or Enter in the
    /// search box does not trigger commands.
    /// </summary>
    private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
    {
        e.Cancel = !treeListConnection.Focused;
    }

    #region AutoComplete

    /// <summary>
    /// Trimmed search text; empty when the value is null or not a string.
    /// </summary>
    private string GetPredicateRawText()
    {
        return (textBoxGlobalPredicate.EditValue as string)?.Trim() ?? string.Empty;
    }

    /// <summary>
    /// Rebuilds the result list from scratch by walking every root row, then resets the index to 0
    /// when it no longer fits. Example: index 4 with 3 new results becomes 0.
    /// </summary>
    private void RepairGlobalPredicateCurrentResultIndex()
    {
        globalPredicateResultList.Clear();

        if (GetPredicateRawText() != string.Empty)
        {
            foreach (TreeListNode node in treeListConnection.Nodes)
            {
                if (node != null)
                {
                    HighlightNode(node, GetPredicateRawText());
                }
            }
        }

        if (globalPredicateCurrentResultIndex >= globalPredicateResultList.Count)
        {
            globalPredicateCurrentResultIndex = 0;
        }
    }

    /// <summary>
    /// Expects a valid current index. FindNodeByID skips rows that are no longer in the tree;
    /// clearing the selection leaves only the focused match marked.
    /// </summary>
    private void RaiseHightlightNodes()
    {
        var treeListNode = globalPredicateResultList[globalPredicateCurrentResultIndex];

        if (treeListConnection.FindNodeByID(treeListNode.Id) != null)
        {
            treeListConnection.Selection.Clear();
            treeListConnection.FocusedNode = treeListNode;
        }
    }

    /// <summary>
    /// Example: 5 results at index 1 show "2 of 5" with both arrows enabled; a single result at
    /// index 0 disables both arrows.
    /// </summary>
    private void PostGlobalPredicateGUIUpdate()
    {
        var allowNavigation = GetPredicateRawText() != string.Empty;
        labelControlDecimal.Visible = allowNavigation;
        labelControlDecimal.Text = globalPredicateResultList.Count != 0
            ? globalPredicateCurrentResultIndex + 1 + " of " + globalPredicateResultList.Count
            : "0 of 0";

        simpleButtonArrowDown.Enabled = allowNavigation && globalPredicateCurrentResultIndex + 1 < globalPredicateResultList.Count;
        simpleButtonArrowUp.Enabled = allowNavigation && globalPredicateCurrentResultIndex > 0;
        simpleButtonClear.Enabled = allowNavigation;
    }

    /// <summary>
    /// Root rows test themselves, and children are tested in the loop. Recursive calls get rows
    /// that have a parent, so no row is added twice; the list ends up in depth-first pre-order.
    /// </summary>
    private void HighlightNode(TreeListNode node, string predicate)
    {
        if (node.ParentNode == null)
        {
            if (TestIfMatchGlobalPredicate(node, predicate))
            {
                globalPredicateResultList.Add(node);
            }
        }

        for (var cursor = node.FirstNode; cursor != null; cursor = cursor.NextNode)
        {
            if (TestIfMatchGlobalPredicate(cursor, predicate))
            {
                globalPredicateResultList.Add(cursor);
            }

            if (cursor.HasChildren)
            {
                HighlightNode(cursor, predicate);
            }
        }
    }

    /// <summary>
    /// Case-insensitive substring test on the text column; rows whose value is not a string never
    /// match.
    /// </summary>
    private bool TestIfMatchGlobalPredicate(TreeListNode node, string predicate)
    {
        var text = node.GetValue(treeListColumnText) as string;

        return text != null && text.ToLowerInvariant().Contains(predicate.ToLowerInvariant());
    }

    #endregion AutoComplete

    private void SimpleButtonArrowDown_Click(object sender, EventArgs e)
    {
        GotoNextGlobalPredicateResult();
    }

    /// <summary>
    /// Does nothing on the last result, so the index never passes the end of the list.
    /// </summary>
    private void GotoNextGlobalPredicateResult()
    {
        if (globalPredicateCurrentResultIndex + 1 < globalPredicateResultList.Count)
        {
            globalPredicateCurrentResultIndex++;
            RaiseHightlightNodes();
            PostGlobalPredicateGUIUpdate();
        }
    }

    /// <summary>
    /// Relies on the up button being enabled only while the index is above 0.
    /// </summary>
    private void SimpleButtonArrowUp_Click(object sender, EventArgs e)
    {
        globalPredicateCurrentResultIndex--;
        RaiseHightlightNodes();
        PostGlobalPredicateGUIUpdate();
    }

    /// <summary>
    /// Tree iterator operation that records the first row whose Tag is the same reference as the
    /// given tag, then stops the walk.
    /// </summary>
    private sealed class NodeFinder : TreeListOperation
    {
        private TreeListNode foundNode;

        private readonly INodeBase tag;

        internal NodeFinder(INodeBase tag)
        {
            if (tag == null)
            {
                throw new ArgumentNullException(StringLookup.GetString(-1399659660));
            }
            this.tag = tag;
        }

        public override void Execute(TreeListNode node)
        {
            if (node.Tag == tag)
            {
                SetFoundNode(node);
            }
        }

        /// <summary>
        /// Returning false after the first match ends the iteration early.
        /// </summary>
        public override bool CanContinueIteration(TreeListNode node)
        {
            return GetFoundNode() == null;
        }

        internal TreeListNode GetFoundNode()
        {
            return foundNode;
        }

        private void SetFoundNode(TreeListNode node)
        {
            foundNode = node;
        }
    }
}
