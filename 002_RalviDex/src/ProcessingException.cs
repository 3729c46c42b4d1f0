/*
 * An ApplicationException whose message formats the given value into a looked-up template.
 */
using System;

sealed class ProcessingException : System.ApplicationException
{
    public ProcessingException(string value) : base(string.Format(StringLookup.GetString(-1399675514), value))
    {
        
    }
}
