/// <summary>
/// The presenter ValueBinding2: its model (ITagCollection) and its view (IAssetList).
/// </summary>
internal interface IIndexListPresenter : IProvider<ITagCollection, IAssetList>
{
}
