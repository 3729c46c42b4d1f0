/// <summary>
/// The mongodump window's presenter (ServerWindowPresenter).
/// </summary>
internal interface IServerPresenter : IPairedSource<IServerModel, IServerView>
{
}
