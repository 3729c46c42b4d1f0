/// <summary>
/// The presenter ListBinder: its model (ILineTerminatorModel) and its view (ILineTerminatorView).
/// </summary>
internal interface IServerSelectionPresenter : IProvider<ILineTerminatorModel, ILineTerminatorView>
{
}
