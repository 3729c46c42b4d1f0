/// <summary>
/// Binds the line-parsing options live; each refresh reloads only the terminator list.
/// </summary>
internal class ListBinder : PresenterBase<IHighlightStyle, IKeyBindings>, IProvider<IHighlightStyle, IKeyBindings>, IServerSelectionPresenter
{
    public ListBinder(IHighlightStyle subject, IKeyBindings provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject().Normal, Provider().Keys);
        BindingExtensions2.BindTextEditor(Subject().Selected, Provider().Modifiers);
        BindingExtensions2.BindIntegerEditor(Subject().Cursor, Provider().Bindings);
        BindingExtensions2.BindBoolEditor(Subject().Gap, Provider().Chords);
        BindingExtensions2.BindIntegerEditor(Subject().Highlighter, Provider().KeyMacros);
    }

    protected override void UpdateView()
    {
        Provider().SetShortcuts(Subject().Names);
    }
}
