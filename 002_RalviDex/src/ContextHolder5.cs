using System;

/// <summary>
/// Entry writer holding a converter registry; a null registry is rejected.
/// </summary>
internal sealed class ContextHolder5 : IEntryWriter
{
    private readonly IConverterRegistry registry;

    public ContextHolder5(IConverterRegistry protocol)
    {
        if (protocol == null)
        {
            throw new ArgumentNullException(nameof(protocol));
        }

        registry = protocol;
    }
}
