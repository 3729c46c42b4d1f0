/// <summary>
/// The presenter FormPresenter: its model (ITableView) and its view (IFolderNode).
/// </summary>
internal interface IFormPresenter : IPairedSource<ITableView, IFolderNode>
{
}
