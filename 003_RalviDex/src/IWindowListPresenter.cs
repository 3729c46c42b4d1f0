/// <summary>
/// The presenter WindowListPresenter: its model (IItemCollection) and its view (IBindable).
/// </summary>
internal interface IWindowListPresenter : IPairedSource<IItemCollection, IBindable>
{
}
