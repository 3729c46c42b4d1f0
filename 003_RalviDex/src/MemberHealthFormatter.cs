/*
 * Turns a MemberHealth into display text. Unknown gives an empty string, and any undefined value
 * throws ArgumentOutOfRangeException carrying that value.
 */
using System;

internal static class MemberHealthFormatter
{
    internal static string Format(MemberHealth value)
    {
        switch (value)
        {
            case MemberHealth.Unknown:
                return string.Empty;

            case MemberHealth.Up:
                return "Up";

            case MemberHealth.Down:
                return "Down";
        }
        throw new ArgumentOutOfRangeException("value", value, null);
    }
}
