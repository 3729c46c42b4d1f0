/*
 * Groups menu nodes under a fixed looked-up name passed to the ItemGroup base, with a fixed bitmap
 * as its image and another looked-up string as its title.
 */
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Groups a set of menu nodes.
/// </summary>
internal sealed class GroupNode : ItemGroup
{
    public GroupNode(IEnumerable<MenuNode> items)
        : base(StringLookup.GetString(-1399655231), items)
    {
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap17();
    }

    public override string Title()
    {
        return StringLookup.GetString(-1399655204);
    }
}
