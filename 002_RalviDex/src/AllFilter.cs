using System.Drawing;

/// <summary>
/// A menu node shown for every node, with an on/off suffix in its title.
/// </summary>
internal sealed class AllFilter : MenuNode
{
    private readonly bool referenceState;

    /// <summary>
    /// The flag is fixed at construction and affects only the title suffix.
    /// </summary>
    internal AllFilter(bool referenceState) : base(StringLookup.GetString(-1399416510))
    {
        this.referenceState = referenceState;
    }

    /// <summary>
    /// Visible for every node, whatever the source.
    /// </summary>
    public override bool IsVisibleFor(INodeBase source)
    {
        return true;
    }

    public override Image GetImage()
    {
        return ImageResources7.LoadBitmap32();
    }

    public override string Title()
    {
        return MenuNode.WithSuffix(StringLookup.GetString(-1399416493), this.referenceState);
    }
}
