/// <summary>
/// The presenter ValueBinding: its model (ISourceGroup) and its view (IEntryBatch).
/// </summary>
internal interface IStoreListPresenter : IProvider<ISourceGroup, IEntryBatch>
{
}
