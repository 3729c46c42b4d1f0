/// <summary>
/// Asks the user to confirm dropping the named index through ISchemaLookup.IsActive, then drops it
/// from the editor's collection. Any exception from the drop goes to IErrorLogger2.ShowError and
/// yields false, as does a declined prompt. A null registry is rejected in the constructor.
/// </summary>
internal sealed class TreeHostHandler : BaseHandler
{
    private readonly IConverterRegistry _Registry;

    public TreeHostHandler(IConverterRegistry registry)
    {
        if (registry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399413152));
        }
        _Registry = registry;
    }

    /// <summary>
    /// Drops the named index after the user confirms; true only when it was dropped.
    /// </summary>
    public bool Find(IUserEditor editor, string name)
    {
        if (!_Registry.Resolve<ISchemaLookup>().IsActive(string.Format("Do you really want to drop index '{0}'?", name)))
        {
            return false;
        }
        try
        {
            editor.GetCollection().Indexes.DropOne(name);
            return true;
        }
        catch (System.Exception ex)
        {
            _Registry.Resolve<IErrorLogger2>().ShowError(ex);
            return false;
        }
    }
}
