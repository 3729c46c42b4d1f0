/*
 * Stores a required IConverterRegistry, throwing ArgumentNullException when the constructor
 * receives null.
 */
using System;

internal sealed class ProviderHolder
{
    private readonly IConverterRegistry registry;

    public ProviderHolder(IConverterRegistry views)
    {
        if (views == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415689));
        }
        registry = views;
    }
}
