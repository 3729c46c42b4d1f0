/// <summary>
/// The server status window's presenter (ButtonPanelBinder).
/// </summary>
internal interface IServerPresenter2 : IPairedSource<IServerView2, IStatusView>
{
}
