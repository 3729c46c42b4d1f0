/*
 * Wraps a converter registry given at construction; a null registry throws, so the stored field is
 * never null.
 */
using System;

internal sealed class DocumentHandler3
{
    private readonly IConverterRegistry _registry;

    public DocumentHandler3(IConverterRegistry c)
    {
        if (c == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399414882));
        }
        _registry = c;
    }
}
