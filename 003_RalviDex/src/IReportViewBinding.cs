/// <summary>
/// The presenter ReportViewBinding: its model (ISelectionModel) and its view (IListModel).
/// </summary>
internal interface IReportViewBinding : IPairedSource<ISelectionModel, IListModel>
{
}
