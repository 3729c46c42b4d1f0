/*
 * Exception whose message names a server that is already registered under that name.
 */
using System;


class ServerAlreadyRegisteredException : Exception
{
    internal ServerAlreadyRegisteredException(string serverName)
        : base(string.Format("Server '{0}' name is already registered!", serverName))
    {
    }
}
