using System;
using System.Text;

/// <summary>
/// A page mapper working on a converter registry.
/// </summary>
internal sealed class DatabaseContext
{
    /// <summary>
    /// The converter registry.
    /// </summary>
    private readonly IConverterRegistry _Registry;

    /// <summary>
    /// The constructor for the DatabaseContext.
    /// </summary>
    public DatabaseContext(IConverterRegistry registry)
    {
        // A null registry fails at construction instead of at first use.
        if (registry == null)
        {
            throw new System.ArgumentNullException(StringLookup.GetString(-1399414421));
        }

        _Registry = registry;
    }
}
