using System;

/// <summary>
/// Only checks and keeps the registry; a null registry throws.
/// </summary>
internal sealed class ModelProvider : IQueryFilter
{
    private readonly IConverterRegistry registry;

    public ModelProvider(IConverterRegistry registry)
    {
        if (registry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413746));
        }
        this.registry = registry;
    }
}
