/*
 * Requires a converter registry at construction, throwing ArgumentNullException on null, and keeps
 * it in a read-only field.
 */
using System;

internal sealed class HostBinding
{
    private readonly IConverterRegistry converterRegistry;

    public HostBinding(IConverterRegistry converterRegistry)
    {
        if (converterRegistry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415686));
        }
        this.converterRegistry = converterRegistry;
    }
}
