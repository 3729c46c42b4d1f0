/*
 * Converts between ValueFlag members and names from StringLookup, in both directions, and also
 * splits a combined flag set into names. ParseFlag narrows the candidates by string length and,
 * for two of the lengths, by first character before comparing exactly. FlagToName is the reverse
 * map, and GetNames splits a combination using the list from GetAllFlags. Names and flags that are
 * not recognized map to None or to the empty string.
 */
using System.Collections.Generic;

internal static class FlagNames {
    /// <summary>
    /// The comparison is ordinal and case-sensitive through string ==, and null or an unmatched
    /// name gives None.
    /// </summary>
    internal static ValueFlag ParseFlag(string name) {
        if (name != null) {
            var len = name.Length;
            switch (len) {
                // Lengths 9 and 20 each hold two names told apart by a first character of 'r' or
                // 'u'; every other length holds one name.
                case 9:
                    switch (name[0]) {
                        case 'r':
                            if (name == StringLookup.GetString(-1399439853)) {
                                return ValueFlag.Row;
                            }

                            break;
                        case 'u':
                            if (name == StringLookup.GetString(-1399439837)) {
                                return ValueFlag.Use;
                            }

                            break;
                    }

                    break;
                case 20:
                    switch (name[0]) {
                        case 'r':
                            if (name == StringLookup.GetString(-1399439766)) {
                                return ValueFlag.RowLTNCR;
                            }

                            break;
                        case 'u':
                            if (name == StringLookup.GetString(-1399439475)) {
                                return ValueFlag.UseLTNCR;
                            }

                            break;
                    }

                    break;
                case 4:
                    if (name == StringLookup.GetString(-1399720538)) {
                        return ValueFlag.CRLF;
                    }

                    break;
                case 7:
                    if (name == StringLookup.GetString(-1399439821)) {
                        return ValueFlag.Comma;
                    }

                    break;
                case 12:
                    if (name == StringLookup.GetString(-1399439807)) {
                        return ValueFlag.Space;
                    }

                    break;
                case 15:
                    if (name == StringLookup.GetString(-1399439780)) {
                        return ValueFlag.Pipe;
                    }

                    break;
                case 18:
                    if (name == StringLookup.GetString(-1399439456)) {
                        return ValueFlag.Hash;
                    }

                    break;
            }
        }

        return ValueFlag.None;
    }

    /// <summary>
    /// Uses the same lookup keys as ParseFlag; None and any combination of several flags fall to
    /// the default and give the empty string.
    /// </summary>
    internal static string FlagToName(ValueFlag flag) {
        switch (flag) {
            case ValueFlag.CRLF:
                return StringLookup.GetString(-1399720538);
            case ValueFlag.Row:
                return StringLookup.GetString(-1399439853);
            case ValueFlag.Comma:
                return StringLookup.GetString(-1399439821);
            case ValueFlag.Space:
                return StringLookup.GetString(-1399439807);
            case ValueFlag.Pipe:
                return StringLookup.GetString(-1399439780);
            case ValueFlag.Use:
                return StringLookup.GetString(-1399439837);
            case ValueFlag.RowLTNCR:
                return StringLookup.GetString(-1399439766);
            case ValueFlag.UseLTNCR:
                return StringLookup.GetString(-1399439475);
            case ValueFlag.Hash:
                return StringLookup.GetString(-1399439456);
            default:
                return string.Empty;
        }
    }

    internal static string[] GetNames(ValueFlag flags) {
        var list = new List<string>();
        foreach (var value in GetAllFlags()) {
            // None is skipped because its check holds for every input; any other member is listed
            // when all of its bits are in flags, in GetAllFlags order, so Comma|Pipe yields the
            // Comma name and then the Pipe name.
            if (value != ValueFlag.None && (value & flags) == value) {
                list.Add(FlagToName(value));
            }
        }

        return list.ToArray();
    }

    /// <summary>
    /// A new array on each call; its order sets the order of GetNames output.
    /// </summary>
    internal static ValueFlag[] GetAllFlags() {
        return new[] {
            ValueFlag.None, ValueFlag.CRLF, ValueFlag.Row, ValueFlag.Comma, ValueFlag.Use,
            ValueFlag.Space, ValueFlag.Pipe, ValueFlag.RowLTNCR, ValueFlag.UseLTNCR, ValueFlag.Hash
        };
    }
}
