/// <summary>
/// Relays two model events to the console view: an opening event shows its text, and a closing
/// event sets the view label from the model. RebindViews removes both handlers, and CreateBindings
/// does nothing.
/// </summary>
class NamePresenter : WindowPresenterBase2<IEditorSurface, IHttpConsoleForm>, INameScreen
{
    public NamePresenter(IEditorSurface model, IHttpConsoleForm view, IBindingSource bindingSource) :
        base(model, view, bindingSource)
    {
        this.First.AddOpening(this.OnNameWrite);
        this.First.AddClosing(this.OnNameRead);
    }

    private void OnNameRead()
    {
        this.Second.SetLabel(this.First.GetLabel());
    }

    private void OnNameWrite(string text)
    {
        this.Second.ShowText(text);
    }

    protected override void CreateBindings()
    {
    }

    protected override void RebindViews()
    {
        this.First.RemoveOpening(this.OnNameWrite);
        this.First.RemoveClosing(this.OnNameRead);
    }
}
