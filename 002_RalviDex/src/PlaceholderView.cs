/*
 * Menu entry with a fixed bitmap and a looked-up caption and title, reported as available for
 * every node it is asked about.
 */
using System.Drawing;

internal sealed class PlaceholderView : MenuNode
{
    public PlaceholderView()
        : base(StringLookup.GetString(-1399655986))
    {
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap11();
    }

    public override string Title()
    {
        return StringLookup.GetString(-1399655970);
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }
}
