/*
 * Maps the five configuration sections to tab-name strings and back. Both directions use the same
 * lookup keys, so a name produced by ToTabName parses back to its section; for example, Stats
 * gives a name that TryParseTab turns into Stats and true.
 */
using System;

/// <summary>
/// Converts between configuration sections and their tab names.
/// </summary>
internal static class PanelTabConverter
{
    public static string ToTabName(ConfigSection section)
    {
        switch (section)
        {
            case ConfigSection.Properties:
                return StringLookup.GetString(-1399657013);
            case ConfigSection.Data:
                return StringLookup.GetString(-1399713502);
            case ConfigSection.Stats:
                return StringLookup.GetString(-1399713483);
            case ConfigSection.UseRecent:
                return StringLookup.GetString(-1399713479);
            case ConfigSection.Validation:
                return StringLookup.GetString(-1399713463);
            default:
                // Any section value outside the five handled cases throws instead of returning a
                // name.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399713446), section, null);
        }
    }

    public static bool TryParseTab(string name, out ConfigSection section)
    {
        // The comparison is ordinal and case-sensitive, so a name must match the looked-up string
        // exactly.
        if (name == StringLookup.GetString(-1399657013))
        {
            section = ConfigSection.Properties;
            return true;
        }
        if (name == StringLookup.GetString(-1399713502))
        {
            section = ConfigSection.Data;
            return true;
        }
        if (name == StringLookup.GetString(-1399713483))
        {
            section = ConfigSection.Stats;
            return true;
        }
        if (name == StringLookup.GetString(-1399713479))
        {
            section = ConfigSection.UseRecent;
            return true;
        }
        if (name == StringLookup.GetString(-1399713463))
        {
            section = ConfigSection.Validation;
            return true;
        }

        // An unknown name still sets section to Properties, so callers must check the returned
        // false rather than the out value.
        section = ConfigSection.Properties;
        return false;
    }
}
