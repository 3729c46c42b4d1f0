/*
 * Holds a converter registry given at construction and rejects a null one with
 * ArgumentNullException.
 */
using System;

internal sealed class HostedPresenter
{
    private readonly IConverterRegistry converterRegistry;

    public HostedPresenter(IConverterRegistry registry)
    {
        if (registry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399415788));
        }
        converterRegistry = registry;
    }
}
