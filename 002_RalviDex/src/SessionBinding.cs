/*
 * Requires a converter registry at construction, throwing ArgumentNullException on null, and keeps
 * it in a read-only field.
 */
using System;

internal sealed class SessionBinding
{
    private readonly IConverterRegistry converterRegistry;

    public SessionBinding(IConverterRegistry converterRegistry)
    {
        if (converterRegistry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399414794));
        }
        this.converterRegistry = converterRegistry;
    }
}
