/*
 * Menu node with a fixed lookup-string key and title and a bitmap from ImageResources4.
 */
using System.Drawing;

internal sealed class ImageDescriptor2 : MenuNode
{
    public ImageDescriptor2() : base(StringLookup.GetString(-1399655058))
    {
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap03();
    }

    public override string Title()
    {
        return StringLookup.GetString(-1399655044);
    }
}
