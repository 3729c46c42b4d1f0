/// <summary>
/// Sets the name of the document entry behind a node, using the node's tooltip only for user
/// editors.
/// </summary>
internal sealed class EntryMarkHandler : IPageMapper
{
    private readonly IItemNamer namer;

    public EntryMarkHandler(IItemNamer namer)
    {
        if (namer == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399414912));
        }

        this.namer = namer;
    }

    public void MapRecord(INodeBase node, MenuNode menu)
    {
        IDocumentEntry entry = ElementHelpers.AsElementNode(node);
        // Nodes that are not IUserEditor get an empty string rather than their tooltip.
        string tooltip = node is IUserEditor ? node.GetTooltip() : string.Empty;

        namer.SetItemName(entry, tooltip);
    }
}
