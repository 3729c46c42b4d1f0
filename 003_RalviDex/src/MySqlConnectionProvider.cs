/// <summary>
/// Keeps MySQL connection settings as observable values and turns them into MySqlConnection
/// objects. The constructor creates the server, port, user name, password, database and timeout
/// holders and subscribes to each one's change event. Editing any of them therefore runs
/// OnSettingsChanged, which raises the disconnected handlers. BuildConnection reads the current
/// values every time it is called, and both CreateConnection and ListTables go through it, so a new
/// connection reflects the latest settings. Close checks that server and database are set, and Open
/// only raises the connected handlers.
/// </summary>
internal class MySqlConnectionProvider : IMySqlDatabase {
    private StringValue server;
    private IntSetting port;
    private StringValue userName;
    private StringValue password;
    private StringValue database;
    private readonly IntSetting timeout;
    private MySqlSettingsChangedHandler connected;
    private MySqlRefreshedHandler disconnected;
    /// <summary>
    /// Seconds used for both the command timeout and the connection timeout in BuildConnection.
    /// </summary>
    private const int DefaultTimeout = 30;
    /// <summary>
    /// Each setter must run before the getter on the following line, because the getter returns the
    /// field just filled. Defaults are server localhost, port 3306 and timeout 30; the other values
    /// use StringValue's own default.
    /// </summary>
    public MySqlConnectionProvider() {
        SetServer(new StringValue("localhost"));
        Schema().AddChanging(OnServerChanged);
        SetPort(new IntSetting(3306));
        Options().AddChanging(OnPortChanged);
        SetUserName(new StringValue());
        Filter().AddChanging(OnUserNameChanged);
        SetPassword(new StringValue());
        Mapper().AddChanging(OnPasswordChanged);
        SetDatabase(new StringValue());
        Parser().AddChanging(OnDatabaseChanged);
        timeout = new IntSetting(DefaultTimeout);
        Settings().AddChanging(OnTimeoutChanged);
    }

    public void Open() {
        connected?.Invoke();
    }

    /// <summary>
    /// As an iterator, this body runs only when the result is enumerated. The connection is built
    /// and opened at the first MoveNext, and the finally block closes it when enumeration ends or
    /// the enumerator is disposed early. The database setting is left out, so the list can be read
    /// before a database is chosen.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> ListTables() {
         var connection = BuildConnection(false);
        connection.Open();
        try {
            System.Data.DataTable databases = connection.GetSchema("Databases");
            foreach (System.Data.DataRow row in databases.Rows) {
                yield return row["database_name"].ToString();
            }
        } finally {
            connection.Close();
        }
    }

    /// <summary>
    /// Performs validation only: it throws MySqlConfigurationException if server or database is
    /// empty, and otherwise leaves the object unchanged.
    /// </summary>
    public void Close() {
        if (Schema().IsEmpty()) {
            throw new MySqlConfigurationException("Server cannot be empty.");
        }
        if (Parser().IsEmpty()) {
            throw new MySqlConfigurationException("Database cannot be empty.");
        }
    }

    public MySql.Data.MySqlClient.MySqlConnection CreateConnection() {
        return BuildConnection();
    }

    /// <summary>
    /// The database is added only when includeDatabase is true and the database value is non-empty;
    /// ListTables passes false, so it connects to the server alone. The true argument to
    /// GetConnectionString keeps the password in the returned string.
    /// </summary>
    private MySql.Data.MySqlClient.MySqlConnection BuildConnection(bool includeDatabase = true) {
        MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder { Server = Schema().Current(), Port = (uint)Options().Current(), UserID = Filter().Current(), Password = Mapper().Current(), DefaultCommandTimeout = (uint)Settings().Current(), ConnectionTimeout = (uint)Settings().Current(), ConnectionLifeTime = 0 };
        if (includeDatabase && !Parser().IsEmpty()) {
            builder.Database = Parser().Current();
        }
        return new MySql.Data.MySqlClient.MySqlConnection(builder.GetConnectionString(true));
    }

    /// <summary>
    /// Common target of all six change handlers; the value each handler receives is ignored.
    /// </summary>
    private void OnSettingsChanged() {
        disconnected?.Invoke();
    }

    public StringValue Schema() {
        return server;
    }

    private void SetServer(StringValue value) {
        server = value;
    }

    public IntSetting Options() {
        return port;
    }

    private void SetPort(IntSetting value) {
        port = value;
    }

    public StringValue Filter() {
        return userName;
    }

    private void SetUserName(StringValue value) {
        userName = value;
    }

    public StringValue Mapper() {
        return password;
    }

    private void SetPassword(StringValue value) {
        password = value;
    }

    public StringValue Parser() {
        return database;
    }

    private void SetDatabase(StringValue value) {
        database = value;
    }

    public IntSetting Settings() {
        return timeout;
    }

    /// <summary>
    /// Same compare-and-swap loop as in ChangeNotifier: it retries until the combined list is
    /// published over an unchanged snapshot. The other three Add/Remove methods repeat it for
    /// connected and disconnected.
    /// </summary>
    public void AddConnected(MySqlSettingsChangedHandler handler) {
         MySqlSettingsChangedHandler current = connected;
         MySqlSettingsChangedHandler expected;
        do {
            expected = current;
            MySqlSettingsChangedHandler updated = (MySqlSettingsChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref connected, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveConnected(MySqlSettingsChangedHandler handler) {
         MySqlSettingsChangedHandler current = connected;
         MySqlSettingsChangedHandler expected;
        do {
            expected = current;
            MySqlSettingsChangedHandler updated = (MySqlSettingsChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref connected, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void AddDisconnected(MySqlRefreshedHandler handler) {
         MySqlRefreshedHandler current = disconnected;
         MySqlRefreshedHandler expected;
        do {
            expected = current;
            MySqlRefreshedHandler updated = (MySqlRefreshedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref disconnected, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveDisconnected(MySqlRefreshedHandler handler) {
         MySqlRefreshedHandler current = disconnected;
         MySqlRefreshedHandler expected;
        do {
            expected = current;
            MySqlRefreshedHandler updated = (MySqlRefreshedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref disconnected, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    private void OnServerChanged(string value) {
        OnSettingsChanged();
    }

    private void OnPortChanged(int value) {
        OnSettingsChanged();
    }

    private void OnUserNameChanged(string value) {
        OnSettingsChanged();
    }

    private void OnPasswordChanged(string value) {
        OnSettingsChanged();
    }

    private void OnDatabaseChanged(string value) {
        OnSettingsChanged();
    }

    private void OnTimeoutChanged(int value) {
        OnSettingsChanged();
    }
}
