/*
 * Exception type that carries only a message, passed straight to the base Exception.
 */
using System;
public class AppException : Exception
{
    public AppException(string message) : base(message)
    {
    }
}
