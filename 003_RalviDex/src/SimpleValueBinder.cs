/// <summary>
/// Renames the view with the model's Description each time the view is updated.
/// </summary>
internal class SimpleValueBinder(IRuleSet subject, IRenamable provider) : PresenterBase<IRuleSet, IRenamable>(subject, provider), IProvider<IRuleSet, IRenamable>, IToolMenuPresenter
{
    protected override void UpdateView()
    {
        Provider().Rename(Subject().Description());
    }
}
