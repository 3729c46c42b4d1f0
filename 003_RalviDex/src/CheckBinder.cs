/// <summary>
/// Passes the model's Names list to the view's Exclude call each time the view is updated.
/// </summary>
internal class CheckBinder(IHandlerRegistry subject, IExclusionList provider) : PresenterBase<IHandlerRegistry, IExclusionList>(subject, provider), IProvider<IHandlerRegistry, IExclusionList>, IDatabaseListPresenter
{
    protected override void UpdateView()
    {
        Provider().Exclude(Subject().Names());
    }
}
