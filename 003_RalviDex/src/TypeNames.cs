/*
 * Maps a boxed primitive value to a fixed type-name string and throws for any type outside its
 * list.
 */
using System;

internal static class TypeNames
{
    // Fields
    internal static string ValueName = "value";

    // Methods
    internal static string GetTypeName(object value)
    {
        // Checks are on the exact boxed type, so a boxed int gives "Int32" and a float gives
        // "Single"; byte, decimal or char reach the exception.
        if (value is bool)
        {
            return "bool";
        }
        if (value is DateTime)
        {
            return "DateTime";
        }
        if (value is string)
        {
            return "string";
        }
        if (value is long)
        {
            return "Int64";
        }
        if (value is ulong)
        {
            return "UInt64";
        }
        if (value is int)
        {
            return "Int32";
        }
        if (value is uint)
        {
            return "UInt32";
        }
        if (value is short)
        {
            return "Int16";
        }
        if (value is ushort)
        {
            return "UInt16";
        }
        if (value is double)
        {
            return "Double";
        }
        if (!(value is float))
        {
            // A null value fails every test and then throws NullReferenceException from
            // value.GetType().
            throw new ApplicationException(string.Format("{0} type in collections isn't supported!", value.GetType().ToString()));
        }
        return "Single";
    }
}
