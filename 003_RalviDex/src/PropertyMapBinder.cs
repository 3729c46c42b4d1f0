/// <summary>
/// Binds two model commands to the view's apply and cancel commands, and the model's ServerName and
/// ConnectionString to the name and code editors, all in the constructor. OnApplying and
/// OnReverting are empty, so nothing is copied or detached later.
/// </summary>
internal class PropertyMapBinder : WindowPresenterBase<IFunctionEditorPresenter, IFunctionEditView>, ICloseablePresenter<IFunctionEditorPresenter, IFunctionEditView>, IPairedSource<IFunctionEditorPresenter, IFunctionEditView>, IObjectEditorPresenter
{
    public PropertyMapBinder(IFunctionEditorPresenter subject, IFunctionEditView provider, IBinder2 binder) : base(subject, provider, binder)
    {
        BindingExtensions.BindTo(Subject().ConnectCommand, Provider().ApplyCommand());
        BindingExtensions.BindTo(Subject().CancelCommand, Provider().CancelCommand());
        BindingExtensions2.BindTextEditor(Subject().ServerName, Provider().NameBinding());
        BindingExtensions2.BindTextEditor(Subject().ConnectionString, Provider().CodeBinding());
    }

    protected override void OnApplying()
    {
    }

    protected override void OnReverting()
    {
    }
}
