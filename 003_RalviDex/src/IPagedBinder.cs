/// <summary>
/// A presenter that binds an options page model T to its dialog view U (ControlBinderBase and its
/// subclasses).
/// </summary>
internal interface IPagedBinder<T, U>
{
}
