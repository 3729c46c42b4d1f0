/*
 * An exception carrying only a caller-supplied message and no inner exception.
 */
using System;

internal sealed class ErrorException : Exception
{
    public ErrorException(string message)
        : base(message)
    {
    }
}
