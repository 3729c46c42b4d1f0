/*
 * Exception whose message is always one fixed looked-up string.
 */
using System;

internal sealed class OperationException2 : Exception
{
    public OperationException2()
        : base(StringLookup.GetString(-1399676504))
    {
    }
}
