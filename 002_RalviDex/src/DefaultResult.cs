/// <summary>
/// Named result whose name is a fixed string from the lookup table.
/// </summary>
internal sealed class DefaultResult : NamedItem3
{
    public DefaultResult() : base(StringLookup.GetString(-1399670158))
    {
    }
}
