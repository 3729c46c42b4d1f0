/*
 * Exception whose message is the given text between two looked-up strings.
 */
using System;

internal sealed class WrappedException3 : Exception
{
    internal WrappedException3(string message)
        : base(string.Concat(StringLookup.GetString(-1399669951), message, StringLookup.GetString(-1399396615)))
    {
    }
}
