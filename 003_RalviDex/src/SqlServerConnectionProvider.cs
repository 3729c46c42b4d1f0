/// <summary>
/// Keeps SQL Server connection settings as observable values, builds SqlConnection objects from
/// them, and keeps the visibility of the credential fields in step with the Statement() flag. The
/// constructor creates seven holders, subscribes a handler to each, and finishes by setting
/// visibility once. Every later change updates visibility and then raises the disconnectedState
/// handlers. CreateConnection reads the current values on each call, and ListViews uses it to list
/// databases. Disconnect validates the required settings, and Open only raises the connectedState
/// handlers.
/// </summary>
internal class SqlServerConnectionProvider : ISqlDatabase {
    private StringValue server;
    private BooleanValue integratedSecurity;
    private BooleanValue useSqlAuthentication;
    private StringValue userName;
    private StringValue password;
    private IntSetting timeout;
    private StringValue database;
    private SqlSettingsChangedHandler connectedState;
    private SqlRefreshedHandler disconnectedState;
    /// <summary>
    /// Each holder is assigned before its getter is used to subscribe, since the getter returns the
    /// field just set. Integrated security defaults to true and the connect timeout to 15; the
    /// other values use their holder's own default.
    /// </summary>
    public SqlServerConnectionProvider() {
        SetServer(new StringValue());
        Schema().AddChanging(OnServerChanged);
        SetIntegratedSecurity(new BooleanValue(true));
        Query().AddChanging(OnIntegratedSecurityChanged);
        SetUseSqlAuthentication(new BooleanValue());
        Statement().AddChanging(OnUseSqlAuthenticationChanged);
        SetUserName(new StringValue());
        Builder().AddChanging(OnUserNameChanged);
        SetPassword(new StringValue());
        Mapper().AddChanging(OnPasswordChanged);
        SetTimeout(new IntSetting(15));
        Options().AddChanging(OnTimeoutChanged);
        SetDatabase(new StringValue());
        Parser().AddChanging(OnDatabaseChanged);
        // Runs once after all holders exist, so user name and password visibility match the
        // initial Statement() value before any change event arrives.
        UpdateCredentialVisibility();
    }

    public void Open() {
        connectedState?.Invoke();
    }

    /// <summary>
    /// Returns whatever SqlServerInstances.GetServerNames yields; no connection is opened here.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> ListTables() {
        return SqlServerInstances.GetServerNames();
    }

    /// <summary>
    /// As an iterator, this creates and opens the connection only when enumeration starts, and
    /// closes it in finally. CreateConnection includes the database as the initial catalog when one
    /// is set.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> ListViews() {
         var connection = CreateConnection();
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
    /// Checks in order that the server is set, that the user name is set when Statement() is true,
    /// and that the database is set. The first failure throws; for example, an empty server
    /// together with an empty database reports only the server.
    /// </summary>
    public void Disconnect() {
        if (Schema().IsEmpty()) {
            throw new SqlServerConfigurationException("Server cannot be empty.");
        }
        if (Statement().Current() && Builder().IsEmpty()) {
            throw new SqlServerConfigurationException("User name cannot be empty.");
        }
        if (Parser().IsEmpty()) {
            throw new SqlServerConfigurationException("Database cannot be empty.");
        }
    }

    /// <summary>
    /// Integrated security is copied from Query() regardless of Statement(). User name and password
    /// are written only when Statement() is true, and the database only when it is non-empty.
    /// ToString yields the assembled connection string.
    /// </summary>
    public System.Data.SqlClient.SqlConnection CreateConnection() {
         System.Data.SqlClient.SqlConnectionStringBuilder builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
        builder.DataSource = Schema().Current();
        builder.IntegratedSecurity = Query().Current();
        if (Statement().Current()) {
            builder.UserID = Builder().Current();
            builder.Password = Mapper().Current();
        }
        builder.ConnectTimeout = Options().Current();
        if (!Parser().IsEmpty()) {
            builder.InitialCatalog = Parser().Current();
        }
        return new System.Data.SqlClient.SqlConnection(builder.ToString());
    }

    /// <summary>
    /// User name and password are both visible exactly when Statement() is true; setting it to
    /// false hides both.
    /// </summary>
    private void UpdateCredentialVisibility() {
        Builder().SetIsVisible(Statement().Current());
        Mapper().SetIsVisible(Statement().Current());
    }

    /// <summary>
    /// Visibility is updated before disconnectedState runs, so its subscribers already see the
    /// credential fields in their new state.
    /// </summary>
    private void OnSettingsChanged() {
        UpdateCredentialVisibility();
        disconnectedState?.Invoke();
    }

    public StringValue Schema() {
        return server;
    }

    private void SetServer(StringValue value) {
        server = value;
    }

    public BooleanValue Query() {
        return integratedSecurity;
    }

    private void SetIntegratedSecurity(BooleanValue value) {
        integratedSecurity = value;
    }

    public BooleanValue Statement() {
        return useSqlAuthentication;
    }

    private void SetUseSqlAuthentication(BooleanValue value) {
        useSqlAuthentication = value;
    }

    public StringValue Builder() {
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

    public IntSetting Options() {
        return timeout;
    }

    private void SetTimeout(IntSetting value) {
        timeout = value;
    }

    public StringValue Parser() {
        return database;
    }

    private void SetDatabase(StringValue value) {
        database = value;
    }

    /// <summary>
    /// Combines the handler with a snapshot and retries whenever another thread replaced
    /// connectedState in between, so concurrent subscriptions are not lost. The other three
    /// Add/Remove methods repeat this loop.
    /// </summary>
    public void AddConnectedState(SqlSettingsChangedHandler handler) {
         SqlSettingsChangedHandler current = connectedState;
         SqlSettingsChangedHandler expected;
        do {
            expected = current;
            SqlSettingsChangedHandler updated = (SqlSettingsChangedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref connectedState, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveConnectedState(SqlSettingsChangedHandler handler) {
         SqlSettingsChangedHandler current = connectedState;
         SqlSettingsChangedHandler expected;
        do {
            expected = current;
            SqlSettingsChangedHandler updated = (SqlSettingsChangedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref connectedState, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void AddDisconnectedState(SqlRefreshedHandler handler) {
         SqlRefreshedHandler current = disconnectedState;
         SqlRefreshedHandler expected;
        do {
            expected = current;
            SqlRefreshedHandler updated = (SqlRefreshedHandler) System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref disconnectedState, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    public void RemoveDisconnectedState(SqlRefreshedHandler handler) {
         SqlRefreshedHandler current = disconnectedState;
         SqlRefreshedHandler expected;
        do {
            expected = current;
            SqlRefreshedHandler updated = (SqlRefreshedHandler) System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref disconnectedState, updated, expected);
        } while (!ReferenceEquals(current, expected));
    }

    private void OnServerChanged(string value) {
        OnSettingsChanged();
    }

    private void OnIntegratedSecurityChanged(bool value) {
        OnSettingsChanged();
    }

    private void OnUseSqlAuthenticationChanged(bool value) {
        OnSettingsChanged();
    }

    private void OnUserNameChanged(string value) {
        OnSettingsChanged();
    }

    private void OnPasswordChanged(string value) {
        OnSettingsChanged();
    }

    private void OnTimeoutChanged(int value) {
        OnSettingsChanged();
    }

    private void OnDatabaseChanged(string value) {
        OnSettingsChanged();
    }
}
