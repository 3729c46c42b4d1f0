/// <summary>
/// A presenter that loads its model T into a view U and keeps them in step.
/// </summary>
internal interface ILoadablePresenter<T, U>
{
}
