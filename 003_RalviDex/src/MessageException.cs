using System;

/// <summary>
///     Indicates exception situation.
/// </summary>
internal class MessageException : Exception
{
    /// <summary>
    /// Carries only a message; the base Exception stores it.
    /// </summary>
    public MessageException(string message) : base(message)
    {
    }
}
