/// <summary>
/// The presenter of a script query view (QueryViewBase and the shell's QueryViewBinding), over a
/// model T and a view U.
/// </summary>
internal interface IQueryViewPresenter<T, U>
{
}
