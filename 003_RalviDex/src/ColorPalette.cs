/// <summary>
/// Static helpers that return fixed values: two integer constants and five System.Drawing colors.
/// GetBlue and GetAltBlue both return Color.Blue, and the highlighter uses the steel blue and green
/// colors for its name styles.
/// </summary>
internal static class ColorPalette
{
    internal static int GetZero()
    {
        return 0;
    }

    internal static int GetOne()
    {
        return 1;
    }

    internal static System.Drawing.Color GetMaroon()
    {
        return System.Drawing.Color.Maroon;
    }

    internal static System.Drawing.Color GetSteelBlue()
    {
        return System.Drawing.Color.SteelBlue;
    }

    internal static System.Drawing.Color GetBlue()
    {
        return System.Drawing.Color.Blue;
    }

    internal static System.Drawing.Color GetAltBlue()
    {
        return System.Drawing.Color.Blue;
    }

    internal static System.Drawing.Color GetGreen()
    {
        return System.Drawing.Color.Green;
    }
}
