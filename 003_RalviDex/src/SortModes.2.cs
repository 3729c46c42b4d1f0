/*
 * Converts each field order to a storage key and a display label, and parses both back. The To
 * methods throw on an unlisted value, but the parse methods fall back to FieldOrder.None, so a
 * misspelled stored key or label reads as unsorted without an error.
 */
using System.Collections.Generic;

static class SortModes
{
    public static string SortModeToKey(FieldOrder value)
    {
        switch (value)
        {
            default:
                throw new System.ArgumentOutOfRangeException("value", value, null);
            case FieldOrder.None:
                return "unsorted";
            case FieldOrder.SortByName:
                return "name";
            case FieldOrder.SortByProjectionAndName:
                return "projectionandname";

        }
    }

    /// <summary>
    /// Keys are lower-case and matched case-sensitively, so "Name" does not match "name" and yields
    /// None.
    /// </summary>
    public static FieldOrder ParseSortModeKey(string value)
    {
        switch (value)
        {
            case "unsorted":
                return FieldOrder.None;
            case "name":
                return FieldOrder.SortByName;
            case "projectionandname":
                return FieldOrder.SortByProjectionAndName;
            default:
                return FieldOrder.None;
        }
    }

    public static string SortModeToLabel(FieldOrder value)
    {
        switch (value)
        {
            default:
                throw new System.ArgumentOutOfRangeException("value", value, null);
            case FieldOrder.None:
                return "Unsorted";
            case FieldOrder.SortByName:
                return "Sort by Name";
            case FieldOrder.SortByProjectionAndName:
                return "Sort by Projection and Name";

        }
    }

    /// <summary>
    /// Only the exact text from SortModeToLabel parses, so "Sort by Name" gives SortByName but
    /// "sort by name" gives None.
    /// </summary>
    public static FieldOrder ParseSortModeLabel(string value)
    {
        switch (value)
        {
            case "Unsorted":
                return FieldOrder.None;
            case "Sort by Name":
                return FieldOrder.SortByName;
            case "Sort by Projection and Name":
                return FieldOrder.SortByProjectionAndName;
            default:
                return FieldOrder.None;
        }
    }

    /// <summary>
    /// Yields None, SortByName and SortByProjectionAndName in that order, each through
    /// SortModeToLabel, so the listed text is exactly what ParseSortModeLabel accepts.
    /// </summary>
    public static IEnumerable<string> EnumerateSortModeLabels()
    {
        yield return SortModeToLabel(FieldOrder.None);
        yield return SortModeToLabel(FieldOrder.SortByName);
        yield return SortModeToLabel(FieldOrder.SortByProjectionAndName);
    }
}
