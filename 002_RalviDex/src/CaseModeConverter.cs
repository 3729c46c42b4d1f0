/*
 * Converts CaseMode values to and from display text. Both directions read the same three
 * StringLookup entries, and an unmatched value or text throws ArgumentOutOfRangeException.
 */
using System;

internal static class CaseModeConverter
{
    internal static string ToText(CaseMode mode)
    {
        switch (mode)
        {
            case CaseMode.Upper: return StringLookup.GetString(-1399440200);
            case CaseMode.Lower: return StringLookup.GetString(-1399440180);
            case CaseMode.Off: return StringLookup.GetString(-1399440176);
            default: throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399440166), mode, null);
        }
    }

    internal static CaseMode FromText(string text)
    {
        // Matching is exact string equality, so null or any other text falls through to the
        // exception.
        if (text == StringLookup.GetString(-1399440200)) { return CaseMode.Upper; }
        if (text == StringLookup.GetString(-1399440180)) { return CaseMode.Lower; }
        if (text == StringLookup.GetString(-1399440176)) { return CaseMode.Off; }

        throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399440147), text, null);
    }

    internal static string[] AllNames()
    {
        // Names are listed as Off, Lower, Upper, each built by ToText so it matches what FromText
        // accepts.
        return new string[] { ToText(CaseMode.Off), ToText(CaseMode.Lower), ToText(CaseMode.Upper) };
    }
}
