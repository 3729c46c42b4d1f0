/*
 * Sealed exception that carries only a message, passed straight to Exception.
 */
using System;
namespace RalviDex;
internal sealed class StoreException2 : Exception
{
    public StoreException2(string message)
        : base(message)
    {
    }
}
