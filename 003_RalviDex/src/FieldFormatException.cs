/*
 * Exception reporting that the value of the named field has an incorrect format.
 */
using System;

internal class FieldFormatException : Exception
{
    internal FieldFormatException(string fieldName) : base(string.Format("'{0}' field format is incorrect.", fieldName))
    {
    }
}
