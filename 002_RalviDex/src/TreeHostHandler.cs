internal sealed class TreeHostHandler : BaseHandler
{
    private readonly IConverterRegistry _Registry;

    /// <summary>
    /// Fails at construction so a handler never exists without a converter registry.
    /// </summary>
    public TreeHostHandler(IConverterRegistry registry)
    {
        if (registry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399413152));
        }
        _Registry = registry;
    }
}
