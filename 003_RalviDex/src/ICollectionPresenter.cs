/// <summary>
/// The presenter CollectionPresenter: its model (IListBoxModel) and its view (ITreeModel).
/// </summary>
internal interface ICollectionPresenter : IPairedSource<IListBoxModel, ITreeModel>
{
}
