/*
 * Exception carrying a message, optionally wrapping the underlying cause exception.
 */
using System;

internal sealed class ProcessingException4 : Exception
{

    public ProcessingException4(string message, Exception exception) : base(message, exception) { }

    public ProcessingException4(string message) : base(message) { }
}
