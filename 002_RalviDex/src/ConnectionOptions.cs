internal sealed class ConnectionOptions : ReplaceItem
{
    public ConnectionOptions(string name, string first, string second, bool enabled)
        : base(string.Empty, name, enabled, first, second)
    {
    }
}
