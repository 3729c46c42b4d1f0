/*
 * Provides a DevExpress dual-list picker control plus a few small helper types: a pattern rule, a
 * text-edit bar binding, a BSON field formatter and a placeholder result. DualListBox holds two
 * single-column TreeLists. Four buttons and cell double-clicks move nodes between them. Nodes move
 * right by being appended at the end. Nodes move left by being inserted by integer Tag, so the
 * left list stays in ascending Tag order if it already was. Each moved node raises a string
 * callback with its text: itemRemoved when it goes right and itemReturned when it goes left.
 * LayoutButtons keeps the buttons centred between the two panels on every resize.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Pattern rule whose base gets a looked-up pattern string and false; every match yields a new
/// DefaultSource, and the Match contents are not read.
/// </summary>
internal sealed class MatchRule : TextPatternMatcher
{
    public MatchRule() : base(StringLookup.GetString(-1399411690), false)
    {
    }

    protected override NamedItem3 CreateResult(Match match)
    {
        return new DefaultSource();
    }
}

/// <summary>
/// Binds a BarEditItem as a string value; construction fails unless the item's editor is a
/// RepositoryItemTextEdit.
/// </summary>
internal sealed class TextEditBarBinding : BarEditItemBinding<string>, TextBinding
{
    public TextEditBarBinding(BarEditItem item) : base(item)
    {
        // Guards the binding so it is only ever built over a plain text editor; any other
        // repository item throws ApplicationException before the base binding is usable.
        if (!(item.Edit is RepositoryItemTextEdit))
        {
            throw new System.ApplicationException(StringLookup.GetString(-1399705584));
        }
    }
}

/// <summary>
/// Wraps one BSON element's name and value so it can be shown as a single display string via
/// ToString.
/// </summary>
internal sealed class BsonFieldView
{
    private string name;
    private MongoDB.Bson.BsonValue value;

    internal BsonFieldView(MongoDB.Bson.BsonElement element)
    {
        this.SetName(element.Name);
        this.SetValue(element.Value);
    }

    /// <summary>
    /// Builds "name&lt;separator&gt;value", where the separator comes from the string lookup.
    /// String values are double-quoted with TextHelpers2, so embedded text stays delimited. Every
    /// other BSON type is rendered by a fresh BsonConverter. The name is quoted only when
    /// TextEscaper decides it needs it.
    /// </summary>
    public override string ToString()
    {
        string str;
        if (this.GetValue().IsString)
        {
            str = TextHelpers2.QuoteDouble(this.GetValue().AsString);
        }
        else
        {
            BsonConverter converter = new BsonConverter();
            str = converter.FormatValue(this.GetValue());
        }
        return (((TextEscaper.QuoteIfSpecial(this.GetName()) + StringLookup.GetString(-1399715818)) + str));
    }

    internal string GetName() =>
        this.name;

    internal void SetName(string newName)
    {
        this.name = newName;
    }

    internal MongoDB.Bson.BsonValue GetValue() =>
        this.value;

    internal void SetValue(MongoDB.Bson.BsonValue newValue)
    {
        this.value = newValue;
    }
}

/// <summary>
/// Two-pane selector: items start in, or are added to, either TreeList and are shuttled between
/// them by buttons or double-clicks. The left pane is kept in Tag order on return; the right pane
/// keeps arrival order.
/// </summary>
[ToolboxItem(true)]
internal sealed class DualListBox : PlaceholderPanel
{
    private MessageHandler itemRemoved;
    private StringOnlyHandler itemReturned;
    /// <summary>
    /// Fixed after the constructor in the order first..fourth; layout and enable/read-only loops
    /// iterate it in this order.
    /// </summary>
    private readonly SimpleButton[] buttons;
    private ImageList selectImageList;
    private bool readOnly;
    /// <summary>
    /// When false, OnCustomDrawNodeCell leaves cell colours to the TreeList skin.
    /// </summary>
    private bool highlightSelectedNodes;
    private readonly IContainer components;
    private PanelControl leftPanel;
    private PanelControl rightPanel;
    private SimpleButton firstButton;
    private SimpleButton secondButton;
    private SimpleButton thirdButton;
    private SimpleButton fourthButton;
    private TreeList leftList;
    private TreeList rightList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn leftColumn;
    private DevExpress.XtraTreeList.Columns.TreeListColumn rightColumn;
    private ImageList imageList;
    /// <summary>
    /// 26x26 button size shared by all instances; LayoutButtons centres the stack using this and
    /// ButtonSpacing.
    /// </summary>
    protected static Size ButtonSize = new Size(0x1a, 0x1a);
    protected static int ButtonSpacing = 4;

    /// <summary>
    /// InitializeComponent must run first because the buttons array, layout and font all use the
    /// controls it creates.
    /// </summary>
    public DualListBox()
    {
        this.InitializeComponent();
        this.highlightSelectedNodes = false;
        this.buttons = new SimpleButton[] { this.firstButton, this.secondButton, this.thirdButton, this.fourthButton };
        this.LayoutButtons();
        this.ApplyFont(this.Font);
    }

    /// <summary>
    /// Suspends painting of both trees; pair each call with EndUpdate2 so the trees resume
    /// redrawing.
    /// </summary>
    public void BeginUpdate2()
    {
        this.GetLeftTree().BeginUpdate();
        this.GetRightTree().BeginUpdate();
    }

    public void EndUpdate2()
    {
        this.GetLeftTree().EndUpdate();
        this.GetRightTree().EndUpdate();
    }

    /// <summary>
    /// Appends a root node at the end of the left list without sorting by tag. The int tag is
    /// stored boxed as an int, which the (int) casts in MoveToLeft require.
    /// </summary>
    public DevExpress.XtraTreeList.Nodes.TreeListNode AddLeftNode(string text, int imageIndex, int tag)
    {
        this.GetLeftTree().BeginUpdate();
        try
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode visible;
            visible = this.GetLeftTree().AppendNode(null, -1);
            visible.Tag = tag;
            visible.SetValue(this.leftColumn, text);
            visible.ImageIndex = imageIndex;
            visible.SelectImageIndex = imageIndex;
            return visible;
        }
        finally
        {
            this.GetLeftTree().EndUpdate();
        }
    }

    /// <summary>
    /// Same as AddLeftNode but for the right list; the node goes at the end and its Tag must stay
    /// an int for later moves back to the left.
    /// </summary>
    public DevExpress.XtraTreeList.Nodes.TreeListNode AddRightNode(string text, int imageIndex, int tag)
    {
        this.GetRightTree().BeginUpdate();
        try
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode visible;
            visible = this.GetRightTree().AppendNode(null, -1);
            visible.Tag = tag;
            visible.SetValue(this.rightColumn, text);
            visible.ImageIndex = imageIndex;
            visible.SelectImageIndex = imageIndex;
            return visible;
        }
        finally
        {
            this.GetRightTree().EndUpdate();
        }
    }

    public void ClearNodes2()
    {
        this.GetLeftTree().ClearNodes();
        this.GetRightTree().ClearNodes();
    }

    /// <summary>
    /// Programmatically moves the first right-side node whose text equals text (ordinal) to the
    /// left. The right selection is replaced by that node so only it moves. Nothing happens when
    /// ReadOnly or when no node matches.
    /// </summary>
    public void SelectInRight(string text)
    {
        if (!this.ReadOnly)
        {
            int index = FindNodeIndex(this.GetRightTree(), text);
            if (index != -1)
            {
                this.GetRightTree().Selection.Clear();
                this.GetRightTree().Nodes[index].Selected = true;
                this.MoveToLeft(false);
            }
        }
    }

    /// <summary>
    /// Mirror of SelectInRight: moves the first matching left node to the right, clearing the left
    /// selection first so only that node moves.
    /// </summary>
    public void SelectInLeft(string text)
    {
        if (!this.ReadOnly)
        {
            int index = FindNodeIndex(this.GetLeftTree(), text);
            if (index != -1)
            {
                this.GetLeftTree().Selection.Clear();
                this.GetLeftTree().Nodes[index].Selected = true;
                this.MoveToRight(false);
            }
        }
    }

    /// <summary>
    /// Stacks the buttons vertically, centred in the control, and sizes both side panels to fill
    /// the remaining width. Example with the designer size 435x244 and four buttons: the centre is
    /// (217,122) and x = 217-13 = 204. The stack is 4*26+3*4 = 116 high, so y starts at 122-58 =
    /// 64, and each panel gets 217-13-4 = 200 pixels.
    /// </summary>
    protected void LayoutButtons()
    {
        int count;
        // The array is null while InitializeComponent is still setting sizes, and a resize raised
        // then must not touch the buttons.
        if (this.buttons != null)
        {
            int width = base.Width;
            int height = base.Height;
            Point center = new Point(width / 2, height / 2);
            count = this.buttons.Length;
            Point start;
            int i;
            // Even count: the centre falls in the gap between the two middle buttons, so the
            // offset is half the buttons plus the gaps between them plus half a gap.
            if ((count % 2) == 0)
            {
                int half = count / 2;
                int x = center.X - (ButtonSize.Width / 2);
                int y = center.Y - (ButtonSize.Height * half) - (ButtonSpacing * (half - 1)) - (ButtonSpacing / 2);
                start = new Point(x, y);
            }
            else
            {
                // Odd count: the centre falls on the middle button, so the offset is half a button
                // plus the full buttons and gaps above it; for 3 buttons that is 13+26+4 = 43.
                int half = count / 2;
                int x = center.X - (ButtonSize.Width / 2);
                int y = (center.Y - (ButtonSize.Height / 2)) - (ButtonSize.Height * half) - (ButtonSpacing * half);
                start = new Point(x, y);
            }
            for (i = 0; i < count; i++)
            {
                Control control = this.buttons[i];
                control.Left = start.X;
                control.Top = start.Y + (i * ButtonSize.Height) + (i * ButtonSpacing);
                control.Width = ButtonSize.Width;
                control.Height = ButtonSize.Height;
            }
            int panelWidth = (width / 2) - (ButtonSize.Width / 2) - 4;
            this.rightPanel.Width = (this.leftPanel.Width = panelWidth);
        }
    }

    protected override void OnResize(EventArgs e)
    {
        this.LayoutButtons();
        base.OnResize(e);
    }

    /// <summary>
    /// Linear scan of top-level nodes comparing column 0 text ordinally (case-sensitive); returns
    /// the first match or -1.
    /// </summary>
    private static int FindNodeIndex(TreeList list, string text)
    {
        for (int i = 0; i < list.Nodes.Count; i++)
        {
            if (string.Compare(list.Nodes[i].GetValue(0).ToString(), text, StringComparison.Ordinal) == 0)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Appends a copy of source at the end of the right list, carrying its text, Tag and both image
    /// indexes; the source node itself is not removed here.
    /// </summary>
    private DevExpress.XtraTreeList.Nodes.TreeListNode CopyToRight(DevExpress.XtraTreeList.Nodes.TreeListNode source)
    {
        DevExpress.XtraTreeList.Nodes.TreeListNode visible = this.GetRightTree().AppendNode(null, -1);
        visible.SetValue(0, source.GetValue(0));
        visible.Tag = source.Tag;
        visible.ImageIndex = source.ImageIndex;
        visible.SelectImageIndex = source.SelectImageIndex;
        return visible;
    }

    /// <summary>
    /// Moves every left node (all) or just the selected ones to the right, firing itemRemoved with
    /// each node's text after it is copied. Both trees are held in BeginUpdate so the batch
    /// repaints once. The nested finally blocks release both even if a handler throws.
    /// </summary>
    private void MoveToRight(bool all)
    {
        if (!this.ReadOnly && (this.GetLeftTree().Nodes.Count > 0))
        {
            this.GetLeftTree().BeginUpdate();
            try
            {
                this.GetRightTree().BeginUpdate();
                try
                {
                    int i;
                    DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode;
                    DevExpress.XtraTreeList.Nodes.TreeListNode node;
                    if (all)
                    {
                        for (node = this.GetLeftTree().Nodes[0]; node != null; node = node.NextNode)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode copy = this.CopyToRight(node);
                            if (this.itemRemoved != null)
                            {
                                this.itemRemoved((string) copy.GetValue(this.rightColumn));
                            }
                        }
                        // Clearing after the copy loop keeps the NextNode chain intact while it is
                        // being walked.
                        this.GetLeftTree().ClearNodes();
                    }
                    else
                    {
                        for (i = 0; i < this.GetLeftTree().Selection.Count; i++)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode copy = this.CopyToRight(this.GetLeftTree().Selection[i]);
                            if (this.itemRemoved != null)
                            {
                                this.itemRemoved((string) copy.GetValue(this.rightColumn));
                            }
                        }
                        // Picks the node to focus after removal: the first node after the focused
                        // one that is not selected and so will survive. Example: nodes A,B,C,D
                        // with B focused and B,C selected gives D. If nothing qualifies, the last
                        // remaining node is used below.
                        focusedNode = null;
                        if (this.GetLeftTree().FocusedNode != null)
                        {
                            focusedNode = this.GetLeftTree().FocusedNode;
                            for (focusedNode = focusedNode.NextNode; (focusedNode != null) && focusedNode.Selected; focusedNode = focusedNode.NextNode)
                            {
                            }
                        }
                        // Removes Selection[0] once per selected node; each removal is expected to
                        // take that node out of Selection so index 0 names the next one.
                        for (i = this.GetLeftTree().Selection.Count - 1; i >= 0; i--)
                        {
                            this.GetLeftTree().Nodes.Remove(this.GetLeftTree().Selection[0]);
                        }
                        if ((focusedNode == null) && (this.GetLeftTree().Nodes.Count > 0))
                        {
                            focusedNode = this.GetLeftTree().Nodes[this.GetLeftTree().Nodes.Count - 1];
                        }
                        this.GetLeftTree().SetFocusedNode(focusedNode);
                        if (focusedNode != null)
                        {
                            focusedNode.Selected = true;
                        }
                    }
                }
                finally
                {
                    this.GetRightTree().EndUpdate();
                }
            }
            finally
            {
                this.GetLeftTree().EndUpdate();
            }
        }
    }

    /// <summary>
    /// Returns the index of the node with the smallest integer Tag, keeping the first on ties.
    /// Returns -1 for a null or empty list. Example: tags [5,2,7,2] gives 1.
    /// </summary>
    private static int FindMinTagIndex(TreeList list)
    {
        int result = -1;
        if ((list != null) && (list.Nodes.Count > 0))
        {
            int minTag = Convert.ToInt32(list.Nodes[0].Tag);
            result = 0;
            for (int i = 0; i < list.Nodes.Count; i++)
            {
                if (Convert.ToInt32(list.Nodes[i].Tag) < minTag)
                {
                    minTag = Convert.ToInt32(list.Nodes[i].Tag);
                    result = i;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Finds where a node with this tag belongs in an ascending list: the first index whose tag is
    /// strictly greater, or Count to append. Equal tags therefore go after existing ones. Example:
    /// tags [1,3,5] with tag 4 gives 2, and with tag 5 gives 3.
    /// </summary>
    private static int FindInsertIndex(TreeList list, int tag)
    {
        if (list == null)
        {
            return -1;
        }
        for (int i = 0; i < list.Nodes.Count; i++)
        {
            if (Convert.ToInt32(list.Nodes[i].Tag) > tag)
            {
                return i;
            }
        }
        return list.Nodes.Count;
    }

    /// <summary>
    /// Moves right nodes back to the left at their Tag-ordered position and fires itemReturned with
    /// each text after removal. The Tag must be a boxed int because of the (int) casts.
    /// </summary>
    private void MoveToLeft(bool all)
    {
        if (!this.ReadOnly && (this.GetRightTree().Nodes.Count > 0))
        {
            this.GetLeftTree().BeginUpdate();
            try
            {
                this.GetRightTree().BeginUpdate();
                try
                {
                    int i;
                    DevExpress.XtraTreeList.Nodes.TreeListNode focusedNode;
                    DevExpress.XtraTreeList.Nodes.TreeListNode node;
                    DevExpress.XtraTreeList.Nodes.TreeListNode target;
                    if (all)
                    {
                        // Move-all repeatedly takes the smallest-tagged right node. The left list
                        // therefore receives nodes in ascending order, and each insert lands after
                        // equal tags.
                        while (this.GetRightTree().Nodes.Count > 0)
                        {
                            int position = FindMinTagIndex(this.GetRightTree());
                            if (position != -1)
                            {
                                int sourceIndex = position;
                                position = FindInsertIndex(this.GetLeftTree(), (int) this.GetRightTree().Nodes[sourceIndex].Tag);
                                // The node is first appended and then moved to the computed index,
                                // because AppendNode only adds at the end.
                                target = this.GetLeftTree().AppendNode(null, -1);
                                node = this.GetRightTree().Nodes[sourceIndex];
                                this.GetLeftTree().SetNodeIndex(target, position);
                                string text = (string) node.GetValue(0);
                                target.SetValue(0, text);
                                target.ImageIndex = node.ImageIndex;
                                target.SelectImageIndex = node.SelectImageIndex;
                                target.Tag = node.Tag;
                                this.GetRightTree().Nodes.Remove(node);
                                if (this.itemReturned != null)
                                {
                                    this.itemReturned(text);
                                }
                            }
                        }
                    }
                    else if (this.GetRightTree().Selection.Count > 0)
                    {
                        // Same focus choice as in MoveToRight: the next unselected node after the
                        // focused one, else the last remaining node.
                        focusedNode = null;
                        if (this.GetRightTree().FocusedNode != null)
                        {
                            for (focusedNode = this.GetRightTree().FocusedNode.NextNode; (focusedNode != null) && focusedNode.Selected; focusedNode = focusedNode.NextNode)
                            {
                            }
                        }
                        // Walks the selection from the end, reading the node at index i before
                        // removing it from the right tree.
                        for (i = this.GetRightTree().Selection.Count - 1; i >= 0; i--)
                        {
                            string text;
                            int position = FindInsertIndex(this.GetLeftTree(), (int) this.GetRightTree().Selection[i].Tag);
                            target = this.GetLeftTree().AppendNode(null, -1);
                            node = this.GetRightTree().Selection[i];
                            this.GetLeftTree().SetNodeIndex(target, position);
                            text = (string) node.GetValue(0);
                            target.SetValue(0, text);
                            target.ImageIndex = node.ImageIndex;
                            target.SelectImageIndex = node.SelectImageIndex;
                            target.Tag = node.Tag;
                            this.GetRightTree().Nodes.Remove(node);
                            if (this.itemReturned != null)
                            {
                                this.itemReturned(text);
                            }
                        }
                        if ((focusedNode == null) && (this.GetRightTree().Nodes.Count > 0))
                        {
                            focusedNode = this.GetRightTree().Nodes[this.GetRightTree().Nodes.Count - 1];
                        }
                        this.GetRightTree().SetFocusedNode(focusedNode);
                        if (focusedNode != null)
                        {
                            focusedNode.Selected = true;
                        }
                    }
                }
                finally
                {
                    this.GetRightTree().EndUpdate();
                }
            }
            finally
            {
                this.GetLeftTree().EndUpdate();
            }
        }
    }

    /// <summary>
    /// Dispatches on the button's Tag converted to int: 0 moves all right, 1 moves the selection
    /// right, 2 moves the selection left, 3 moves all left. Any other value does nothing.
    /// </summary>
    protected void OnButtonClick(object sender, EventArgs e)
    {
        if (sender is SimpleButton)
        {
            switch (Convert.ToInt32(((SimpleButton) sender).Tag))
            {
                case 0:
                    this.MoveToRight(true);
                    return;

                case 1:
                    this.MoveToRight(false);
                    return;

                case 2:
                    this.MoveToLeft(false);
                    return;

                case 3:
                    this.MoveToLeft(true);
                    return;
            }
        }
    }

    /// <summary>
    /// Shared by both trees. With highlighting on, selected cells use the Highlight colour only
    /// while their own tree has focus and InactiveBorder otherwise. Unselected cells are forced to
    /// the Window colour. Both gradient colours are set equal, giving a flat fill.
    /// </summary>
    private void OnCustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
        if (this.highlightSelectedNodes)
        {
            if (e.Node.Selected)
            {
                Color color = Color.FromKnownColor(KnownColor.InactiveBorder);
                if ((sender is Control) && ((Control) sender).Focused)
                {
                    color = Color.FromKnownColor(KnownColor.Highlight);
                }
                e.Appearance.BackColor2 = color;
                e.Appearance.BackColor = e.Appearance.BackColor2;
            }
            else
            {
                Color color2 = Color.FromKnownColor(KnownColor.Window);
                e.Appearance.BackColor2 = color2;
                e.Appearance.BackColor = e.Appearance.BackColor2;
            }
        }
    }

    private void OnListDoubleClick(object sender, EventArgs e)
    {
    }

    private void OnListDrag(object sender, DragEventArgs e)
    {
    }

    /// <summary>
    /// Mirrors Enabled onto both trees and every button. Enabling the control turns the buttons on
    /// even when ReadOnly had turned them off. The Move methods still check ReadOnly themselves.
    /// </summary>
    protected override void OnEnabledChanged(EventArgs e)
    {
        base.OnEnabledChanged(e);
        this.GetLeftTree().Enabled = base.Enabled;
        this.GetRightTree().Enabled = base.Enabled;
        for (int i = 0; i < this.GetButtons().Length; i++)
        {
            this.GetButtons()[i].Enabled = base.Enabled;
        }
    }

    private void OnRightDragOver(object sender, DragEventArgs e)
    {
    }

    private void OnListMouseDown(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Double-clicking a cell moves the current selection of that tree to the other side. Clicks on
    /// headers or empty space are ignored, and so is everything while read-only.
    /// </summary>
    private void OnListMouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (!this.readOnly)
        {
            TreeList list = (TreeList) sender;
            if (list.CalcHitInfo(list.PointToClient(Control.MousePosition)).HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
            {
                if (list == this.GetLeftTree())
                {
                    this.MoveToRight(false);
                }
                else
                {
                    this.MoveToLeft(false);
                }
            }
        }
    }

    [DefaultValue(false), Category("DualList properties"), Browsable(true)]
    public bool HighlightSelectedNodes
    {
        get
        {
            return this.highlightSelectedNodes;
        }
        set
        {
            this.highlightSelectedNodes = value;
        }
    }

    public TreeList GetLeftTree()
    {
        return this.leftList;
    }

    public TreeList GetRightTree()
    {
        return this.rightList;
    }

    public SimpleButton[] GetButtons()
    {
        return this.buttons;
    }

    /// <summary>
    /// The setter pushes the same list into both trees; the getter returns only the stored field.
    /// </summary>
    [Category("DualList properties"), Browsable(true), Description("Gets or sets the source of the images displayed within selected nodes.")]
    public System.Windows.Forms.ImageList SelectImageList
    {
        get
        {
            return this.selectImageList;
        }
        set
        {
            this.selectImageList = value;
            this.GetLeftTree().SelectImageList = this.selectImageList;
            this.GetRightTree().SelectImageList = this.selectImageList;
        }
    }

    /// <summary>
    /// Reads and writes the left column header directly, so no separate field backs it.
    /// </summary>
    [Category("DualList properties"), Browsable(true)]
    public string LeftCaption
    {
        get
        {
            return this.leftColumn.Caption;
        }
        set
        {
            this.leftColumn.Caption = value;
        }
    }

    [Category("DualList properties"), Browsable(true)]
    public string RightCaption
    {
        get
        {
            return this.rightColumn.Caption;
        }
        set
        {
            this.rightColumn.Caption = value;
        }
    }

    /// <summary>
    /// Setting this toggles every button's Enabled to the opposite value. The move methods also
    /// check it, so programmatic moves are blocked too.
    /// </summary>
    [Browsable(true), Category("DualList properties")]
    public bool ReadOnly
    {
        get
        {
            return this.readOnly;
        }
        set
        {
            this.readOnly = value;
            for (int i = 0; i < this.GetButtons().Length; i++)
            {
                this.GetButtons()[i].Enabled = !this.readOnly;
            }
        }
    }

    /// <summary>
    /// Snapshot of the right list's column 0 texts in display order; returns an empty array, not
    /// null, when the list has no nodes.
    /// </summary>
    public string[] GetRightItems()
    {
        string[] strArray = new string[0];
        if (this.GetRightTree().Nodes.Count != 0)
        {
            strArray = new string[this.GetRightTree().Nodes.Count];
            for (int i = 0; i < this.GetRightTree().Nodes.Count; i++)
            {
                strArray[i] = (string) this.GetRightTree().Nodes[i].GetValue(0);
            }
        }
        return strArray;
    }

    public string[] GetLeftItems()
    {
        string[] strArray = new string[0];
        if (this.GetLeftTree().Nodes.Count != 0)
        {
            strArray = new string[this.GetLeftTree().Nodes.Count];
            for (int i = 0; i < this.GetLeftTree().Nodes.Count; i++)
            {
                strArray[i] = (string) this.GetLeftTree().Nodes[i].GetValue(0);
            }
        }
        return strArray;
    }

    /// <summary>
    /// The setter also pushes the font into both trees' headers and rows, which the trees would not
    /// otherwise take from this control.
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
            this.ApplyFont(value);
        }
    }

    private void ApplyFont(Font font)
    {
        this.GetLeftTree().Font = font;
        this.GetLeftTree().Appearance.HeaderPanel.Font = font;
        this.GetLeftTree().Appearance.Row.Font = font;
        this.GetRightTree().Font = font;
        this.GetRightTree().Appearance.HeaderPanel.Font = font;
        this.GetRightTree().Appearance.Row.Font = font;
    }

    /// <summary>
    /// Adds a handler to itemRemoved without locking. If another thread swapped the delegate
    /// between the read and CompareExchange, the loop retries with the newer value until the swap
    /// succeeds.
    /// </summary>
    public void AddItemRemovedHandler(MessageHandler handler)
    {
        MessageHandler current = this.itemRemoved;
        MessageHandler previous;
        do
        {
            previous = current;
            MessageHandler combined = (MessageHandler) Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref this.itemRemoved, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Lock-free removal mirroring AddItemRemovedHandler; removing a handler that was never added
    /// leaves the delegate unchanged.
    /// </summary>
    public void RemoveItemRemovedHandler(MessageHandler handler)
    {
        MessageHandler current = this.itemRemoved;
        MessageHandler previous;
        do
        {
            previous = current;
            MessageHandler remaining = (MessageHandler) Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref this.itemRemoved, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Lock-free add for itemReturned using the same CompareExchange retry loop as the itemRemoved
    /// accessors.
    /// </summary>
    public void AddItemReturnedHandler(StringOnlyHandler handler)
    {
        StringOnlyHandler current = this.itemReturned;
        StringOnlyHandler previous;
        do
        {
            previous = current;
            StringOnlyHandler combined = (StringOnlyHandler) Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref this.itemReturned, combined, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    /// <summary>
    /// Lock-free removal for itemReturned, retrying until no other thread changed the delegate in
    /// between.
    /// </summary>
    public void RemoveItemReturnedHandler(StringOnlyHandler handler)
    {
        StringOnlyHandler current = this.itemReturned;
        StringOnlyHandler previous;
        do
        {
            previous = current;
            StringOnlyHandler remaining = (StringOnlyHandler) Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref this.itemReturned, remaining, previous);
        }
        while (!ReferenceEquals(current, previous));
    }

    private void OnControlResize(object sender, EventArgs e) =>
        this.LayoutButtons();

    /// <summary>
    /// Releases the designer container's components when disposing from code; the base class
    /// handles the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.components?.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the two docked panels, each holding a multi-select, non-editable single-column
    /// TreeList, then the four buttons sharing one image list and click handler. It wires both
    /// trees to the same draw, mouse and drag handlers. Each button's Tag is a looked-up string
    /// that OnButtonClick converts to the 0-3 action index.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources;
        resources = new ComponentResourceManager(typeof(DualListBox));
        this.leftPanel = new PanelControl();
        this.leftList = new TreeList();
        this.leftColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.rightPanel = new PanelControl();
        this.rightList = new TreeList();
        this.rightColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.firstButton = new SimpleButton();
        this.imageList = new ImageList();
        this.secondButton = new SimpleButton();
        this.thirdButton = new SimpleButton();
        this.fourthButton = new SimpleButton();
        ((ISupportInitialize) this.leftPanel).BeginInit();
        this.leftPanel.SuspendLayout();
        ((ISupportInitialize) this.leftList).BeginInit();
        ((ISupportInitialize) this.rightPanel).BeginInit();
        this.rightPanel.SuspendLayout();
        ((ISupportInitialize) this.rightList).BeginInit();
        base.SuspendLayout();
        this.leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.leftPanel.Controls.Add(this.leftList);
        this.leftPanel.Dock = DockStyle.Left;
        this.leftPanel.Location = new Point(0, 0);
        this.leftPanel.Name = StringLookup.GetString(-1399674159);
        this.leftPanel.Size = new Size(0xc6, 0xf4);
        this.leftPanel.TabIndex = 4;
        this.leftList.AllowDrop = true;
        this.leftList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.leftColumn });
        this.leftList.Dock = DockStyle.Fill;
        this.leftList.Location = new Point(0, 0);
        this.leftList.Name = StringLookup.GetString(-1399674138);
        this.leftList.OptionsBehavior.Editable = false;
        this.leftList.OptionsSelection.MultiSelect = true;
        this.leftList.OptionsView.ShowHorzLines = false;
        this.leftList.OptionsView.ShowIndicator = false;
        this.leftList.OptionsView.ShowRoot = false;
        this.leftList.OptionsView.ShowVertLines = false;
        this.leftList.Size = new Size(0xc6, 0xf4);
        this.leftList.TabIndex = 0;
        this.leftList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.OnCustomDrawNodeCell);
        this.leftList.DoubleClick += new EventHandler(this.OnListDoubleClick);
        this.leftList.DragOver += new DragEventHandler(this.OnListDrag);
        this.leftList.DragDrop += new DragEventHandler(this.OnListDrag);
        this.leftList.MouseDown += new MouseEventHandler(this.OnListMouseDown);
        this.leftList.MouseDoubleClick += new MouseEventHandler(this.OnListMouseDoubleClick);
        this.leftColumn.Caption = StringLookup.GetString(-1399672359);
        this.leftColumn.FieldName = StringLookup.GetString(-1399672359);
        this.leftColumn.Name = StringLookup.GetString(-1399674133);
        this.leftColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.leftColumn.Visible = true;
        this.leftColumn.VisibleIndex = 0;
        this.rightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rightPanel.Controls.Add(this.rightList);
        this.rightPanel.Dock = DockStyle.Right;
        this.rightPanel.Location = new Point(0xec, 0);
        this.rightPanel.Name = StringLookup.GetString(-1399674363);
        this.rightPanel.Size = new Size(0xc7, 0xf4);
        this.rightPanel.TabIndex = 5;
        this.rightList.AllowDrop = true;
        this.rightList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.rightColumn });
        this.rightList.Dock = DockStyle.Fill;
        this.rightList.Location = new Point(0, 0);
        this.rightList.Name = StringLookup.GetString(-1399674357);
        this.rightList.OptionsBehavior.Editable = false;
        this.rightList.OptionsSelection.MultiSelect = true;
        this.rightList.OptionsView.ShowHorzLines = false;
        this.rightList.OptionsView.ShowIndicator = false;
        this.rightList.OptionsView.ShowRoot = false;
        this.rightList.OptionsView.ShowVertLines = false;
        this.rightList.Size = new Size(0xc7, 0xf4);
        this.rightList.TabIndex = 0;
        this.rightList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.OnCustomDrawNodeCell);
        this.rightList.DoubleClick += new EventHandler(this.OnListDoubleClick);
        this.rightList.DragOver += new DragEventHandler(this.OnRightDragOver);
        this.rightList.DragDrop += new DragEventHandler(this.OnListDrag);
        this.rightList.MouseDown += new MouseEventHandler(this.OnListMouseDown);
        this.rightList.MouseDoubleClick += new MouseEventHandler(this.OnListMouseDoubleClick);
        this.rightColumn.Caption = StringLookup.GetString(-1399672359);
        this.rightColumn.FieldName = StringLookup.GetString(-1399672359);
        this.rightColumn.Name = StringLookup.GetString(-1399674343);
        this.rightColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        this.rightColumn.Visible = true;
        this.rightColumn.VisibleIndex = 0;
        this.firstButton.ImageIndex = 2;
        this.firstButton.ImageList = this.imageList;
        this.firstButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.firstButton.Location = new Point(0xcc, 0x43);
        this.firstButton.Name = StringLookup.GetString(-1399674316);
        this.firstButton.Size = new Size(0x1a, 0x1a);
        this.firstButton.TabIndex = 6;
        this.firstButton.Tag = StringLookup.GetString(-1399671932);
        this.firstButton.Text = StringLookup.GetString(-1399674303);
        this.firstButton.Click += new EventHandler(this.OnButtonClick);
        this.imageList.ImageStream = (ImageListStreamer) resources.GetObject(StringLookup.GetString(-1399674266));
        this.imageList.TransparentColor = Color.Fuchsia;
        this.imageList.Images.SetKeyName(0, StringLookup.GetString(-1399674246));
        this.imageList.Images.SetKeyName(1, StringLookup.GetString(-1399673966));
        this.imageList.Images.SetKeyName(2, StringLookup.GetString(-1399673943));
        this.imageList.Images.SetKeyName(3, StringLookup.GetString(-1399673908));
        this.secondButton.ImageIndex = 0;
        this.secondButton.ImageList = this.imageList;
        this.secondButton.Location = new Point(0xcc, 0x5f);
        this.secondButton.Name = StringLookup.GetString(-1399673882);
        this.secondButton.Size = new Size(0x1a, 0x1a);
        this.secondButton.TabIndex = 7;
        this.secondButton.Tag = StringLookup.GetString(-1399673872);
        this.secondButton.Text = StringLookup.GetString(-1399673864);
        this.secondButton.Click += new EventHandler(this.OnButtonClick);
        this.thirdButton.ImageIndex = 1;
        this.thirdButton.ImageList = this.imageList;
        this.thirdButton.Location = new Point(0xcc, 0x7b);
        this.thirdButton.Name = StringLookup.GetString(-1399674095);
        this.thirdButton.Size = new Size(0x1a, 0x1a);
        this.thirdButton.TabIndex = 8;
        this.thirdButton.Tag = StringLookup.GetString(-1399670894);
        this.thirdButton.Text = StringLookup.GetString(-1399674078);
        this.thirdButton.Click += new EventHandler(this.OnButtonClick);
        this.fourthButton.ImageIndex = 3;
        this.fourthButton.ImageList = this.imageList;
        this.fourthButton.Location = new Point(0xcc, 0x97);
        this.fourthButton.Name = StringLookup.GetString(-1399674054);
        this.fourthButton.Size = new Size(0x1a, 0x1a);
        this.fourthButton.TabIndex = 9;
        this.fourthButton.Tag = StringLookup.GetString(-1399674026);
        this.fourthButton.Text = StringLookup.GetString(-1399674018);
        this.fourthButton.Click += new EventHandler(this.OnButtonClick);
        base.Controls.Add(this.fourthButton);
        base.Controls.Add(this.thirdButton);
        base.Controls.Add(this.secondButton);
        base.Controls.Add(this.firstButton);
        base.Controls.Add(this.rightPanel);
        base.Controls.Add(this.leftPanel);
        base.Name = StringLookup.GetString(-1399673998);
        base.Size = new Size(0x1b3, 0xf4);
        base.Resize += new EventHandler(this.OnControlResize);
        ((ISupportInitialize) this.leftPanel).EndInit();
        this.leftPanel.ResumeLayout(false);
        ((ISupportInitialize) this.leftList).EndInit();
        ((ISupportInitialize) this.rightPanel).EndInit();
        this.rightPanel.ResumeLayout(false);
        ((ISupportInitialize) this.rightList).EndInit();
        base.ResumeLayout(false);
    }
}

/// <summary>
/// Named result whose only state is the looked-up name passed to the NamedItem3 base.
/// </summary>
internal sealed class PlaceholderResult : NamedItem3
{
    public PlaceholderResult() : base(StringLookup.GetString(-1399714056))
    {
    }
}
