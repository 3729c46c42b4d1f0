/// <summary>
/// The presenter QueryViewBinding: its model (IDataRow) and its view (IChartSeries).
/// </summary>
internal interface IQueryViewBinding : IPairedSource<IDataRow, IChartSeries>
{
}
