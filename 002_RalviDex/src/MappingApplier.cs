/// <summary>
/// Pushes the status bar's content and commands to the page catalog.
/// </summary>
internal sealed class MappingApplier : BindingBase<IStatusBar, IPageCatalog>, IViewBinding, IHandlePair<IStatusBar, IPageCatalog>
{
    public MappingApplier(IStatusBar first, IPageCatalog second) : base(first, second)
    {
    }

    /// <inheritdoc />
    protected override void PushToView()
    {
        // Content is shown before the commands are bound to the presenter.
        this.GetSecond().ShowContent(this.GetFirst().GetCopiedText());
        BindingExtensions22.BindOptions(this.GetFirst().CopyCommand(), this.GetSecond().GetPresenter());
    }
}
