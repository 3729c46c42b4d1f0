using System;

/// <summary>
/// Writes text items using the converter registry and the document tree
/// </summary>
internal sealed class HostedService : ITextItemWriter
{
    private readonly IConverterRegistry converterRegistry;

    private readonly IDocumentTree documentTree;

    public HostedService(IConverterRegistry converterRegistry, IDocumentTree documentTree)
    {
        // Both dependencies are checked up front, so a missing one throws at construction rather
        // than on first use.
        if (converterRegistry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413520));
        }

        if (documentTree == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413509));
        }

        this.converterRegistry = converterRegistry;
        this.documentTree = documentTree;
    }

    /// <summary>
    /// Opens a query page on the database, with the named collection selected; a page whose first
    /// load fails is not shown.
    /// </summary>
    public void WriteItem(IDocumentEntry entry, string text)
    {
        IFilterEditor editor = converterRegistry.Resolve<IFilterEditor>();
        if (editor.Open(entry, text))
        {
            documentTree.SetParentNode(editor);
        }
    }
}
