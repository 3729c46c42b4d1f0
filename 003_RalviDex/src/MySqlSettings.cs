/*
 * Keeps MySQL connection settings as six observable values and builds MySqlConnection objects from
 * them. The constructor gives each value a default and subscribes to it, so a later change to any
 * setting fires the completed handlers without saying which one changed. BuildConnection reads the
 * values at call time. CreateConnection includes the database, while GetTableNames leaves it out
 * and lists the server's databases. Connect only checks server and database, and handler lists
 * change through lock-free compare-and-swap loops.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;

public class MySqlSettings : IMySqlDatabase2
{
    private ColorBrush serverValue;

    private IntValue portValue;

    private ColorBrush userValue;

    private ColorBrush passwordValue;

    private ColorBrush databaseValue;

    private readonly IntValue timeoutValue;

    private ErrorHandler2 errorHandler;

    private CompletedHandler4 completedHandler;

    private const int DefaultTimeout = 30;

    /// <summary>
    /// Each setter must run before its getter is subscribed to, or SubscribeValueChanged would be
    /// called on null. The defaults are localhost, port 3306 and a timeout of 30.
    /// </summary>
    public MySqlSettings()
    {
        SetServer(new ColorBrush("localhost"));
        GetParameters().SubscribeValueChanged(new ValueChangedHandler<string>(OnServerChanged));
        SetPort(new IntValue(3306));
        GetReader().SubscribeValueChanged(new ValueChangedHandler<int>(OnPortChanged));
        SetUser(new ColorBrush());
        GetInputs().SubscribeValueChanged(new ValueChangedHandler<string>(OnUserChanged));
        SetPassword(new ColorBrush());
        GetOutputs().SubscribeValueChanged(new ValueChangedHandler<string>(OnPasswordChanged));
        SetDatabase(new ColorBrush());
        GetMetadata().SubscribeValueChanged(new ValueChangedHandler<string>(OnDatabaseChanged));
        // Set directly because the field is readonly, and it must be set before the subscription
        // below reads it.
        timeoutValue = new IntValue(DefaultTimeout);
        GetResultSet().SubscribeValueChanged(new ValueChangedHandler<int>(OnTimeoutChanged));
    }

    /// <summary>
    /// Only invokes any registered error handlers; this class holds no open connection to close.
    /// </summary>
    public void Close()
    {
        errorHandler?.Invoke();
    }

    /// <summary>
    /// As an iterator, this opens the connection at the first MoveNext rather than at the call, so
    /// open failures surface there. The finally block closes the connection when enumeration ends
    /// or the enumerator is disposed. Each Databases schema row yields its database_name.
    /// </summary>
    public IEnumerable<string> GetTableNames()
    {
        // Built without the database, so listing works before one is chosen.
        MySqlConnection connection = BuildConnection(false);
        connection.Open();
        try
        {
            foreach (System.Data.DataRow dataRow in connection.GetSchema("Databases").Rows)
            {
                yield return dataRow["database_name"].ToString();
            }
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Opens nothing. Server is checked first, so with both empty the message names the server.
    /// </summary>
    public void Connect()
    {
        if (GetParameters().IsValueEmpty())
        {
            throw new SettingsException("Server cannot be empty.");
        }
        if (GetMetadata().IsValueEmpty())
        {
            throw new SettingsException("Database cannot be empty.");
        }
    }

    public MySqlConnection CreateConnection()
    {
        return BuildConnection(true);
    }

    /// <summary>
    /// The uint casts expect a non-negative port and timeout. One timeout value, 30 by default,
    /// sets both the command and the connection timeouts, in seconds.
    /// </summary>
    private MySqlConnection BuildConnection(bool includeDatabase)
    {
        MySqlConnectionStringBuilder mySqlConnectionStringBuilder = new MySqlConnectionStringBuilder
        {
            Server = GetParameters().Get(),
            Port = (uint)GetReader().Get(),
            UserID = GetInputs().Get(),
            Password = GetOutputs().Get(),
            DefaultCommandTimeout = (uint)GetResultSet().Get(),
            ConnectionTimeout = (uint)GetResultSet().Get(),
            ConnectionLifeTime = 0
        };
        // The database is added only for CreateConnection and only when its IsValueEmpty check is
        // false.
        if (includeDatabase && !GetMetadata().IsValueEmpty())
        {
            mySqlConnectionStringBuilder.Database = GetMetadata().Get();
        }
        // GetConnectionString(true) keeps the password in the string; the connection is returned
        // unopened.
        return new MySqlConnection(mySqlConnectionStringBuilder.GetConnectionString(true));
    }

    /// <summary>
    /// Shared by all six change callbacks; it does nothing when no handler is registered.
    /// </summary>
    private void RaiseCompleted()
    {
        if (completedHandler != null)
        {
            completedHandler();
        }
    }

    /// <summary>
    /// This getter and the five below return, in order, the server, port, user, password, database
    /// and timeout values.
    /// </summary>
    public ColorBrush GetParameters()
    {
        return serverValue;
    }

    private void SetServer(ColorBrush value)
    {
        serverValue = value;
    }

    public IntValue GetReader()
    {
        return portValue;
    }

    private void SetPort(IntValue value)
    {
        portValue = value;
    }

    public ColorBrush GetInputs()
    {
        return userValue;
    }

    private void SetUser(ColorBrush value)
    {
        userValue = value;
    }

    public ColorBrush GetOutputs()
    {
        return passwordValue;
    }

    private void SetPassword(ColorBrush value)
    {
        passwordValue = value;
    }

    public ColorBrush GetMetadata()
    {
        return databaseValue;
    }

    private void SetDatabase(ColorBrush value)
    {
        databaseValue = value;
    }

    public IntValue GetResultSet()
    {
        return timeoutValue;
    }

    /// <summary>
    /// Reads the list, combines and publishes only if the field still holds what was read;
    /// otherwise it retries with the newer list, so concurrent adds and removes are not lost.
    /// </summary>
    public void AddErrorHandler(ErrorHandler2 handler)
    {
        ErrorHandler2 current = errorHandler;
        ErrorHandler2 original;
        do
        {
            original = current;
            ErrorHandler2 combined = (ErrorHandler2)Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref errorHandler, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Removing an absent handler leaves the list as is; removing the last one leaves null.
    /// </summary>
    public void RemoveErrorHandler(ErrorHandler2 handler)
    {
        ErrorHandler2 current = errorHandler;
        ErrorHandler2 original;
        do
        {
            original = current;
            ErrorHandler2 combined = (ErrorHandler2)Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref errorHandler, combined, original);
        }
        while (current != original);
    }

    public void AddCompletedHandler(CompletedHandler4 handler)
    {
        CompletedHandler4 current = completedHandler;
        CompletedHandler4 original;
        do
        {
            original = current;
            CompletedHandler4 combined = (CompletedHandler4)Delegate.Combine(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref completedHandler, combined, original);
        }
        while (current != original);
    }

    public void RemoveCompletedHandler(CompletedHandler4 handler)
    {
        CompletedHandler4 current = completedHandler;
        CompletedHandler4 original;
        do
        {
            original = current;
            CompletedHandler4 combined = (CompletedHandler4)Delegate.Remove(original, handler);
            current = System.Threading.Interlocked.CompareExchange(ref completedHandler, combined, original);
        }
        while (current != original);
    }

    /// <summary>
    /// Each change callback ignores the value and only raises completed.
    /// </summary>
    private void OnServerChanged(string value)
    {
        RaiseCompleted();
    }

    private void OnPortChanged(int value)
    {
        RaiseCompleted();
    }

    private void OnUserChanged(string value)
    {
        RaiseCompleted();
    }

    private void OnPasswordChanged(string value)
    {
        RaiseCompleted();
    }

    private void OnDatabaseChanged(string value)
    {
        RaiseCompleted();
    }

    private void OnTimeoutChanged(int value)
    {
        RaiseCompleted();
    }
}
