/// <summary>
/// The presenter SimpleValueBinder: its model (IRuleSet) and its view (IRenamable).
/// </summary>
internal interface IToolMenuPresenter : IProvider<IRuleSet, IRenamable>
{
}
