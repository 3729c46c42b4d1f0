/// <summary>
/// Converts single item flags to display names and builds name lists over fixed sets of flags.
/// ToName maps zero to the empty string and each of the sixteen powers of two from 2 to 65536 to a
/// looked-up string. GetAllNames walks all seventeen values and drops empty names, GetLowNames and
/// GetHighNames each cover a fixed subset, and IsHighName tests whether a name is in the high
/// subset.
/// </summary>
internal static class FlagNames2
{
    internal static string ToName(ItemFlags flag)
    {
        switch (flag) {
        // Zero maps to the empty string, which GetAllNames uses to leave it out.
        case 0:
            return string.Empty;
        case (ItemFlags)2:
            return StringLookup.GetString(-1399720538);
        case (ItemFlags)4:
            return StringLookup.GetString(-1399439853);
        case (ItemFlags)8:
            return StringLookup.GetString(-1399439821);
        case (ItemFlags)16:
            return StringLookup.GetString(-1399439431);
        case (ItemFlags)32:
            return StringLookup.GetString(-1399439837);
        case (ItemFlags)64:
            return StringLookup.GetString(-1399439807);
        case (ItemFlags)128:
            return StringLookup.GetString(-1399439409);
        case (ItemFlags)256:
            return StringLookup.GetString(-1399439388);
        case (ItemFlags)512:
            return StringLookup.GetString(-1399439375);
        case (ItemFlags)1024:
            return StringLookup.GetString(-1399439613);
        case (ItemFlags)2048:
            return StringLookup.GetString(-1399439600);
        case (ItemFlags)4096:
            return StringLookup.GetString(-1399439780);
        case (ItemFlags)8192:
            return StringLookup.GetString(-1399439766);
        case (ItemFlags)16384:
            return StringLookup.GetString(-1399439475);
        case (ItemFlags)32768:
            return StringLookup.GetString(-1399439456);
        case (ItemFlags)65536:
            return StringLookup.GetString(-1399439578);
        default:
            // Any value not listed throws here, including 1 and combined flags such as 6 (2 | 4),
            // because no bits are split apart.
            throw new System.ArgumentOutOfRangeException(StringLookup.GetString(-1399439575));
        }
    }

    internal static string[] GetAllNames()
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

        foreach (ItemFlags flag in GetAllFlags()) {
            string name = ToName(flag);

            // Drops flag 0, and would also drop any other flag whose name is empty.
            if (name != string.Empty) {
                names.Add(name);
            }
        }

        return names.ToArray();
    }

    internal static string[] GetLowNames()
    {
        // The low subset is the five flags 2 through 32, in ascending order.
        return System.Linq.Enumerable.ToArray<string>(System.Linq.Enumerable.Select<ItemFlags, string>(new ItemFlags[5] {
            (ItemFlags)2,
            (ItemFlags)4,
            (ItemFlags)8,
            (ItemFlags)16,
            (ItemFlags)32
        }, new System.Func<ItemFlags, string>(ToName)));
    }

    internal static string[] GetHighNames()
    {
        // The high subset is ten flags from 64 upward without 2048, so the name for 2048 appears
        // only in GetAllNames.
        return System.Linq.Enumerable.ToArray<string>(System.Linq.Enumerable.Select<ItemFlags, string>(new ItemFlags[10] {
            (ItemFlags)64,
            (ItemFlags)128,
            (ItemFlags)256,
            (ItemFlags)512,
            (ItemFlags)1024,
            (ItemFlags)4096,
            (ItemFlags)8192,
            (ItemFlags)16384,
            (ItemFlags)32768,
            (ItemFlags)65536
        }, new System.Func<ItemFlags, string>(ToName)));
    }

    private static ItemFlags[] GetAllFlags()
    {
        return new ItemFlags[17] {
            0,
            (ItemFlags)2,
            (ItemFlags)4,
            (ItemFlags)8,
            (ItemFlags)16,
            (ItemFlags)32,
            (ItemFlags)64,
            (ItemFlags)128,
            (ItemFlags)256,
            (ItemFlags)512,
            (ItemFlags)1024,
            (ItemFlags)2048,
            (ItemFlags)4096,
            (ItemFlags)8192,
            (ItemFlags)16384,
            (ItemFlags)32768,
            (ItemFlags)65536
        };
    }

    /// <summary>
    /// Compares exactly and case-sensitively against each high name through NameMatcher, and
    /// rebuilds the name array on every call.
    /// </summary>
    public static bool IsHighName(string name)
    {
        FlagNames2.NameMatcher matcher = new FlagNames2.NameMatcher();
        matcher.Target = name;
        return System.Linq.Enumerable.Any<string>(GetHighNames(), new System.Func<string, bool>(matcher.Matches));
    }

    public static bool IsDefaultName(string name)
    {
        // Exact match against one looked-up name.
        return name == StringLookup.GetString(-1399710014);
    }

    /// <summary>
    /// Carries the name that the Any predicate in IsHighName compares against.
    /// </summary>
    private sealed class NameMatcher
    {
        public string Target;

        public NameMatcher()
        {
        }

        internal bool Matches(string name)
        {
            return name == Target;
        }
    }
}
