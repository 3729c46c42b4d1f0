/// <summary>
/// A check box bound to a bool value (the adapters over the editors implement it).
/// </summary>
internal interface CheckBinding : IValueHolder4<bool>, IPageFlags
{
}
