/*
 * Returns fixed small integers and System.Drawing colors through static accessors, so callers read
 * a constant through a method call instead of a literal. Some accessors share a value.
 * GetPrimaryColor and GetSecondaryColor both return SteelBlue, and GetGreenColor and
 * GetAltGreenColor both return Green.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

internal static class ColorConstants
{
    internal static int GetZero()
    {
        return 0;
    }

    internal static Color GetPrimaryColor()
    {
        return Color.SteelBlue;
    }

    internal static Color GetSecondaryColor()
    {
        return Color.SteelBlue;
    }

    internal static int GetTwo()
    {
        return 2;
    }

    internal static int GetOne()
    {
        return 1;
    }

    internal static int GetFour()
    {
        return 4;
    }

    internal static Color GetGreenColor()
    {
        return Color.Green;
    }

    internal static int GetMinusOne()
    {
        return -1;
    }

    internal static Color GetBlueColor()
    {
        return Color.Blue;
    }

    internal static Color GetAltGreenColor()
    {
        return Color.Green;
    }

    internal static int GetThree()
    {
        return 3;
    }

    internal static Color GetMaroonColor()
    {
        return Color.Maroon;
    }
}
