using System;

internal sealed class ConverterDocumentHost : IDocumentHost
{
    private readonly IConverterRegistry _converterRegistry;

    public ConverterDocumentHost(IConverterRegistry converterRegistry)
    {
        // A null registry is rejected here, so the field is never null after construction.
        if (converterRegistry == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399413155));

        _converterRegistry = converterRegistry;
    }

    /// <summary>
    /// Opens the delete dialog on the given bucket; the presenter is resolved on each call.
    /// </summary>
    public void Bind(BindingNode node)
    {
        ((IHandlePair<IEditorView2, IErrorReporter>)_converterRegistry.Resolve<ICommandMarker>()).GetFirst().Bind(node);
    }
}
