/// <summary>
/// The export wizard's presenter (MainPresenter): its model and its wizard form.
/// </summary>
internal interface IDocumentService : IPairedSource<IGridControl, IViewController>
{
}
