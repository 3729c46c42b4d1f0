/*
 * Exception whose message formats the given value into a looked-up template.
 */
using System;

internal sealed class InvalidValueException : Exception
{
    internal InvalidValueException(string value) : base(string.Format(StringLookup.GetString(-1399450431), value))
    {
    }
}
