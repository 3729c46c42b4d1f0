/// <summary>
/// A presenter that opens its view as a window and closes it again, over a model T and a view U.
/// </summary>
internal interface ICloseablePresenter<T, U>
{
}
