using MongoDB.Bson;
using MongoDB.Driver;
using System;

/// <summary>
/// Keeps the registry passed in at construction; the constructor rejects null, so the field is
/// never null.
/// </summary>
internal sealed class ContextHolder9
{
    private readonly IConverterRegistry registry;

    /// <summary>
    /// Initializes a new instance of the <see cref="ContextHolder9"/> class.
    /// </summary>
    public ContextHolder9(IConverterRegistry form)
    {
        // The registry is checked before it is stored, so a null fails here rather than at first
        // use.
        if (form == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399414879));

        this.registry = form;
    }

}
