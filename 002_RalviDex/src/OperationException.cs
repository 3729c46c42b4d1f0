using System;

/// <summary>
/// Exception with a fixed message.
/// </summary>
internal sealed class OperationException : Exception
{
    internal OperationException() : base(StringLookup.GetString(-1399406585))
    {
    }
}
