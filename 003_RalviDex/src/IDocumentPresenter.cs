/// <summary>
/// The presenter DocumentBinder: its model (IGridView) and its view (IPanelContent).
/// </summary>
internal interface IDocumentPresenter : IPairedSource<IGridView, IPanelContent>
{
}
