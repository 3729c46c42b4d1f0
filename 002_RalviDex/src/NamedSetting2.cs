/// <summary>
/// ReplaceItem whose first base argument is always one fixed lookup string.
/// </summary>
internal sealed class NamedSetting2 : ReplaceItem
{
    internal NamedSetting2(string name, bool enabled, string oldValue, string newValue)
        : base(StringLookup.GetString(-1399790609), name, enabled, oldValue, newValue)
    {
    }
}
