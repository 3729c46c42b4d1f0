/*
 * Maps a node to an element entry and sets that entry as the owner of the first item from the
 * injected model sync. The menu node argument is not used.
 */
using System;

internal sealed class RequestHandler2 : IPageMapper
{
    private readonly IModelSync modelSync;

    public RequestHandler2(IModelSync modelSync)
    {
        if (modelSync == null)
        {
            throw new ArgumentNullException(nameof(modelSync));
        }
        this.modelSync = modelSync;
    }

    public void MapRecord(INodeBase node, MenuNode menuNode)
    {
        IDocumentEntry entry = ElementHelpers.AsElementNode(node);
        this.modelSync.GetFirst().SetOwner(entry);
    }
}
