using System;

/// <summary>
/// Maps pages using the given converter registry.
/// </summary>
internal sealed class ServiceHandler
{
    private readonly IConverterRegistry converters;

    /// <summary>
    /// Creates the handler with the <see cref="IConverterRegistry"/> to use.
    /// </summary>
    /// <param name="converters">The converter registry.</param>
    public ServiceHandler(IConverterRegistry converters)
    {
        // Fails at construction if the registry is null, not on first use.
        this.converters = converters ?? throw new ArgumentNullException(nameof(converters));
    }
}
