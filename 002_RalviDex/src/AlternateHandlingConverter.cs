/*
 * Converts CollationAlternate values to and from the exact strings used for them, and lists those
 * strings. ToName and FromName are inverses: None maps to the empty string, while NonIgnorable and
 * Shifted map to their own member names. Any other value or string throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;

internal static class AlternateHandlingConverter
{
    internal static string ToName(CollationAlternate value)
    {
        switch (value)
        {
            case CollationAlternate.None:
                {
                    return string.Empty;
                }
            case CollationAlternate.NonIgnorable:
                {
                    return nameof(CollationAlternate.NonIgnorable);
                }

            case CollationAlternate.Shifted:
                {
                    return nameof(CollationAlternate.Shifted);
                }

            default:
                {
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
        }
    }
    internal static CollationAlternate FromName(string name)
    {
        switch (name)
        {
            case "":
                {
                    return CollationAlternate.None;
                }
            case nameof(CollationAlternate.NonIgnorable):
                {
                    return CollationAlternate.NonIgnorable;
                }

            case nameof(CollationAlternate.Shifted):
                {
                    return CollationAlternate.Shifted;
                }

            default:
                {
                    throw new ArgumentOutOfRangeException(nameof(name), name, null);
                }
        }
    }

    /// <summary>
    /// Returns the three names in the fixed order None, NonIgnorable, Shifted, so the first entry
    /// is the empty string; each one maps back through FromName.
    /// </summary>
    internal static string[] AllNames() => new[] { ToName(CollationAlternate.None), ToName(CollationAlternate.NonIgnorable), ToName(CollationAlternate.Shifted) };
}
