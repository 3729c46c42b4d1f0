/*
 * Observable MySQL connection settings for host, port, user, password, database and timeout, each
 * held in a TextObservable or IntegerValue. A change to any of the six values raises RowChanged
 * through RaiseChanged. GetConnection builds a MySqlConnection from the current values.
 * GetDatabaseNames lists databases over a connection that leaves the database name out. Connect
 * raises TableChanged, deactivates all six values and drops every subscriber.
 */
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

internal sealed class MySqlSettings : IItemSource2
{
    private TextObservable host;
    private IntegerValue port;
    private TextObservable userName;
    private TextObservable password;
    private TextObservable database;
    private readonly IntegerValue timeout;
    private event VoidHandler TableChanged;
    private event FlushCallback RowChanged;

    public MySqlSettings()
    {
        host = new TextObservable(StringLookup.GetString(-1399679682));
        GetTables().AddChangedHandler(OnHostChanged);
        // 3306 is MySQL's standard port; the timeout below starts at 30.
        port = new IntegerValue(3306);
        GetTableSchema().AddChangedHandler(OnPortChanged);
        userName = new TextObservable();
        GetViews().AddChangedHandler(OnUserNameChanged);
        password = new TextObservable();
        GetProcedures().AddChangedHandler(OnPasswordChanged);
        database = new TextObservable();
        GetFunctions().AddChangedHandler(OnDatabaseChanged);
        timeout = new IntegerValue(30);
        // Timeout uses a lambda where the other five values use named handlers, but all of them
        // end in RaiseChanged.
        GetTimeout().AddChangedHandler((int value) => RaiseChanged());
    }

    /// <summary>
    /// TableChanged fires before the values are deactivated and both events are set to null, so
    /// subscribers get one last notification and none after it.
    /// </summary>
    public void Connect()
    {
        TableChanged?.Invoke();
        GetTables().Deactivate();
        GetTableSchema().Deactivate();
        GetViews().Deactivate();
        GetProcedures().Deactivate();
        GetFunctions().Deactivate();
        GetTimeout().Deactivate();
        TableChanged = null;
        RowChanged = null;
    }

    /// <summary>
    /// Iterator method: the connection opens only when enumeration starts, and the finally block
    /// closes it when enumeration ends or the enumerator is disposed early. A caller that never
    /// enumerates opens nothing.
    /// </summary>
    public IEnumerable<string> GetDatabaseNames()
    {
        // Passing false leaves Database out of the connection string.
        MySqlConnection connection = GetConnection(false);
        connection.Open();
        try
        {
            DataTable schema = connection.GetSchema(StringLookup.GetString(-1399679726));
            foreach (DataRow row in schema.Rows)
            {
                yield return row[StringLookup.GetString(-1399679710)].ToString();
            }
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Throws StoreException, with a separate message for each, when HasText returns true for the
    /// host or for the database; the host is checked first.
    /// </summary>
    public void Disconnect()
    {
        if (GetTables().HasText())
            throw new StoreException(StringLookup.GetString(-1399679666));
        if (GetFunctions().HasText())
            throw new StoreException(StringLookup.GetString(-1399679636));
    }

    public MySqlConnection GetConnection() => GetConnection(true);

    private MySqlConnection GetConnection(bool setDatabase)
    {
        var cnnTextBuilder = new MySqlConnectionStringBuilder();
        cnnTextBuilder.Server = GetTables().GetValue();
        cnnTextBuilder.Port = (uint)GetTableSchema().GetValue();
        cnnTextBuilder.UserID = GetViews().GetValue();
        cnnTextBuilder.Password = GetProcedures().GetValue();
        // The one timeout value sets both the command timeout and the connection timeout, in
        // seconds.
        cnnTextBuilder.DefaultCommandTimeout = (uint)GetTimeout().GetValue();
        cnnTextBuilder.ConnectionTimeout = (uint)GetTimeout().GetValue();
        cnnTextBuilder.ConnectionLifeTime = 0;
        // Database is set only when the caller asks for it and HasText on the database value
        // returns false.
        if (setDatabase && !GetFunctions().HasText())
            cnnTextBuilder.Database = GetFunctions().GetValue();
        // GetConnectionString(true) keeps the password in the returned string.
        return new MySqlConnection(cnnTextBuilder.GetConnectionString(true));
    }

    private void RaiseChanged()
    {
        RowChanged?.Invoke();
    }

    public TextObservable GetTables() => host;

    public IntegerValue GetTableSchema() => port;

    public TextObservable GetViews() => userName;

    public TextObservable GetProcedures() => password;

    public TextObservable GetFunctions() => database;

    public IntegerValue GetTimeout() => timeout;

    public void AddTableHandler(VoidHandler handler)
    {
        TableChanged += handler;
    }

    public void RemoveTableHandler(VoidHandler handler)
    {
        TableChanged -= handler;
    }

    public void AddRowHandler(FlushCallback handler)
    {
        RowChanged += handler;
    }

    public void RemoveRowHandler(FlushCallback handler)
    {
        RowChanged -= handler;
    }

    private void OnHostChanged(string value)
    {
        RaiseChanged();
    }

    private void OnPortChanged(int value)
    {
        RaiseChanged();
    }

    private void OnUserNameChanged(string value)
    {
        RaiseChanged();
    }

    private void OnPasswordChanged(string value)
    {
        RaiseChanged();
    }

    private void OnDatabaseChanged(string value)
    {
        RaiseChanged();
    }
}
