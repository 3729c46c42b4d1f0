/*
 * Holds fixed colors and numbers shared by the completion items and the highlighter. Keyword and
 * function colors are the same blue, and the two int values are passed to autocomplete items.
 */
using System.Drawing;

internal static class Palette
{
    internal static int GetDefaultKind()
    {
        return 0;
    }

    internal static int GetDefaultPriority()
    {
        return 1;
    }

    internal static Color GetMemberColor()
    {
        return Color.Maroon;
    }

    internal static Color GetTableColor()
    {
        return Color.SteelBlue;
    }

    internal static Color GetKeywordColor()
    {
        return Color.Blue;
    }

    internal static Color GetFunctionColor()
    {
        return Color.Blue;
    }

    internal static Color GetProcedureColor()
    {
        return Color.Green;
    }
}
