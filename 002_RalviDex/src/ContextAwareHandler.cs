/*
 * Holds a storage service and a converter registry, and refuses null for either, so both fields
 * are set once construction succeeds.
 */
using System;

internal sealed class ContextAwareHandler
{
    // References
    private readonly IStorageService m_Storage;
    private readonly IConverterRegistry m_Registry;

    public ContextAwareHandler(IStorageService storage, IConverterRegistry registry)
    {
        // Both arguments are checked before any field is assigned, so a failed check leaves no
        // partly built handler.
        if (storage == null) { throw new ArgumentNullException(StringLookup.GetString(-1399415442)); }
        if (registry == null) { throw new ArgumentNullException(StringLookup.GetString(-1399415439)); }

        m_Storage = storage;
        m_Registry = registry;
    }
}
