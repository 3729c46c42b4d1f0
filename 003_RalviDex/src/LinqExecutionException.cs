/*
 * Exception whose message explains why a dynamic query failed to compile or run.
 */
using System;

public class LinqExecutionException : System.Exception
{
    public LinqExecutionException(string message) : base(message)
    {
    }
}
