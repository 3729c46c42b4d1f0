/// <summary>
/// Menu node with fixed lookup-key text and title that reports itself available for every node,
/// never expands and has no image.
/// </summary>
internal sealed class PluginDescriptor : MenuNode
{
    public PluginDescriptor()
        : base(StringLookup.GetString(-1399654439))
    {
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }

    public override bool CanExpand()
    { return false; }

    public override System.Drawing.Image GetImage()
    {
        return null;
    }

    public override string Title()
    { return StringLookup.GetString(-1399654409); }
}
