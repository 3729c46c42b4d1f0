/*
 * Error whose message names the value's runtime type, which must implement ICustomSerializable.
 */
using System;

internal class ClassNotSerializableException : ApplicationException
{
    // Methods
    public ClassNotSerializableException(object value) : base(string.Format("The class {0} should realize ICustomSerializable interface!", value.GetType()))
    {
    }
}
