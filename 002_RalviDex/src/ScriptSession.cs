/// <summary>
/// Pairs a script connection with an options node. Both are fixed at construction because the
/// setters are private, and the getters return the stored references.
/// </summary>
internal sealed class ScriptSession2
{
    private IScriptConnection connection;
    private IDataNode options;
    public ScriptSession2(IScriptConnection connection, IDataNode options) {
        SetConnection(connection);
        SetOptions(options);
    }
    public IScriptConnection GetConnection() {
        return connection;
    }
    private void SetConnection(IScriptConnection value) {
        connection = value;
    }
    public IDataNode GetOptions() {
        return options;
    }
    private void SetOptions(IDataNode value) {
        options = value;
    }
}
