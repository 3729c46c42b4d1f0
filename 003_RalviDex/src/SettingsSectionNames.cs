/*
 * Converts ActivePageKind values to and from the exact strings used as settings keys; the two
 * methods are inverses for the five listed kinds.
 */
using System;

public static class SettingsSectionNames
{
  /// <summary>
  /// Any value outside the five cases throws ArgumentOutOfRangeException.
  /// </summary>
  public static string SectionToKey(ActivePageKind value)
  {
    switch (value)
    {
      case ActivePageKind.Properties:
        return "Properties";
      case ActivePageKind.Data:
        return "Data";
      case ActivePageKind.Stats:
        return "Stats";
      case ActivePageKind.Validation:
        return "Validation";
      case ActivePageKind.UseRecent:
        return "UseRecent";
      default:
        throw new ArgumentOutOfRangeException(nameof (value), value, null);
    }
  }

  /// <summary>
  /// Matching is exact and case-sensitive. A null, differently cased or unknown key returns false
  /// and sets kind to Properties, so callers must check the result before using kind.
  /// </summary>
  public static bool TrySectionFromKey(string key, out ActivePageKind kind)
  {
    switch (key)
    {
      case "Properties":
        kind = ActivePageKind.Properties;
        return true;
      case "Data":
        kind = ActivePageKind.Data;
        return true;
      case "Stats":
        kind = ActivePageKind.Stats;
        return true;
      case "UseRecent":
        kind = ActivePageKind.UseRecent;
        return true;
      case "Validation":
        kind = ActivePageKind.Validation;
        return true;
      default:
        kind = ActivePageKind.Properties;
        return false;
    }
  }
}
