/*
 * Holds a storage service and a converter registry; the constructor throws ArgumentNullException
 * if either is null, so neither readonly field is ever null afterwards.
 */
using System;

internal sealed class ContextPairBinding
{
    private readonly IStorageService storage;
    private readonly IConverterRegistry converters;

    public ContextPairBinding(IStorageService storage, IConverterRegistry converters)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415719));
        }

        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415700));
        }

        this.storage = storage;
        this.converters = converters;
    }
}
