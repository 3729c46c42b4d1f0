/// <summary>
/// A menu node that is available for every node, never expands, shows no image, and takes both its
/// name and its title from StringLookup.
/// </summary>
internal sealed class BlankNode : MenuNode
{
    public BlankNode() : base(StringLookup.GetString(-1399655953))
    {
    }

    public override bool IsAvailableFor(INodeBase node)
    {
        return true;
    }

    public override bool CanExpand()
    { return false; }

    public override System.Drawing.Image GetImage()
    { return null; }

    public override string Title()
    { return StringLookup.GetString(-1399655943); }
}
