/*
 * An application exception whose message quotes the name of the server whose settings are missing
 * or unknown.
 */
using System;

internal sealed class FormattedException : ApplicationException
{
    public FormattedException(string serverName)
        : base(string.Format("Missing or unknown server settings for server '{0}'", new object[]
        {
            serverName
        }))
    {
    }
}
