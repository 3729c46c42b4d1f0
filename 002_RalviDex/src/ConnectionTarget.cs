/// <summary>
/// A server, database and user triple that a metadata source lists for import.
/// </summary>
internal sealed class ConnectionTarget
{
    private readonly string serverName;
    private readonly string databaseName;
    private readonly string userName;

    public ConnectionTarget(string serverName, string databaseName, string userName)
    {
        this.serverName = serverName;
        this.databaseName = databaseName;
        this.userName = userName;
    }

    public string GetServerName()
    {
        return serverName;
    }

    public string GetDatabaseName()
    {
        return databaseName;
    }

    public string GetUserName()
    {
        return userName;
    }
}
