/// <summary>
/// A presenter that binds its model T to its view U for as long as the window is open.
/// </summary>
internal interface IBindablePresenter<T, U>
{
}
