/*
 * Keeps a required converter registry and rejects null at construction with ArgumentNullException.
 */
using System;

#nullable disable

internal sealed class ProviderHolder2
{
    private readonly IConverterRegistry converterRegistry;

    public ProviderHolder2(IConverterRegistry converterRegistry) => this.converterRegistry = converterRegistry != null ? converterRegistry : throw new ArgumentNullException(StringLookup.GetString(-1399414435));
}
