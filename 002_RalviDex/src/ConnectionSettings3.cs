/// <summary>
/// Holds five connection values (host, database, collection, a timeout in seconds and a retry
/// count) and moves them to and from a settings store. The constructor fills defaults, SaveTo
/// writes each value through an ISettingsWriter, and LoadFrom reads each back through an
/// ISettingsStore with the same lookup keys. LoadFrom passes the current value as the fallback for
/// every read, so on a fresh instance any key the store lacks keeps its constructor default.
/// </summary>
[Priority(1)]
internal sealed class ConnectionSettings32 : IEntityWriter
{
    private string host;
    private string database;
    private string collection;
    private int timeoutSeconds;
    private int retryCount;

    /// <summary>
    /// Host, database and collection all start from the same looked-up string, the timeout starts
    /// at 100 and retries at 0; a LoadFrom with missing keys keeps these values.
    /// </summary>
    public ConnectionSettings32()
    {
        this.SetHost(StringLookup.GetString(-1399676256));
        this.SetDatabase(StringLookup.GetString(-1399676256));
        this.SetCollection(StringLookup.GetString(-1399676256));
        this.SetTimeoutSeconds(100);
        this.SetRetryCount(0);
    }

    /// <summary>
    /// Writes every field under its own key; the key strings must match those read back in
    /// LoadFrom or values are lost on reload.
    /// </summary>
    public void SaveTo(ISettingsWriter setter)
    {
        setter.SetStringFlag(StringLookup.GetString(-1399708281), this.GetHost(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399712868), this.GetDatabase(), false);
        setter.SetStringFlag(StringLookup.GetString(-1399708277), this.GetCollection(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399708257), this.GetTimeoutSeconds(), false);
        setter.SetIntFlag(StringLookup.GetString(-1399708253), this.GetRetryCount(), false);
    }

    public void LoadFrom(ISettingsStore reader, int span)
    {
        // The setters store values as given, with no range or null check, so whatever the store
        // returns for a key becomes the new value.
        this.SetHost(reader.GetString(StringLookup.GetString(-1399708281), this.GetHost(), false));
        this.SetDatabase(reader.GetString(StringLookup.GetString(-1399712868), this.GetDatabase(), false));
        this.SetCollection(reader.GetString(StringLookup.GetString(-1399708277), this.GetCollection(), false));
        this.SetTimeoutSeconds(reader.GetInt(StringLookup.GetString(-1399708257), this.GetTimeoutSeconds()));
        this.SetRetryCount(reader.GetInt(StringLookup.GetString(-1399708253), this.GetRetryCount()));
    }

    public string GetHost() => this.host;

    public void SetHost(string value) => this.host = value;

    public string GetDatabase() => this.database;

    public void SetDatabase(string value) => this.database = value;

    public string GetCollection() => this.collection;

    public void SetCollection(string value) => this.collection = value;

    public int GetTimeoutSeconds() => this.timeoutSeconds;

    public void SetTimeoutSeconds(int value) => this.timeoutSeconds = value;

    public int GetRetryCount() => this.retryCount;

    public void SetRetryCount(int value) => this.retryCount = value;
}
