/*
 * An exception whose parameterless form carries an empty message.
 */
using System;

internal sealed class DefaultException : Exception
{
    public DefaultException()
        : this(string.Empty)
    {
    }

    public DefaultException(string message)
        : base(message)
    {
    }
}
