using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal sealed class CustomToolTemplate : MenuNode
{
    /// <summary>
    /// A fixed menu entry that can be used on any node and has no children.
    /// </summary>
    public CustomToolTemplate() : base(StringLookup.GetString(-1399654645))
    {
    }
    public override bool IsAvailableFor(INodeBase a)
    {
        return true;
    }
    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap08();
    }
    public override bool CanExpand()
    {
        return false;
    }
    public override string Title()
    {
        return StringLookup.GetString(-1399654626);
    }
}
