/*
 * ApplicationException whose message formats the target's runtime type name; a null target throws
 * NullReferenceException.
 */
using System;

internal sealed class TypeMismatchException : ApplicationException
{
    public TypeMismatchException(object target) : base(string.Format(StringLookup.GetString(-1399675805), target.GetType().ToString()))
    {
    }
}
