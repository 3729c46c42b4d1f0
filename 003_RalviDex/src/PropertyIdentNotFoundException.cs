/*
 * PropertyReader throws this when a mandatory property is absent, or when a required enum value is
 * empty.
 */
using System;

internal class PropertyIdentNotFoundException : ApplicationException
{
    // Methods
    public PropertyIdentNotFoundException(string ident) : base(string.Format("Unable to deserialize property: Ident '{0}' not found!", ident))
    {
    }
}
