/// <summary>
/// The presenter TextFieldBinder: its model (IMainModel) and its view (IMainView).
/// </summary>
internal interface IServerWindowPresenter : IPairedSource<IMainModel, IMainView>
{
}
