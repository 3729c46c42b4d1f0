/// <summary>
/// Returns a pair of reference-type handles: T0 must implement IPageActions, and T1 must implement
/// IFormLayout.
/// </summary>
internal interface IHandlePair<T0, T1> where T0 : class, IPageActions where T1 : class, IFormLayout
{
    T0 GetFirst();
    T1 GetSecond();
}
