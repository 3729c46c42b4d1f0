/// <summary>
/// Binds the model's two text values, two integer values and one bool value to the view's name,
/// host, port, use-max-size and max-size editors once in the constructor, and on each update
/// refills the host choices from the model's Names.
/// </summary>
internal class ListBinder : PresenterBase<IHighlightStyle, IKeyBindings>, IProvider<IHighlightStyle, IKeyBindings>, IServerSelectionPresenter
{
    public ListBinder(IHighlightStyle subject, IKeyBindings provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject().Normal, Provider().GetNameBinding());
        BindingExtensions2.BindTextEditor(Subject().Selected, Provider().GetHostBinding());
        BindingExtensions2.BindIntegerEditor(Subject().Cursor, Provider().GetPortBinding());
        BindingExtensions2.BindBoolEditor(Subject().Gap, Provider().GetUseMaxSizeBinding());
        BindingExtensions2.BindIntegerEditor(Subject().Highlighter, Provider().GetMaxSizeBinding());
    }

    protected override void UpdateView()
    {
        Provider().SetHostItems(Subject().Names);
    }
}
