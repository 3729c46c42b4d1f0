/*
 * Exception that only passes its message through to the base Exception.
 */
using System;

internal sealed class ValidationException2 : Exception
{
    public ValidationException2(string message) : base(message)
    {
    }
}
