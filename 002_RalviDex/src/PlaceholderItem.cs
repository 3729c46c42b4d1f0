/*
 * A menu node with a fixed title, available for every node, never expandable and shown with no
 * image.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

internal sealed class PlaceholderItem : MenuNode
{
    public PlaceholderItem() : base("SQLite connection manager")
    {
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }

    public override bool CanExpand()
    {
        return false;
    }

    public override Image GetImage()
    {
        return null;
    }

    public override string Title()
    {
        return "SQLite connection manager";
    }
}
