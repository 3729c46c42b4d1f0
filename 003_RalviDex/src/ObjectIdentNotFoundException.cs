/*
 * PropertyReader.imethod_0 throws this when a required object name is absent.
 */
using System;

internal class ObjectIdentNotFoundException : ApplicationException
{
    // Methods
    public ObjectIdentNotFoundException(string ident) : base(string.Format("Unable to deserialize object: Ident '{0}' not found!", ident))
    {
    }
}
