using System;

/// <summary>
/// Keeps the converter registry and document tree it is given. Both are required.
/// </summary>
internal sealed class ConfiguredWorker : IQueryHandler {
    private readonly IConverterRegistry converterRegistry;

    private readonly IDocumentTree documentTree;

    /// <summary>
    /// Init
    /// </summary>
    public ConfiguredWorker(IConverterRegistry converterRegistry, IDocumentTree documentTree) {
        // Throws at construction so that a missing dependency fails early and not on later use.
        this.converterRegistry = converterRegistry ?? throw new ArgumentNullException(StringLookup.GetString(-1399412839));
        this.documentTree = documentTree ?? throw new ArgumentNullException(StringLookup.GetString(-1399412820));
    }

    /// <summary>
    /// Opens the duplicate page on the collection's database with the collection as source.
    /// </summary>
    public void Handle(IUserEditor editor) {
        IDatabaseBrowser page = converterRegistry.Resolve<IDatabaseBrowser>();
        if (page.CanAccess(editor.GetEntry(), editor.GetTooltip()))
            documentTree.SetParentNode(page);
    }
}
