/*
 * Pairs a database name with a role name. Both can be set only in a constructor, and two roles
 * count as the same when both names match.
 */
using System;


class DatabaseRole
{
    private string database;
    private string dbRole;
    internal DatabaseRole(string databaseName, string roleName)
    {
        // Both names are required and null throws, while empty strings are accepted.
        if (databaseName == null)
        {
            throw new ArgumentNullException("database");
        }
        if (roleName == null)
        {
            throw new ArgumentNullException("dbRole");
        }
        Database = databaseName;
        DbRole = roleName;
    }
    internal DatabaseRole(DatabaseRole other)
    {
        Database = other.Database;
        DbRole = other.DbRole;
    }
    internal bool IsSameAs(DatabaseRole other)
    {
        // The == operator on strings is ordinal and case-sensitive, so "Admin" and "admin" differ.
        return Database == other.Database && DbRole == other.DbRole;
    }
    public string Database
    {
        get
        {
            return database;
        }
        private set
        {
            database = value;
        }
    }
    public string DbRole
    {
        get
        {
            return dbRole;
        }
        private set
        {
            dbRole = value;
        }
    }
}
