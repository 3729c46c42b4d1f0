/// <summary>
/// Menu entry shown for every node, with a fixed bitmap and a title whose suffix depends on the
/// constructor flag.
/// </summary>
internal sealed class ImageLinkItem : MenuNode
{
    private readonly bool withSuffix;

    internal ImageLinkItem(bool withSuffix) : base(StringLookup.GetString(-1399416147))
    {
        this.withSuffix = withSuffix;
    }

    public override bool IsVisibleFor(INodeBase node)
    {
        return true;
    }

    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap05();
    }

    public override string Title()
    {
        // The flag passed at construction decides whether MenuNode.WithSuffix adds its suffix to
        // the title.
        return MenuNode.WithSuffix(StringLookup.GetString(-1399416315), withSuffix);
    }
}
