/*
 * Maps each of the seven IndexKind values to its display string from StringLookup.
 */
using System;

internal static class DisplayNames
{
    internal static string GetDisplayName(IndexKind kind)
    {
        switch (kind)
        {
            case IndexKind.Ascending:
                return StringLookup.GetString(-1399451095);
            case IndexKind.Descending:
                return StringLookup.GetString(-1399710455);
            case IndexKind.Hashed:
                return StringLookup.GetString(-1399451080);
            case IndexKind.Text:
                return StringLookup.GetString(-1399451063);
            case IndexKind.Geo2D:
                return StringLookup.GetString(-1399451042);
            case IndexKind.Geo2DSphere:
                return StringLookup.GetString(-1399451032);
            case IndexKind.Wildcard:
                return StringLookup.GetString(-1399451023);
            default:
                // Reached for any undefined enum value, e.g. (IndexKind)99, which throws instead
                // of returning a fallback name.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399450752));
        }
    }
}
