/*
 * Holds two fixed name tables, built once when the class is first used, with every text resolved
 * through StringLookup: a 40-entry ReservedKeywords array and a 14-row SystemEntries list.
 * EnumerateNamePrefixes walks SystemEntries and yields the leading part of each row's first
 * column, so callers get name prefixes rather than full rows.
 */
using System.Collections.Generic;
internal static class CatalogNames
{
    /// <summary>
    /// Forty entries, resolved during static initialization; callers that enumerate the array see
    /// them in the order listed here.
    /// </summary>
    internal static readonly string[] ReservedKeywords = new string[]{
    StringLookup.GetString(-1399710289), StringLookup.GetString(-1399738206), StringLookup.GetString(-1399738188), StringLookup.GetString(-1399738178),
    StringLookup.GetString(-1399738169), StringLookup.GetString(-1399738167), StringLookup.GetString(-1399704558), StringLookup.GetString(-1399709766),
    StringLookup.GetString(-1399682926), StringLookup.GetString(-1399738145), StringLookup.GetString(-1399692475), StringLookup.GetString(-1399691582),
    StringLookup.GetString(-1399705522), StringLookup.GetString(-1399738142), StringLookup.GetString(-1399703876), StringLookup.GetString(-1399738123),
    StringLookup.GetString(-1399704376), StringLookup.GetString(-1399738118), StringLookup.GetString(-1399738354), StringLookup.GetString(-1399605022),
    StringLookup.GetString(-1399704057), StringLookup.GetString(-1399703556), StringLookup.GetString(-1399738350), StringLookup.GetString(-1399709618),
    StringLookup.GetString(-1399738332), StringLookup.GetString(-1399738321), StringLookup.GetString(-1399678439), StringLookup.GetString(-1399738319),
    StringLookup.GetString(-1399738310), StringLookup.GetString(-1399738290), StringLookup.GetString(-1399709605), StringLookup.GetString(-1399705293),
    StringLookup.GetString(-1399656961), StringLookup.GetString(-1399709615), StringLookup.GetString(-1399738286), StringLookup.GetString(-1399738266),
    StringLookup.GetString(-1399613233), StringLookup.GetString(-1399738261), StringLookup.GetString(-1399657193), StringLookup.GetString(-1399705176)};
    /// <summary>
    /// Each row has three columns, but only column 0 carries a name: columns 1 and 2 are empty
    /// strings in all 14 rows, and EnumerateNamePrefixes reads column 0 alone.
    /// </summary>
    internal static readonly List<string[]> SystemEntries = new List<string[]>()
    {
        new string[]{StringLookup.GetString(-1399738248), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737969), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737960), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737942), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399842740), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737915), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737898), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737887), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399737859), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399738092), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399738085), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399738070), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399738053), string.Empty, string.Empty},
        new string[]{StringLookup.GetString(-1399738039), string.Empty, string.Empty}
    };
    /// <summary>
    /// Lazy iterator: nothing runs until the caller enumerates. Rows are visited in list order and
    /// each yields exactly one prefix, so the sequence always has as many items as SystemEntries
    /// has rows.
    /// </summary>
    internal static IEnumerable<string> EnumerateNamePrefixes() {
        foreach (string[] entry in SystemEntries)
        {
            // Only the first occurrence of the separator matters, because everything from that
            // point on is dropped.
            int position = entry[0].IndexOf(StringLookup.GetString(-1399670150));
            // Without a separator the whole name is kept. Otherwise the text before the separator
            // is returned: a separator at index 4 gives the first four characters, and one at
            // index 0 gives an empty string.
            yield return (position == -1) ? entry[0] : entry[0].Substring(0, position);
        }
    }
}
