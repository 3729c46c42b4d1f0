/*
 * Exception whose message names the database the caller reports as already existing.
 */
using System;

internal class DatabaseAlreadyExistsException : Exception
{
    internal DatabaseAlreadyExistsException(string databaseName)
        : base(string.Format("Database '{0}' already exists.", databaseName))
    {
    }
}
