/// <summary>
/// The presenter CheckBinder: its model (IHandlerRegistry) and its view (IExclusionList).
/// </summary>
internal interface IDatabaseListPresenter : IProvider<IHandlerRegistry, IExclusionList>
{
}
