/*
 * Exception that carries only a message, passed straight to Exception.
 */
using System;
namespace RalviDex;
internal class ImportException2 : Exception
{
    internal ImportException2(string message)
        : base(message)
    {
    }
}
