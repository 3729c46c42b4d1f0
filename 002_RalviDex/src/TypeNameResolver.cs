/*
 * Maps a boxed CLR primitive to a type name from StringLookup, testing bool, DateTime and string,
 * then the signed and unsigned integers from widest to narrowest, then double and float.
 */
using System;

internal static class TypeNameResolver {
    internal static string UnknownTypeName = StringLookup.GetString(-1399669281);

    /// <summary>
    /// Only the listed types match, so a byte, sbyte, decimal or char throws ApplicationException
    /// naming the runtime type; a null value fails every test and then throws
    /// NullReferenceException on GetType.
    /// </summary>
    internal static string GetTypeName(object value) {
        if (value is bool) {
            return StringLookup.GetString(-1399678318);
        }

        if (value is DateTime) {
            return StringLookup.GetString(-1399673088);
        }

        if (value is string) {
            return StringLookup.GetString(-1399678299);
        }

        if (value is long) {
            return StringLookup.GetString(-1399673728);
        }

        if (value is ulong) {
            return StringLookup.GetString(-1399678294);
        }

        if (value is int) {
            return StringLookup.GetString(-1399672980);
        }

        if (value is uint) {
            return StringLookup.GetString(-1399678273);
        }

        if (value is short) {
            return StringLookup.GetString(-1399678260);
        }

        if (value is ushort) {
            return StringLookup.GetString(-1399678256);
        }

        if (value is double) {
            return StringLookup.GetString(-1399672944);
        }

        if (value is float) {
            return StringLookup.GetString(-1399678235);
        }

        throw new ApplicationException(string.Format(StringLookup.GetString(-1399678230), value.GetType().ToString()));
    }
}
