/// <summary>
/// The mongorestore window's presenter (DatabaseWindowPresenter).
/// </summary>
internal interface IDatabasePresenter : IPairedSource<IReportNode, ISymbolView>
{
}
