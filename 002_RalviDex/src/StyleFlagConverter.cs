/*
 * Converts LicenseFlags to a text list of flag names and back. FlagsToText checks ten flags in a
 * fixed order and joins the names of those that are set with a looked-up separator. TextToFlags
 * splits text on spaces and commas and ORs together the flag for each recognized token. ParseFlag
 * and FlagToText use the same lookup key for each flag, so a single name maps in both directions.
 */
using System;

internal static class StyleFlagConverter
{
    public static string FlagsToText(LicenseFlags value)
    {
        // Output order always follows VALUE1 up to VALUE512, whatever the bit order. VALUE8|VALUE2
        // gives VALUE2's name, the separator, then VALUE8's name. Bits outside these ten produce
        // no text, and VALUE0 gives an empty string.
        return AppendFlag(
            AppendFlag(
                AppendFlag(
                    AppendFlag(
                        AppendFlag(
                            AppendFlag(
                                AppendFlag(
                                    AppendFlag(
                                        AppendFlag(
                                            AppendFlag(
                                                string.Empty,
                                                value,
                                                LicenseFlags.VALUE1),
                                            value,
                                            LicenseFlags.VALUE2),
                                        value,
                                        LicenseFlags.VALUE4),
                                    value,
                                    LicenseFlags.VALUE8),
                                value,
                                LicenseFlags.VALUE16),
                            value,
                            LicenseFlags.VALUE32),
                        value,
                        LicenseFlags.VALUE64),
                    value,
                    LicenseFlags.VALUE128),
                value,
                LicenseFlags.VALUE256),
            value,
            LicenseFlags.VALUE512);
    }

    private static string AppendFlag(string accumulator, LicenseFlags value, LicenseFlags toCheck)
    {
        string result = accumulator;

        // Requires every bit of toCheck to be present in value, not just some of them.
        if ((value & toCheck) == toCheck)
        {
            // The separator goes only between names, never before the first one.
            if (result != string.Empty)
            {
                result += StringLookup.GetString(-1399676288);
            }

            result += FlagToText(toCheck);
        }

        return result;
    }

    public static LicenseFlags TextToFlags(string value)
    {
        LicenseFlags result = LicenseFlags.VALUE0;

        // Splits on spaces and commas and drops empty entries, so "a, b" yields two tokens. A null
        // argument throws on the Split call.
        string[] output = value.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < output.Length; i++)
        {
            // Repeated tokens change nothing, since OR-ing the same flag twice gives the same
            // result.
            result |= ParseFlag(output[i]);
        }

        return result;
    }

    private static LicenseFlags ParseFlag(string value)
    {
        // Matching is exact and case-sensitive; any token that matches no name falls through to
        // VALUE0.
        if (value == StringLookup.GetString(-1399678976))
            return LicenseFlags.VALUE1;
        if (value == StringLookup.GetString(-1399678966))
            return LicenseFlags.VALUE2;
        if (value == StringLookup.GetString(-1399678938))
            return LicenseFlags.VALUE4;
        if (value == StringLookup.GetString(-1399678934))
            return LicenseFlags.VALUE64;
        if (value == StringLookup.GetString(-1399678914))
            return LicenseFlags.VALUE128;
        if (value == StringLookup.GetString(-1399678948))
            return LicenseFlags.VALUE8;
        if (value == StringLookup.GetString(-1399678910))
            return LicenseFlags.VALUE32;
        if (value == StringLookup.GetString(-1399678891))
            return LicenseFlags.VALUE16;
        if (value == StringLookup.GetString(-1399678888))
            return LicenseFlags.VALUE256;
        if (value == StringLookup.GetString(-1399678871))
            return LicenseFlags.VALUE512;

        return LicenseFlags.VALUE0;
    }

    /// <summary>
    /// FlagsToText passes only the ten named flags here; any other value, such as a combination of
    /// two flags, throws ArgumentOutOfRangeException.
    /// </summary>
    private static string FlagToText(LicenseFlags value)
    {
        switch (value)
        {
            case LicenseFlags.VALUE0:
                return string.Empty;
            case LicenseFlags.VALUE1:
                return StringLookup.GetString(-1399678976);
            case LicenseFlags.VALUE2:
                return StringLookup.GetString(-1399678966);
            case LicenseFlags.VALUE4:
                return StringLookup.GetString(-1399678938);
            case LicenseFlags.VALUE64:
                return StringLookup.GetString(-1399678934);
            case LicenseFlags.VALUE128:
                return StringLookup.GetString(-1399678914);
            case LicenseFlags.VALUE8:
                return StringLookup.GetString(-1399678948);
            case LicenseFlags.VALUE32:
                return StringLookup.GetString(-1399678910);
            case LicenseFlags.VALUE16:
                return StringLookup.GetString(-1399678891);
            case LicenseFlags.VALUE256:
                return StringLookup.GetString(-1399678888);
            case LicenseFlags.VALUE512:
                return StringLookup.GetString(-1399678871);
            default:
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399678850));
        }
    }
}
