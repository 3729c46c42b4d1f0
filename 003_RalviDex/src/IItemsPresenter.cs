/// <summary>
/// The presenter ItemsPresenter: its model (IFileEntry) and its view (IRecordDocument).
/// </summary>
internal interface IItemsPresenter : IPairedSource<IFileEntry, IRecordDocument>
{
}
