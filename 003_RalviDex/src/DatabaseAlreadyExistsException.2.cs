/*
 * Exception whose message names a database that already exists.
 */
using System;


class DatabaseAlreadyExistsException : Exception
{
    internal DatabaseAlreadyExistsException(string databaseName)
        : base(string.Format("Database '{0}' already exists.", databaseName))
    {
    }
}
