/*
 * Handles a menu action on a node by converting the sender to a document entry and subscribing it
 * to the export service, which must not be null.
 */
using System;

internal sealed class RequestHandler3 : IPageMapper
{
    private readonly IExportService exportService;

    public RequestHandler3(IExportService exportService)
    {
        this.exportService = exportService ?? throw new ArgumentNullException(StringLookup.GetString(-1399415472));
    }

    public void MapRecord(INodeBase sender, MenuNode e)
    {
        IDocumentEntry entry = ElementHelpers.AsElementNode(sender);
        exportService.Subscribe(entry, false, string.Empty);
    }
}
