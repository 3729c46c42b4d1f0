/*
 * Converts between CaseFirstMode values and the three lowercase names upper, lower and off, in
 * both directions, and lists all of those names. Any value or name outside those three throws
 * ArgumentOutOfRangeException, so FromName(ToName(x)) gives back x for each of the three modes.
 */
using System;
using System.Runtime.CompilerServices;
internal static class CaseFirstConverter {
    internal static string ToName(CaseFirstMode value) {
        switch (value) {
        default:
            throw new ArgumentOutOfRangeException("value", value, null);
        case CaseFirstMode.Upper:
            return "upper";
        case CaseFirstMode.Lower:
            return "lower";
        case CaseFirstMode.Off:
            return "off";
        }
    }
    internal static CaseFirstMode FromName(string value) {
        // The comparison is exact and case-sensitive, so "Upper" or null fails every test and
        // throws.
        if (!(value == "upper")) {
            if (!(value == "lower")) {
                if (!(value == "off")) {
                    throw new ArgumentOutOfRangeException("value", value, null);
                }
                return CaseFirstMode.Off;
            }
            return CaseFirstMode.Lower;
        }
        return CaseFirstMode.Upper;
    }
    internal static string[] AllCaseFirstNames() {
        return new string[3]{
            ToName(CaseFirstMode.Off),
            ToName(CaseFirstMode.Lower),
            ToName(CaseFirstMode.Upper)
        };
    }
}
