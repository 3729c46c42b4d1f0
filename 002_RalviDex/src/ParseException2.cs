/*
 * Exception whose message names the bracketed item as not supporting the operation.
 */
using System;

internal sealed class ParseException2 : Exception
{
    internal ParseException2(string item)
        : base("[" + item + "] does not support this operation!")
    {
    }
}
