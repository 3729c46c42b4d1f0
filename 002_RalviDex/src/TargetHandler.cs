/*
 * Keeps a required converter registry given at construction; passing null throws
 * ArgumentNullException.
 */
using System;

internal sealed class TargetHandler
{
    private readonly IConverterRegistry converterRegistry;

    public TargetHandler(IConverterRegistry converterRegistry)
    {
        if (converterRegistry == null)
        {
            throw new ArgumentNullException(nameof(converterRegistry));
        }
        this.converterRegistry = converterRegistry;
    }
}
