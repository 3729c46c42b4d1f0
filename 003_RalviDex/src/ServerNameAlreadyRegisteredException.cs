using System;

internal class ServerNameAlreadyRegisteredException : Exception
{
    /// <summary>
    /// The message quotes the given server name.
    /// </summary>
    internal ServerNameAlreadyRegisteredException(string serverName)
        : base(string.Format("Server '{0}' name is already registered!", serverName))
    {
    }
}
