/*
 * Maps each IndexKind value to the fixed display name shown for it; for example, TwoDSphere
 * becomes "2dsphere" and GeoHaystack becomes "geoHaystack".
 */
using System;

internal static class IndexTypeFormatter
{
    internal static string Format(IndexKind type)
    {
        switch (type)
        {
            case IndexKind.Ordinary:
                return "ordinary";

            case IndexKind.Text:
                return "text";

            case IndexKind.Geospatial:
                return "geospatial";

            case IndexKind.Hashed:
                return "hashed";

            case IndexKind.GeoHaystack:
                return "geoHaystack";

            case IndexKind.TwoD:
                return "2d";

            case IndexKind.TwoDSphere:
                return "2dsphere";
        }
        // Any value outside the seven cases, such as an undefined integer cast to IndexKind,
        // throws ArgumentOutOfRangeException.
        throw new ArgumentOutOfRangeException("type");
    }
}
