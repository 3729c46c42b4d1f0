using System;

/// <summary>
/// An exception with a message.
/// </summary>
internal sealed class ValidationException4 : Exception
{
    internal ValidationException4(string message) : base(message)
    {
    }
}
