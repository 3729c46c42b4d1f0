/// <summary>
/// A fixed menu node named "gridfs" and titled "database-export" that is available for every node,
/// never expands and shows no image.
/// </summary>
internal sealed class PlaceholderNode : MenuNode
{
    public PlaceholderNode() : base("gridfs")
    {
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }

    public override System.Drawing.Image GetImage()
    { return null; }

    public override string Title()
    { return "database-export"; }

    public override bool CanExpand()
    { return false; }
}
