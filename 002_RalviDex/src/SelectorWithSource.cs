/*
 * Holds a storage service and a converter registry, both required: the constructor checks storage
 * first, throws ArgumentNullException for whichever is null, and assigns the fields only after
 * both checks pass.
 */
using System;
using System.Text;

internal sealed class SelectorWithSource
{
    private readonly IStorageService storageService;
    private readonly IConverterRegistry converterRegistry;
    public SelectorWithSource(IStorageService storageService, IConverterRegistry converterRegistry)
    {
        if (storageService == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415348));
        }
        if (converterRegistry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415337));
        }
        this.storageService = storageService;
        this.converterRegistry = converterRegistry;
    }
}
