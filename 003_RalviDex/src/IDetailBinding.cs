/// <summary>
/// The presenter DetailBinding: its model (IChangeNotifier) and its view (IColumnCollection).
/// </summary>
internal interface IDetailBinding : IPairedSource<IChangeNotifier, IColumnCollection>
{
}
