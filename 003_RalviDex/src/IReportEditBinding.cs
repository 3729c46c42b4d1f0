/// <summary>
/// The presenter ReportEditBinding: its model (IDataGridModel) and its view (IDocumentSet).
/// </summary>
internal interface IReportEditBinding : IPairedSource<IDataGridModel, IDocumentSet>
{
}
