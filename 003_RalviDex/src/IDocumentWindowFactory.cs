/// <summary>
/// The LINQ query window's presenter: its model and its view.
/// </summary>
internal interface IDocumentWindowFactory : IPairedSource<IMenuButton, IQueryEditor3>
{
}
