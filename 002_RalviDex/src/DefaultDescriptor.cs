/// <summary>
/// Default type name settings
/// </summary>
internal sealed class DefaultDescriptor : TypeNameProvider
{
    public override string GetBuildNumber()
    {
        return StringLookup.GetString(-1399708627);
    }

    /// <summary>
    /// Hard-wired to false, so no setting or stored state can turn this descriptor on.
    /// </summary>
    public override bool IsEnabled()
    {
        return false;
    }

    public override int GetRetryCount()
    {
        return 14;
    }
}
