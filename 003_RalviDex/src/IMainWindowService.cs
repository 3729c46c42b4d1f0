/// <summary>
/// The update checker's presenter: Subject() is the checker, Provider() its dialog.
/// </summary>
internal interface IMainWindowService : IProvider<IRefreshable, INavigable>
{
}
