/*
 * Turns a MemberState into a lowercase display word, one fixed string per listed member, so
 * Startup2 becomes "startup2".
 */
using System;

internal static class MemberStateFormatter
{
    internal static string Format(MemberState state)
    {
        switch (state)
        {
            case MemberState.Startup:
                return "startup";

            case MemberState.Primary:
                return "primary";

            case MemberState.Secondary:
                return "secondary";

            case MemberState.Recovering:
                return "recovering";

            case MemberState.Startup2:
                return "startup2";

            case MemberState.Unknown:
                return "unknown";

            case MemberState.Arbiter:
                return "arbiter";

            case MemberState.Down:
                return "down";

            case MemberState.Rollback:
                return "rollback";

            case MemberState.Removed:
                return "removed";
        }
        // Reached only for a value outside the ten cases, such as an integer cast to MemberState.
        // Unknown itself returns "unknown" rather than throwing.
        throw new ArgumentOutOfRangeException("state");
    }
}
