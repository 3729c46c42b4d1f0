/*
 * A holder of menu nodes that shows no image and whose name is rebuilt from the item count each
 * time its items are replaced.
 */
using System.Collections.Generic;
using System.Drawing;

internal sealed class CountedGroup : ItemHolder<INodeCollection>
{
    public CountedGroup(IEnumerable<MenuNode> items) : base(StringLookup.GetString(-1399655319), items)
    {
        SetName(StringLookup.GetString(-1399655037));
    }

    public override void SetItems(INodeBase[] nodes)
    {
        base.SetItems(nodes);
        // The count is read back after the base stores the nodes, so three nodes give the
        // looked-up prefix, then "3", then the looked-up suffix.
        SetName($"{StringLookup.GetString(-1399655005)}{GetItems().Length}{StringLookup.GetString(-1399654985)}");
    }

    public override Image GetImage()
    { return null; }
}
