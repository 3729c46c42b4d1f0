/*
 * Keeps the converter registry passed to its constructor and throws ArgumentNullException when it
 * is null.
 */
#nullable disable
using System;

internal sealed class HostContext
{
    private readonly IConverterRegistry _registry;
    public HostContext(IConverterRegistry registry)
    {
        this._registry = (registry ?? throw new ArgumentNullException(StringLookup.GetString(-1399414849)));
    }
}
