using System;

/// <summary>
/// Holds only the converter registry, which is required and must not be null.
/// </summary>
internal sealed class NavigatorHandler
{
    private readonly IConverterRegistry m_converters;

    public NavigatorHandler(IConverterRegistry converters)
    {
        if (converters == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399414824));
        }
        m_converters = converters;
    }
}
