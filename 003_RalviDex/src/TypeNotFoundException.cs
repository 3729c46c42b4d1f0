/*
 * Error whose message names a class that could not be found.
 */
using System;

internal class TypeNotFoundException : ApplicationException
{
    // Methods
    public TypeNotFoundException(string className) : base(string.Format("Unable to find {0} class!", className))
    {
    }
}
