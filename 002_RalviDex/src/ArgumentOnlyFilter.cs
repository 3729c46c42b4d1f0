/*
 * Holds a converter registry given at construction, throwing ArgumentNullException when it is null
 * instead of storing it.
 */
using System;
using System.Text;

internal sealed class ArgumentOnlyFilter
{
    private readonly IConverterRegistry converterRegistry;
    public ArgumentOnlyFilter(IConverterRegistry converterRegistry)
    {
        if (converterRegistry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399415755));
        }
        this.converterRegistry = converterRegistry;
    }
}
