using System;

/// <summary>
///     Represents a critical exception in database insertion, which causes it to reset.
/// </summary>
internal sealed class AbortException : Exception
{
    /// <summary>
    /// The message is fixed and holds no inner exception.
    /// </summary>
    internal AbortException() : base( This.mNeedReset ) {}
}
