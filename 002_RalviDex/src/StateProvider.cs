using System;

internal sealed partial class StateProvider : ICommandDispatcher
{
    private readonly IConverterRegistry _converterRegistry;

    /// <summary>
    /// A null registry is rejected here so later calls need no null check.
    /// </summary>
    public StateProvider(IConverterRegistry converterRegistry)
    {
        if (converterRegistry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399412809));
        }
        _converterRegistry = converterRegistry;
    }

    /// <summary>
    /// Opens the index editor on a copy of the named index; the handler gets the result.
    /// </summary>
    public void Dispatch(IUserEditor editor, string command, IAsyncHandler handler)
    {
        ((IBindingSource<IEditorPane, IPageStore>)_converterRegistry.Resolve<IView>()).GetFirst().Attach(editor, command, handler);
    }
}
