using System;

/// <summary>
/// Exception with a message and an optional inner exception.
/// </summary>
internal sealed class CacheException : Exception
{
    public CacheException(string message) : base(message)
    {
    }

    public CacheException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
