using System;

/// <summary>
/// Entry writer holding a converter registry; a null registry is rejected.
/// </summary>
internal sealed class ContextHolder5 : IEntryWriter
{
    private readonly IConverterRegistry registry;

    public ContextHolder5(IConverterRegistry protocol)
    {
        if (protocol == null)
        {
            throw new ArgumentNullException(nameof(protocol));
        }

        registry = protocol;
    }

    /// <summary>
    /// Opens the index editor for a new index on the collection; the handler gets the result.
    /// </summary>
    public void Write(IUserEditor editor, IAsyncHandler handler)
    {
        ((IBindingSource<IEditorPane, IPageStore>)registry.Resolve<IView>()).GetFirst().Attach(editor, handler);
    }
}
