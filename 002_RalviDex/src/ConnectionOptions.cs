/// <summary>
/// Passes an empty first value to ReplaceItem and reorders the remaining arguments.
/// </summary>
internal sealed class ConnectionOptions4 : ReplaceItem
{
    public ConnectionOptions4(string name, string first, string second, bool enabled)
        : base(string.Empty, name, enabled, first, second)
    {
    }
}
