/*
 * Immutable pairing of a database name and a role name; both are set only through the constructors
 * because the setters are private.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

// Represents user role property
internal class DatabaseRole
{
    private string database;
    private string role;

    /// <summary>
    /// Neither argument may be null; either null throws ArgumentNullException before any field is
    /// set.
    /// </summary>
    internal DatabaseRole(string databaseName, string roleName)
    {
        if (databaseName == null)
        {
            throw new System.ArgumentNullException("database");
        }
        if (roleName == null)
        {
            throw new System.ArgumentNullException("dbRole");
        }
        SetDatabase(databaseName);
        SetRole(roleName);
    }

    /// <summary>
    /// Copies both names from another role, giving an equal but separate instance.
    /// </summary>
    internal DatabaseRole(DatabaseRole other)
    {
        SetDatabase(other.GetDatabase());
        SetRole(other.GetRole());
    }

    /// <summary>
    /// Compares both names with string equality, which is ordinal and case-sensitive, so "Admin"
    /// and "admin" count as different.
    /// </summary>
    internal bool IsSameAs(DatabaseRole other)
    {
        return GetDatabase() == other.GetDatabase() && GetRole() == other.GetRole();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetDatabase()
    {
        return database;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetDatabase(string value)
    {
        database = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public string GetRole()
    {
        return role;
    }

    [System.Runtime.CompilerServices.SpecialName]
    private void SetRole(string value)
    {
        role = value;
    }
}
