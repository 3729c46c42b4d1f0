/*
 * A parameterless exception whose message always comes from one fixed StringLookup entry.
 */
using System;

internal sealed class ImportFailedException : Exception
{
    /// <summary>
    /// Inizializza l'eccezione.
    /// </summary>
    internal ImportFailedException() : 
        base(StringLookup.GetString(-1399441417))
    {
    }
}
