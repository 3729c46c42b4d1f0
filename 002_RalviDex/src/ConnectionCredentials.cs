/*
 * Immutable holder for a host, database, user name and password, all read back through getters.
 */
using System;

internal sealed class ConnectionCredentials
{
    private readonly string _host;
    private readonly string _database;
    private readonly string _username;
    private readonly string _password;

    /// <summary>
    /// Each argument is checked in order and the first null one raises ArgumentNullException; empty
    /// strings are accepted. The fields are readonly, so values can't change after construction.
    /// </summary>
    internal ConnectionCredentials(string host, string database, string username, string password)
    {
        if (host == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398256));
        }

        if (database == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398245));
        }

        if (username == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398226));
        }

        if (password == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399398223));
        }

        _host = host;
        _database = database;
        _username = username;
        _password = password;
    }

    internal string GetHost()
    {
        return _host;
    }

    internal string GetDatabase()
    {
        return _database;
    }

    internal string GetUsername()
    {
        return _username;
    }

    internal string GetPassword()
    {
        return _password;
    }
}
