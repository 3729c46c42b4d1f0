/*
 * Reported exception built with a fixed message and empty or null remaining arguments.
 */
using System;

internal sealed class EmptyResultException : ReportedException
{
    internal EmptyResultException() : base("عرض منقح لمحتواي ما", String.Empty, null, null)
    {
    }
}
