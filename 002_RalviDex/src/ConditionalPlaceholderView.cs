/*
 * Menu entry visible for every node, with a fixed bitmap and a looked-up title whose suffix
 * depends on the flag given to the constructor.
 */
using System.Drawing;
using System.Windows.Forms;


internal sealed class ConditionalPlaceholderView : MenuNode
{
    public ConditionalPlaceholderView(bool showSuffix)
        : base(StringLookup.GetString(-1399682834))
    {
        this.showSuffix = showSuffix;
    }

    public override bool IsVisibleFor(INodeBase node)
    {
        return true;
    }

    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap13();
    }

    public sealed override string Title()
    {
        return MenuNode.WithSuffix(StringLookup.GetString(-1399655252), this.showSuffix);
    }

    private readonly bool showSuffix;
}
