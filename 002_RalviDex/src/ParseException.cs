/*
 * Application exception whose message formats the given value into a looked-up template.
 */
using System;

internal sealed class ParseException : ApplicationException
{
    public ParseException(string value) : base(string.Format(StringLookup.GetString(-1399675463), value))
    {
    }
}
