/*
 * Converts between EncodingMode values and their maxVariable names in both directions and lists
 * all three names. None maps to the empty string and back, and any other value or name throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Runtime.CompilerServices;
internal static class MaxVariableConverter {
    internal static string ToName(EncodingMode value) {
        switch (value) {
        default:
            throw new ArgumentOutOfRangeException("value", value, null);
        case EncodingMode.None:
            return "";
        case EncodingMode.Punct:
            return "punct";
        case EncodingMode.Space:
            return "space";
        }
    }
    internal static EncodingMode FromName(string value) {
        switch (value) {
        // Empty text means None, while a null value matches no case and reaches the throwing
        // default.
        case "":
            return EncodingMode.None;
        case "punct":
            return EncodingMode.Punct;
        case "space":
            return EncodingMode.Space;
        default:
            throw new ArgumentOutOfRangeException("value", value, null);
        }
    }
    internal static string[] AllMaxVariableNames() {
        return new string[3]{
            ToName(EncodingMode.None),
            ToName(EncodingMode.Punct),
            ToName(EncodingMode.Space)
        };
    }
}
