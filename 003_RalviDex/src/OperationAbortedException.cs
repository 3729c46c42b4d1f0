/*
 * Exception with the fixed message "Aborted." for an operation that was stopped.
 */
using System;

internal class OperationAbortedException : Exception
{
    internal OperationAbortedException() : base("Aborted.")
    {
    }
}
