/*
 * Translates between page open modes and the section names used as settings keys; GetSectionName
 * and TryParseSection are inverses over the same five pairs.
 */
using System;

static class SettingsSections
{
    public static string GetSectionName(PageOpenMode value)
    {
        switch (value)
        {
            // Any mode outside the five listed throws, so a newly added mode needs a case here and
            // in TryParseSection.
            default:
                throw new ArgumentOutOfRangeException("value", value, null);
            case PageOpenMode.MainTab:
                return "Properties";
            case PageOpenMode.FindTab:
                return "Data";
            case PageOpenMode.ServerInfoTab:
                return "Stats";
            case PageOpenMode.ValidationTab:
                return "Validation";
            case PageOpenMode.RecentTab:
                return "UseRecent";
        }
    }

    public static bool TryParseSection(string value, out PageOpenMode tabType)
    {
        switch (value)
        {
            // Unknown names also give MainTab, just like "Properties", so callers must test the
            // return value; matching is case-sensitive, so "data" fails.
            default:
                tabType = PageOpenMode.MainTab;
                return false;
            case "Properties":
                tabType = PageOpenMode.MainTab;
                return true;
            case "Data":
                tabType = PageOpenMode.FindTab;
                return true;
            case "Stats":
                tabType = PageOpenMode.ServerInfoTab;
                return true;
            case "UseRecent":
                tabType = PageOpenMode.RecentTab;
                return true;
            case "Validation":
                tabType = PageOpenMode.ValidationTab;
                return true;
        }
    }
}
