/*
 * Maps the three SortMode values both to short stored names and to longer display texts, and back
 * again. The To methods throw for any other enum value. The From methods fall back to Unsorted for
 * unknown text. A round trip through either pair therefore returns the same mode. GetSortModeNames
 * yields the display texts in enum order.
 */
using System;
using System.Collections.Generic;

internal static class SortModeConverter
{
    public static string SortModeToString(SortMode type)
    {
        switch (type)
        {
            case SortMode.Unsorted: return "Default";
            case SortMode.Name: return "Alphabetical";
            case SortMode.ProjectionAndName: return "Alpha from Projection";
            // Throwing here makes an unmapped enum value fail when it is converted instead of
            // being written as some text.
            default: throw new ArgumentOutOfRangeException("type", type, null);
        }
    }

    public static SortMode SortModeFromString(string text)
    {
        // Matching is exact and case-sensitive. "alphabetical" or null returns Unsorted, the same
        // as "Default".
        switch (text)
        {
            case "Default": return SortMode.Unsorted;
            case "Alphabetical": return SortMode.Name;
            case "Alpha from Projection": return SortMode.ProjectionAndName;
            default: return SortMode.Unsorted;
        }
    }

    public static string SortModeToDisplayName(SortMode type)
    {
        switch (type)
        {
            case SortMode.Unsorted: return "Do not sort bundles.";
            case SortMode.Name: return "Sort bundles alphabetically; group bundles together by Database.Collection.";
            case SortMode.ProjectionAndName: return "Sort bundles by Database, Collection, Projection and optionally Name.";
            default: throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399713570), type, null);
        }
    }

    public static SortMode SortModeFromDisplayName(string text)
    {
        switch (text)
        {
            case "Do not sort bundles.": return SortMode.Unsorted;
            case "Sort bundles alphabetically; group bundles together by Database.Collection.": return SortMode.Name;
            case "Sort bundles by Database, Collection, Projection and optionally Name.": return SortMode.ProjectionAndName;
            // Any unrecognised text, null included, maps to Unsorted without error.
            default: return SortMode.Unsorted;
        }
    }

    /// <summary>
    /// The list is built from SortModeToDisplayName, so each text it yields is one that
    /// SortModeFromDisplayName recognises.
    /// </summary>
    public static IEnumerable<string> GetSortModeNames()
    {
        yield return SortModeToDisplayName(SortMode.Unsorted);
        yield return SortModeToDisplayName(SortMode.Name);
        yield return SortModeToDisplayName(SortMode.ProjectionAndName);
    }
}
