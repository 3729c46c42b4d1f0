using System;

/// <summary>
/// Wraps another exception with a formatted message.
/// </summary>
internal sealed class WrappedException2 : Exception
{
    /// <summary>
    /// inner must not be null, because its Message is read.
    /// </summary>
    internal WrappedException2(Exception inner)
        : base(string.Format(StringLookup.GetString(-1399446925), inner.Message), inner)
    {
    }
}
