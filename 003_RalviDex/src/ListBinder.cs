/// <summary>
/// Binds the line-parsing options live; each refresh reloads only the terminator list.
/// </summary>
internal class ListBinder : PresenterBase<ILineTerminatorModel, ILineTerminatorView>, IProvider<ILineTerminatorModel, ILineTerminatorView>, IServerSelectionPresenter
{
    public ListBinder(ILineTerminatorModel subject, ILineTerminatorView provider) : base(subject, provider)
    {
        BindingExtensions2.BindTextEditor(Subject.Terminator, Provider.TerminatorEditor);
        BindingExtensions2.BindTextEditor(Subject.Delimiter, Provider.DelimiterEditor);
        BindingExtensions2.BindIntegerEditor(Subject.SkipLines, Provider.SkipLinesEditor);
        BindingExtensions2.BindBoolEditor(Subject.HasHeader, Provider.HasHeaderEditor);
        BindingExtensions2.BindIntegerEditor(Subject.MaxLines, Provider.MaxLinesEditor);
    }

    protected override void UpdateView()
    {
        Provider.LoadTerminators(Subject.Terminators);
    }
}
