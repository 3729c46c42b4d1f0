/// <summary>
/// The presenter PageOptionsBinder: its model (IDocumentSource) and its view (ILayoutSlots).
/// </summary>
internal interface IDataExportPresenter : IProvider<IDocumentSource, ILayoutSlots>
{
}
