/// <summary>
/// Presenter between a filter view and a renamable model. When the view reports completion, the
/// model is renamed to the view's current filter text; when the view reports failure, the model is
/// relabelled with the failure text. Both handlers are attached in the constructor and removed in
/// DetachHandlers, and initialisation does nothing more.
/// </summary>
internal sealed class ValueBinder : ViewPresenterBase<IPageFilter, IRenamable>, IBindingTarget, IPresenterBinding<IPageFilter, IRenamable>, IBindingSource<IPageFilter, IRenamable>
{
    public ValueBinder(IPageFilter view, IRenamable model, ViewContext context) : base(view, model, context)
    {
        this.GetFirst().AddFailed(new StringCallback(this.OnFailed));
        this.GetFirst().AddCompleted(new FinishHandler(this.OnCompleted));
    }

    private void OnCompleted()
    {
        this.GetSecond().Rename(this.GetFirst().GetFilterText());
    }

    private void OnFailed(string text)
    {
        this.GetSecond().Relabel(text);
    }

    protected override void OnInitialize()
    {
    }

    protected override void DetachHandlers()
    {
        this.GetFirst().RemoveFailed(new StringCallback(this.OnFailed));
        this.GetFirst().RemoveCompleted(new FinishHandler(this.OnCompleted));
    }
}
