/*
 * Raised by the integer read and write helpers for types outside their supported list.
 */
using System;

internal class UnsupportedIntegerTypeException : ApplicationException
{
    // Methods
    public UnsupportedIntegerTypeException(object value) : base(string.Format("'{0}' is not Integer", value.GetType().ToString()))
    {
    }
}
