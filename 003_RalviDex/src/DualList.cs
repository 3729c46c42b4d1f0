/*
 * A WinForms user control that shows two flat tree lists side by side with four move buttons
 * between them, and moves items from one list to the other. Items enter through AddLeftNode and
 * AddRightNode. They move through the buttons, a double-click on a cell, or SelectLeftItem and
 * SelectRightItem. Each move copies name, tag and image indexes into a new node in the other tree
 * and deletes the source node, then calls the matching moved callback with the item's name. Moves
 * to the right append at the end. Moves to the left insert by integer tag, so a left list that is
 * sorted by tag stays sorted. The locked flag blocks every move path.
 */
#region USING

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

// ReSharper disable PossibleMultipleEnumeration
// ReSharper disable PossibleNullReferenceException
#endregion

[ToolboxItem(true)]
partial class DualList : BaseUserControl
{
  #region Private memebers

  #region Fields

  /// <summary>
  /// Multicast callbacks called once per moved item with its name. They are managed by
  /// AddRightMovedHandler/AddLeftMovedHandler and the Remove methods, and are null when nothing is
  /// attached.
  /// </summary>
  private ItemMovedRightHandler itemMovedRight;
  private ItemMovedLeftHandler itemMovedLeft;
  /// <summary>
  /// Kept in top-to-bottom layout order, matching MoveDirection values. LayoutMoveButtons iterates
  /// it, so it is null until the constructor fills it.
  /// </summary>
  private readonly DevExpress.XtraEditors.SimpleButton[] moveButtons;
  protected static Size buttonSize = new Size(26, 26);
  protected static int buttonSpacing = 4;
  private ImageList selectImages;
  private bool locked;
  private bool customDrawEnabled;

  #endregion Fields

  #endregion

  #region Enum

  /// <summary>
  /// Values equal the integer Tag strings the designer gives each button ("0" to "3"), which the
  /// shared click handler converts and switches on.
  /// </summary>
  private enum MoveDirection
  {
    RightAll = 0,
    Right = 1,
    Left = 2,
    LeftAll = 3,
  }

  #endregion Enum

  #region Public properties

  #region Override

  /// <summary>
  /// Setting the font also pushes it into both trees' control, header and row appearances, so the
  /// lists follow the control's font.
  /// </summary>
  public override Font Font
  {
    get
    {
      return base.Font;
    }
    set
    {
      base.Font = value;
      ApplyFont(value);
    }
  }

  #endregion Override

  #endregion Public properties

  #region Public members

  #region Methods

  /// <summary>
  /// Ctor
  /// </summary>
  public DualList()
  {
    // Designer setup must run first: it creates the buttons stored in the array below, and
    // designer-triggered resizes reach LayoutMoveButtons while moveButtons is still null.
    InitializeComponent();
    customDrawEnabled = true;
    moveButtons = new DevExpress.XtraEditors.SimpleButton[4];
    moveButtons[0] = bnMoveRightAll;
    moveButtons[1] = bnMoveRight;
    moveButtons[2] = bnMoveLeft;
    moveButtons[3] = bnMoveLeftAll;
    LayoutMoveButtons();
    ApplyFont(base.Font);
  }

  #region Shared

  /// <summary>
  /// Begin update of both lists
  /// </summary>
  public void BeginUpdateBoth()
  {
    GetLeftTree().BeginUpdate();
    GetRightTree().BeginUpdate();
  }

  /// <summary>
  /// End update of both lists
  /// </summary>
  public void EndUpdateBoth()
  {
    GetLeftTree().EndUpdate();
    GetRightTree().EndUpdate();
  }

  /// <summary>
  /// Insert 'Left' node
  /// </summary>
  /// <param name="text"></param>
  /// <param name="imageIndex"></param>
  /// <param name="tag"></param>
  /// <returns></returns>
  public TreeListNode AddLeftNode(string text, int imageIndex, int tag)
  {
    // Wrapping one append in Begin/EndUpdate keeps each add to a single repaint. Inside
    // BeginUpdateBoth the calls nest.
    GetLeftTree().BeginUpdate();
    try
    {
      // A null parent adds a root-level node at the end of the list. Both lists stay flat, with
      // ShowRoot off in the designer.
      TreeListNode treeListNode = GetLeftTree().AppendNode(null, -1);
      treeListNode.Tag = tag;
      treeListNode.SetValue(tlcNameLeft, text);
      treeListNode.ImageIndex = imageIndex;
      treeListNode.SelectImageIndex = imageIndex;

      return treeListNode;
    }
    finally
    {
      GetLeftTree().EndUpdate();
    }
  }

  /// <summary>
  /// Insert 'Right' node
  /// </summary>
  /// <param name="text"></param>
  /// <param name="imageIndex"></param>
  /// <param name="tag"></param>
  /// <returns></returns>
  public TreeListNode AddRightNode(string text, int imageIndex, int tag)
  {
    GetRightTree().BeginUpdate();
    try
    {
      TreeListNode treeListNode = GetRightTree().AppendNode(null, -1);
      treeListNode.Tag = tag;
      // The value is set through the right column object; the copy and read paths use column
      // index 0 instead.
      treeListNode.SetValue(tlcNameRight, text);
      treeListNode.ImageIndex = imageIndex;
      treeListNode.SelectImageIndex = imageIndex;

      return treeListNode;
    }
    finally
    {
      GetRightTree().EndUpdate();
    }
  }

  /// <summary>
  /// Clear all items
  /// </summary>
  public void ClearAllNodes()
  {
    GetLeftTree().ClearNodes();
    GetRightTree().ClearNodes();
  }

  /// <summary>
  /// Select node in the right tree list on key
  /// </summary>
  public void SelectRightItem(string text)
  {
    // Despite the summary, this does not only select: it moves the matching right item to the left
    // list. An unmatched or locked call does nothing.
    if (IsLocked())
      return;

    // Matches by exact ordinal text, so "abc" does not match "ABC". With duplicate names, only the
    // first match moves.
    int num = FindNodeIndex(GetRightTree(), text);

    if (num != -1)
    {
      GetRightTree().Selection.Clear();
      GetRightTree().Nodes[num].Selected = true;

      MoveRightToLeft(false);
    }
  }

  /// <summary>
  /// Select node in the left tree list on key
  /// </summary>
  public void SelectLeftItem(string text)
  {
    if (IsLocked())
      return;

    // Mirror of SelectRightItem: the first left item whose text matches exactly becomes the only
    // selection and is moved right.
    int num = FindNodeIndex(GetLeftTree(), text);

    if (num != -1)
    {
      GetLeftTree().Selection.Clear();
      GetLeftTree().Nodes[num].Selected = true;

      MoveLeftToRight(false);
    }
  }

  protected void LayoutMoveButtons()
  {
    // Null only during InitializeComponent, when resize events fire before the constructor has
    // built the array.
    if (moveButtons == null)
    {
      return;
    }

    int controlWidth = Width;
    int controlHeight = Height;
    // Buttons are stacked vertically around the control's centre. Example at the designer size
    // 435x244: the centre is (217,122), and with four buttons num2 is 2, so x = 217-13 = 204 and
    // the first top is 122-52-4-2 = 64.
    Point point = new Point(controlWidth / 2, controlHeight / 2);

    int num = moveButtons.Length;
    Point point2;

    if (num % 2 == 0)
    {
      int num2 = num / 2;
      int x = point.X - buttonSize.Width / 2;
      // For an even count, half the buttons and half the gaps lie above the centre line, plus half
      // of the middle gap.
      int y = point.Y - buttonSize.Height * num2 - buttonSpacing * (num2 - 1) - buttonSpacing / 2;
      point2 = new Point(x, y);
    }
    else
    {
      int num2 = num / 2;
      int x = point.X - buttonSize.Width / 2;
      // For an odd count, the middle button is centred on the line, with num2 buttons and num2
      // gaps above it.
      int y = point.Y - buttonSize.Height / 2 - buttonSize.Height * num2 - buttonSpacing * num2;
      point2 = new Point(x, y);
    }

    for (int i = 0; i < num; i++)
    {
      DevExpress.XtraEditors.SimpleButton simpleButton = moveButtons[i];
      simpleButton.Left = point2.X;
      // Each button is one height plus one spacing below the previous one. In the example the tops
      // are 64, 94, 124 and 154.
      simpleButton.Top = point2.Y + i * buttonSize.Height + i * buttonSpacing;
      simpleButton.Width = buttonSize.Width;
      simpleButton.Height = buttonSize.Height;
    }

    // Both panels get the same width, leaving the button column plus a 4-pixel margin on each
    // side. With width 435 each panel is 217-13-4 = 200.
    pnLeft.Width = pnRight.Width = controlWidth / 2 - buttonSize.Width / 2 - 4;
  }

  #endregion Methods

  #endregion

  #region Fun split

  protected override void OnResize(EventArgs e)
  {
    LayoutMoveButtons();
    base.OnResize(e);
  }

  #region Grid

  /// <summary>
  /// Linear scan over root nodes comparing column 0 text ordinally. It returns the first matching
  /// index, or -1 when nothing matches or the list is empty.
  /// </summary>
  private static int FindNodeIndex(TreeList treeList, string text)
  {
    int num = 0;

    while (num < treeList.Nodes.Count)
    {
      if (string.Compare(treeList.Nodes[num].GetValue(0).ToString(), text, StringComparison.Ordinal) == 0)
        break;
      num++;
    }

    if (num >= treeList.Nodes.Count)
    {
      return -1;
    }

    return num;
  }
  #endregion Grid

  #region Copy Nodes

  /// <summary>
  /// Appends at the end of the right list with no ordering by tag, unlike moves to the left, which
  /// insert by tag.
  /// </summary>
  private TreeListNode CopyNodeToRight(TreeListNode source)
  {
    TreeListNode node = GetRightTree().AppendNode(null, -1);
    node.SetValue(0, source.GetValue(0));
    node.Tag = source.Tag;
    node.ImageIndex = source.ImageIndex;
    node.SelectImageIndex = source.SelectImageIndex;

    return node;
  }

  #endregion Copy Nodes

  #region Copy left to right

  /// <summary>
  /// all=true moves every left node, and all=false moves only the selection. Both trees are in
  /// update mode throughout, so the screen refreshes once at the end.
  /// </summary>
  private void MoveLeftToRight(bool all)
  {
    if (IsLocked())
      return;

    if (GetLeftTree().Nodes.Count <= 0)
      return;

    GetLeftTree().BeginUpdate();
    try
    {
      GetRightTree().BeginUpdate();
      try
      {
        if (all)
        {
          // Walks siblings via NextNode while copying, and clears the left tree only afterwards,
          // so the walk never runs over nodes being removed. The early return still runs both
          // finally blocks.
          TreeListNode node = GetLeftTree().Nodes[0];

          while (node != null)
          {
            TreeListNode destNode = CopyNodeToRight(node);

            if (itemMovedRight != null)
            {
              itemMovedRight((string)destNode.GetValue(tlcNameRight));
            }

            node = node.NextNode;
          }

          GetLeftTree().ClearNodes();

          return;
        }
        
        for (int i = 0; i < GetLeftTree().Selection.Count; i++)
        {
          TreeListNode destNode = CopyNodeToRight(GetLeftTree().Selection[i]);

          if (itemMovedRight != null)
          {
            itemMovedRight((string)destNode.GetValue(tlcNameRight));
          }
        }

        // Picks the node that gets focus after removal: the first node after the focused one that
        // is not itself selected, so focus lands on a surviving item.
        TreeListNode focusNode = null;

        if (GetLeftTree().FocusedNode != null)
        {
          focusNode = GetLeftTree().FocusedNode;
          focusNode = focusNode.NextNode;

          while (focusNode != null)
          {
            if (!focusNode.Selected)
              break;

            focusNode = focusNode.NextNode;
          }
        }

        // Removes Selection[0] once per selected node, taking the count before the loop starts.
        for (int j = GetLeftTree().Selection.Count - 1; j >= 0; j--)
        {
          GetLeftTree().Nodes.Remove(GetLeftTree().Selection[0]);
        }

        // If no unselected node followed the focus, the last remaining node is focused instead. An
        // emptied list leaves focus null.
        if (focusNode == null && GetLeftTree().Nodes.Count > 0)
        {
          focusNode = GetLeftTree().Nodes[GetLeftTree().Nodes.Count - 1];
        }

        GetLeftTree().SetFocusedNode(focusNode);

        if (focusNode != null)
        {
          focusNode.Selected = true;
        }
      }
      finally
      {
        GetRightTree().EndUpdate();
      }
    }
    finally
    {
      GetLeftTree().EndUpdate();
    }
  }

  #endregion Copy left to right

  #region Copy right to left

  /// <summary>
  /// Returns the index of the first node holding the smallest integer tag, or -1 for a null or
  /// empty list. Tags [5,2,2] give 1.
  /// </summary>
  private static int FindMinTagIndex(TreeList treeList)
  {
    int result = -1;
    if (treeList != null && treeList.Nodes.Count > 0)
    {
      int num = Convert.ToInt32(treeList.Nodes[0].Tag);
      result = 0;

      for (int i = 0; i < treeList.Nodes.Count; i++)
      {
        if (Convert.ToInt32(treeList.Nodes[i].Tag) < num)
        {
          num = Convert.ToInt32(treeList.Nodes[i].Tag);
          result = i;
        }
      }
    }

    return result;
  }

  /// <summary>
  /// Returns the first index whose tag is greater than the given tag, or Count if there is none.
  /// For tags [1,3,5] and tag 4 the result is 2. Equal tags insert after existing ones, so the
  /// order among equal tags stays stable.
  /// </summary>
  private static int FindInsertIndex(TreeList _tlLeft, int tag)
  {
    if (_tlLeft == null)
    {
      return -1;
    }
    int result = 0;

    while (result < _tlLeft.Nodes.Count)
    {
      if (Convert.ToInt32(_tlLeft.Nodes[result].Tag) > tag)
        break;

      result++;
    }
    if (result >= _tlLeft.Nodes.Count)
      return _tlLeft.Nodes.Count;

    return result;
  }

  private void MoveRightToLeft(bool all)
  {
    if (IsLocked())
      return;

    if (GetRightTree().Nodes.Count <= 0)
      return;

    GetLeftTree().BeginUpdate();
    try
    {
      GetRightTree().BeginUpdate();
      try
      {
        if (all)
        {
          // Each pass takes the lowest-tag node left on the right side, so items arrive on the
          // left in ascending tag order. Each one is placed by FindInsertIndex, and the loop ends
          // when the right list is empty.
          while (GetRightTree().Nodes.Count > 0)
          {
            int num = FindMinTagIndex(GetRightTree());

            if (num != -1)
            {
              int num2 = num;
              num = FindInsertIndex(GetLeftTree(), (int)GetRightTree().Nodes[num2].Tag);

              // The node is appended first and then repositioned with SetNodeIndex to the computed
              // sorted slot.
              TreeListNode node = GetLeftTree().AppendNode(null, -1);
              TreeListNode treeListNode = GetRightTree().Nodes[num2];
              GetLeftTree().SetNodeIndex(node, num);
              string str = (string)treeListNode.GetValue(0);
              node.SetValue(0, str);
              node.ImageIndex = treeListNode.ImageIndex;
              node.SelectImageIndex = treeListNode.SelectImageIndex;
              node.Tag = treeListNode.Tag;

              GetRightTree().Nodes.Remove(treeListNode);

              if (itemMovedLeft != null)
              {
                itemMovedLeft(str);
              }
            }
          }

          return;
        }

        // Focus is computed before any removal, with the same rule as MoveLeftToRight: the next
        // unselected sibling, else the last remaining node.
        if (GetRightTree().Selection.Count > 0)
        {
          TreeListNode focusNode = null;

          if (GetRightTree().FocusedNode != null)
          {
            focusNode = GetRightTree().FocusedNode.NextNode;

            while (focusNode != null)
            {
              if (!focusNode.Selected)
                break;

              focusNode = focusNode.NextNode;
            }
          }

          // Walks the selection from last to first, so each node removed from the right tree is
          // taken from the end of the range still being iterated.
          for (int i = GetRightTree().Selection.Count - 1; i >= 0; i--)
          {
            int num = FindInsertIndex(GetLeftTree(), (int)GetRightTree().Selection[i].Tag);

            TreeListNode node = GetLeftTree().AppendNode(null, -1);
            TreeListNode treeListNode = GetRightTree().Selection[i];
            GetLeftTree().SetNodeIndex(node, num);
            string str = (string)treeListNode.GetValue(0);
            node.SetValue(0, str);
            node.ImageIndex = treeListNode.ImageIndex;
            node.SelectImageIndex = treeListNode.SelectImageIndex;
            node.Tag = treeListNode.Tag;

            GetRightTree().Nodes.Remove(treeListNode);

            if (itemMovedLeft != null)
            {
              itemMovedLeft(str);
            }
          }

          if (focusNode == null && GetRightTree().Nodes.Count > 0)
          {
            focusNode = GetRightTree().Nodes[GetRightTree().Nodes.Count - 1];
          }

          GetRightTree().SetFocusedNode(focusNode);

          if (focusNode != null)
          {
            focusNode.Selected = true;
          }
        }
      }
      finally
      {
        GetRightTree().EndUpdate();
      }
    }
    finally
    {
      GetLeftTree().EndUpdate();
    }
  }

  #endregion Copy right to left

  #endregion

  #region Events

  #region Button events

  /// <summary>
  /// Shared Click handler for all four buttons. The button's Tag, not its identity, picks the
  /// direction, and a Tag outside 0 to 3 does nothing.
  /// </summary>
  protected void bnMoveLeftAll_Click(object sender, EventArgs e)
  {
    if (!(sender is DevExpress.XtraEditors.SimpleButton))
      return;

    switch (Convert.ToInt32(((DevExpress.XtraEditors.SimpleButton)sender).Tag))
    {
      case (int)MoveDirection.RightAll:
        MoveLeftToRight(true);
        break;
      case (int)MoveDirection.Right:
        MoveLeftToRight(false);
        break;
      case (int)MoveDirection.Left:
        MoveRightToLeft(false);
        break;
      case (int)MoveDirection.LeftAll:
        MoveRightToLeft(true);
        break;
    }
  }

  #endregion Button events

  #region Tree list event

  /// <summary>
  /// Used by both trees. It paints a selected row in the highlight colour only while its tree has
  /// focus, gray otherwise, and the window colour for an unselected row. When customDrawEnabled is
  /// false, the trees draw with their own appearance.
  /// </summary>
  private void tlRight_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
  {
    if (!customDrawEnabled)
      return;

    if (e.Node.Selected)
    {
      if (sender is Control && ((Control)sender).Focused)
      {
        e.Appearance.BackColor2 = Color.FromKnownColor(KnownColor.Highlight);
        e.Appearance.BackColor = e.Appearance.BackColor2;
      }
      else
      {
        e.Appearance.BackColor2 = Color.FromKnownColor(KnownColor.InactiveBorder);
        e.Appearance.BackColor = e.Appearance.BackColor2;
      }
    }
    else
    {
      e.Appearance.BackColor2 = Color.FromKnownColor(KnownColor.Window);
      e.Appearance.BackColor = e.Appearance.BackColor2;
    }
  }

  private void tlRight_DoubleClick(object sender, EventArgs e)
  {
  }

  private void tlRight_DragDrop(object sender, DragEventArgs e)
  {
  }

  /// <summary>
  /// Propagates the control's Enabled state to both trees and all four move buttons.
  /// </summary>
  protected override void OnEnabledChanged(EventArgs e)
  {
    base.OnEnabledChanged(e);

    GetLeftTree().Enabled = Enabled;
    GetRightTree().Enabled = Enabled;

    for (int i = 0; i < GetMoveButtons().Length; i++)
    {
      GetMoveButtons()[i].Enabled = Enabled;
    }
  }

  private void tlRight_DragOver(object sender, DragEventArgs e)
  {
  }

  private void tlRight_MouseDown(object sender, MouseEventArgs e)
  {
  }

  /// <summary>
  /// Hit-tests the current cursor position so that only a double-click on a cell moves the
  /// selection. Double-clicks on headers or empty space are ignored. The left tree sends its
  /// selection right, and the other tree sends its selection left.
  /// </summary>
  private void tlRight_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    if (IsLocked())
    {
      return;
    }

    TreeList treeList = (TreeList)sender;
    
    if (treeList.CalcHitInfo(treeList.PointToClient(Control.MousePosition)).HitInfoType == HitInfoType.Cell)
    {
      if (treeList == GetLeftTree())
        MoveLeftToRight(false);
      else
        MoveRightToLeft(false);
    }
  }

  #endregion Tree list event

  #region Form Events

  /// <summary>
  /// Also attached to Resize in the designer, so a resize runs LayoutMoveButtons both here and from
  /// OnResize.
  /// </summary>
  private void DualList_Resize(object sender, EventArgs e)
  {
    LayoutMoveButtons();
  }

  #endregion Form Events

  #endregion

  #endregion

  #region Properties

  #region Public properties

  public bool GetCustomDrawEnabled()
  {
    return customDrawEnabled;
  }

  public void SetCustomDrawEnabled(bool value)
  {
    customDrawEnabled = value;
  }

  public DevExpress.XtraTreeList.TreeList GetLeftTree()
  {
    return tlLeft;
  }

  public DevExpress.XtraTreeList.TreeList GetRightTree()
  {
    return tlRight;
  }

  public DevExpress.XtraEditors.SimpleButton[] GetMoveButtons()
  {
    return moveButtons;
  }

  public ImageList GetSelectImages()
  {
    return selectImages;
  }

  /// <summary>
  /// The same image list is shared by both trees, which is what lets moved nodes keep their
  /// SelectImageIndex meaning.
  /// </summary>
  public void SetSelectImages(ImageList images)
  {
    selectImages = images;
    GetLeftTree().SelectImageList = selectImages;
    GetRightTree().SelectImageList = selectImages;
  }

  public string GetLeftCaption()
  {
    return tlcNameLeft.Caption;
  }

  public void SetLeftCaption(string caption)
  {
    tlcNameLeft.Caption = caption;
  }

  public string GetRightCaption()
  {
    return tlcNameRight.Caption;
  }

  public void SetRightCaption(string caption)
  {
    tlcNameRight.Caption = caption;
  }

  public bool IsLocked()
  {
    return locked;
  }

  /// <summary>
  /// Locking disables only the buttons. The move methods, the Select*Item methods and double-click
  /// check IsLocked themselves.
  /// </summary>
  public void SetLocked(bool value)
  {
    locked = value;

    for (int i = 0; i < GetMoveButtons().Length; i++)
    {
      GetMoveButtons()[i].Enabled = !locked;
    }
  }

  /// <summary>
  /// Reads column 0 of each root node in display order, cast to string. An empty list yields a
  /// zero-length array, never null.
  /// </summary>
  public string[] GetRightItems()
  {
    string[] result = new string[0];
    if (GetRightTree().Nodes.Count != 0)
    {
      result = new string[GetRightTree().Nodes.Count];
      for (int i = 0; i < GetRightTree().Nodes.Count; i++)
      {
        result[i] = (string)GetRightTree().Nodes[i].GetValue(0);
      }
    }

    return result;
  }

  /// <summary>
  /// Left-side counterpart of GetRightItems, in the left list's current order, which the tag
  /// insertion keeps sorted.
  /// </summary>
  public string[] GetLeftItems()
  {
    string[] result = new string[0];
    if (GetLeftTree().Nodes.Count != 0)
    {
      result = new string[GetLeftTree().Nodes.Count];
      for (int i = 0; i < GetLeftTree().Nodes.Count; i++)
      {
        result[i] = (string)GetLeftTree().Nodes[i].GetValue(0);
      }
    }

    return result;
  }

  #endregion Public properties

  #region Private properties

  #region Property set font

  /// <summary>
  /// Called from the constructor with the base font and from the Font setter, so both trees and
  /// their header and row appearances always share one font.
  /// </summary>
  private void ApplyFont(Font font)
  {
    GetLeftTree().Font = font;
    GetLeftTree().Appearance.HeaderPanel.Font = font;
    GetLeftTree().Appearance.Row.Font = font;

    GetRightTree().Font = font;
    GetRightTree().Appearance.HeaderPanel.Font = font;
    GetRightTree().Appearance.Row.Font = font;
  }

  #endregion Property set font

  #endregion Private properties

  #region Events

  public void AddRightMovedHandler(ItemMovedRightHandler handler)
  {
    itemMovedRight += handler;
  }

  public void RemoveRightMovedHandler(ItemMovedRightHandler handler)
  {
    itemMovedRight -= handler;
  }

  public void AddLeftMovedHandler(ItemMovedLeftHandler handler)
  {
    itemMovedLeft += handler;
  }

  public void RemoveLeftMovedHandler(ItemMovedLeftHandler handler)
  {
    itemMovedLeft -= handler;
  }

  #endregion Events

  #endregion Properties
}
