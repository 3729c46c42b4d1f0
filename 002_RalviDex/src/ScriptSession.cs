/// <summary>
/// Holds a connection and its options together; both are fixed at construction because the setters
/// are private.
/// </summary>
internal sealed class ScriptSession2
{
    private wg connection;
    private IDataNode options;
    public ScriptSession2(wg connection, IDataNode options) {
        SetConnection(connection);
        SetOptions(options);
    }
    public wg GetConnection() {
        return connection;
    }
    private void SetConnection(wg value) {
        connection = value;
    }
    public IDataNode GetOptions() {
        return options;
    }
    private void SetOptions(IDataNode value) {
        options = value;
    }
}
