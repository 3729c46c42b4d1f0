/// <summary>
/// A button or bar item whose caption, enabled, hidden and locked states follow a bound value.
/// </summary>
internal interface ButtonSet : IPageFlags
{
}
