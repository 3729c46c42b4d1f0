/*
 * Describes the tree's root node, which has a fixed tooltip, no context menu and an icon loaded
 * once and shared. Its menu list holds seven fixed entries in a set order, with two of them marked
 * selected, followed by the factory's default items. Its index entries are built from its
 * children.
 */
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The root node of the tree with its menu entries.
/// </summary>
internal sealed class RootItem : OwnedItemBase, IIndexProvider
{
    /// <summary>
    /// Static, so every root node reuses the same bitmap after the first load.
    /// </summary>
    private static Bitmap documentImage;

    internal RootItem(IDocumentEntry entry) : base(StringLookup.GetString(-1399450848), entry)
    {
    }

    /// <inheritdoc />
    public override EntityBase GetMenu()
    {
        return null;
    }

    protected override ItemList GetDataSource()
    {
        // The array positions set the menu order, so moving an entry here changes where it
        // appears.
        MenuNode[] nodes = new MenuNode[7];
        nodes[0] = new NewItemAction();
        nodes[1] = ItemFactory.CreateBahItem();
        nodes[2] = ItemFactory.CreateCgtItem();
        nodes[3] = ItemFactory.CreateIxItem();
        ToolDescriptor tool = new ToolDescriptor();
        // The tool entry and the label rule are the only entries here marked selected before the
        // list is built.
        tool.SetSelected(true);
        nodes[4] = tool;
        nodes[5] = new ImageDescriptor2();
        DefaultLabelRule rule = new DefaultLabelRule();
        rule.SetSelected(true);
        nodes[6] = rule;
        ItemList items = new ItemList(nodes);
        // The default items are appended after the seven fixed entries, so they always come last.
        ItemFactory.AddDefaultItems(items, false);
        return items;
    }

    public IEnumerable<ElementDescriptor> GetIndexes()
    {
        // Builds index entries from this node's children, tagged with a looked-up string.
        return ElementHelpers.BuildChildEntries(this, StringLookup.GetString(-1399656961));
    }

    /// <inheritdoc />
    public override string GetTooltip()
    {
        return StringLookup.GetString(-1399738855);
    }

    /// <inheritdoc />
    public override Image GetImage()
    {
        // The bitmap is loaded on the first call and cached in the static field for later calls.
        return documentImage ?? (documentImage = ImageResources7.LoadBitmap02());
    }
}
