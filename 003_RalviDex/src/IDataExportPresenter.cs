/// <summary>
/// The presenter PageOptionsBinder: its model (IDocumentSource3) and its view (ILayoutSlots).
/// </summary>
internal interface IDataExportPresenter : IProvider<IDocumentSource3, ILayoutSlots>
{
}
