/// <summary>
/// A spin editor bound to a decimal value (the adapters over the editors implement it).
/// </summary>
internal interface SpinBinding : IValueHolder4<decimal>, IPageFlags
{
}
