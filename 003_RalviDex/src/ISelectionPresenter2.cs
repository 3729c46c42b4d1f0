/// <summary>
/// The presenter SelectionPresenter2: its model (IDispatchRecord) and its view (IPageRegions).
/// </summary>
internal interface ISelectionPresenter2 : IProvider<IDispatchRecord, IPageRegions>
{
}
