using System;

/// <summary>
/// Holds a required converter registry; null is rejected when constructed.
/// </summary>
internal sealed class DelegatingWrapper : IPageIndexer {
    private readonly IConverterRegistry converterRegistry;

    public DelegatingWrapper(IConverterRegistry registry) {
        if (registry == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399413469));
        converterRegistry = registry;
    }

    /// <summary>
    /// Opens the index editor on the named index for viewing.
    /// </summary>
    public void Index(IUserEditor editor, string name) {
        ((IBindingSource<IEditorPane, IPageStore>)converterRegistry.Resolve<IView>()).GetFirst().Detach(editor, name);
    }
}
