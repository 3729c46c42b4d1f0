/*
 * Keeps a converter registry passed to the constructor, which throws ArgumentNullException when it
 * is null.
 */
using System;

internal sealed partial class ContextHolder8
{
    private readonly IConverterRegistry _registry;

    public ContextHolder8(IConverterRegistry registry)
    {
        if (registry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399414981));
        }

        _registry = registry;
    }
}
