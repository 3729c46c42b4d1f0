using System;

/// <summary>
/// Wraps an exception by formatting its message into a looked-up string template.
/// </summary>
internal sealed class WrappedException5 : Exception
{
    internal WrappedException5(Exception ex) : base(string.Format(StringLookup.GetString(-1399445624), ex.Message), ex)
    {
    }
}
