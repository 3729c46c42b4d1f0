/*
 * Wraps a failed deserialization of a type, putting the inner exception's message into its own and
 * keeping it as InnerException.
 */
using System;

internal class DeserializationException : ApplicationException
{
    // Methods
    public DeserializationException(Type type, Exception innerException) : base(string.Format("Unable to deserialize class '{0}': {1}", type.FullName, innerException.Message), innerException)
    {
    }
}
