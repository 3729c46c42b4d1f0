/// <summary>
/// The presenter FlagBinding: its model (IItemSet) and its view (IValueList).
/// </summary>
internal interface INodeListPresenter : IProvider<IItemSet, IValueList>
{
}
