using System;

internal sealed class SourceHolder : IObjectIdExporter
{
    private readonly IConverterRegistry registry;

    public SourceHolder(IConverterRegistry registry)
    {
        if (registry == null) 
            throw new ArgumentNullException(StringLookup.GetString(-1399413001));
        this.registry = registry;
    }
}
