/*
 * Converts OutputType values to and from fixed names, with one case per value, so ToName and
 * FromName reverse each other. GetNames builds the name of every value in the enum.
 */
using System;
using System.Collections.Generic;

internal static class OutputTypeNames
{
    public static string ToName(OutputType outputType)
    {
        switch (outputType)
        {
            case OutputType.Inline:
                return "Inline";
            case OutputType.Replace:
                return "Replace";
            case OutputType.Merge:
                return "Merge";
            case OutputType.Reduce:
                return "Reduce";
            default:
                throw new ArgumentOutOfRangeException("outputType");
        }
    }

    /// <summary>
    /// Matching is exact and case-sensitive. "Merge" gives Merge, while "merge", null or an unknown
    /// name throws ArgumentOutOfRangeException.
    /// </summary>
    public static OutputType FromName(string value)
    {
        if (!(value == @"Inline"))
        {
            if (!(value == @"Replace"))
            {
                if (!(value == @"Merge"))
                {
                    if (!(value == @"Reduce"))
                    {
                        throw new ArgumentOutOfRangeException("value");
                    }
                    return OutputType.Reduce;
                }
                return OutputType.Merge;
            }
            return OutputType.Replace;
        }
        return OutputType.Inline;
    }
    public static IEnumerable<string> GetNames()
    {
        List<string> list = new List<string>();
        // Enum.GetValues returns the values in ascending numeric order. A value that has no case
        // in ToName makes this loop throw.
        foreach (OutputType outputType in Enum.GetValues(typeof(OutputType)))
        {
            list.Add(OutputTypeNames.ToName(outputType));
        }
        return list;
    }
}
