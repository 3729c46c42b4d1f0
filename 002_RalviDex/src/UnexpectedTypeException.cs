/*
 * Exception whose message fills a looked-up template with the runtime type of the given object.
 */
using System;

internal sealed class UnexpectedTypeException : System.ApplicationException
{
    public UnexpectedTypeException(object visitor) : base(string.Format(StringLookup.GetString(-1399675871), visitor.GetType()))
    {
    }

}
