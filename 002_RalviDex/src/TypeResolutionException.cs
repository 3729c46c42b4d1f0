/*
 * Wraps a failure to resolve a type, putting the type's full name and the inner exception's
 * message into its own message.
 */
using System;

#nullable disable

internal sealed class TypeResolutionException : ApplicationException
{
    public TypeResolutionException(Type type, Exception inner)
      : base(string.Format(StringLookup.GetString(-1399675719), type.FullName, inner.Message), inner)
    {
    }
}
