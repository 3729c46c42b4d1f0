/// <summary>
/// The presenter ValueBinding: its model (ISourceList) and its view (ITargetList).
/// </summary>
internal interface IStoreListPresenter : IProvider<ISourceList, ITargetList>
{
}
