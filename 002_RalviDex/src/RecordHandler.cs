/// <summary>
/// Maps a menu item by converting the node through ElementHelpers into a document entry and a name
/// and passing both to IPageWriter.Write; menuNode is not used.
/// </summary>
internal sealed class RecordHandler : IPageMapper {
    private readonly IPageWriter pageWriter;

    public RecordHandler(IPageWriter pageWriter) {
        this.pageWriter = pageWriter ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399415642));
    }

    public void MapRecord(INodeBase node, MenuNode menuNode) {
        IDocumentEntry entry = ElementHelpers.AsElementNode(node);
        var name = ElementHelpers.GetNameOrEmpty(node);
        pageWriter.Write(entry, name);
    }
}
