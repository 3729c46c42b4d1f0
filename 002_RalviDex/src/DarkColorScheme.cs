using System.Drawing;
using System.Windows.Forms;

internal sealed class DarkColorScheme : ColorScheme
{
    private readonly Color baseColor = Color.FromArgb(255, 220, 220, 170);
    private readonly Color textColor = Color.FromArgb(255, 86, 156, 214);
    private readonly Color commentColor = Color.FromArgb(255, 87, 166, 74);
    private readonly Color disabledColor = Color.FromArgb(255, 214, 157, 133);
    private readonly Color focusColor = Color.FromArgb(255, 78, 201, 176);
    private readonly Color errorColor = Color.FromArgb(255, 50, 168, 142);

    public DarkColorScheme() { }
    
    internal override Color GetBaseColor()
    {
        return baseColor;
    }

    internal override Color GetHighlightColor()
    {
        return Color.SteelBlue;
    }

    internal override Color GetShadowColor()
    {
        return Color.SteelBlue;
    }

    internal override Color GetBorderColor()
    {
        return Color.Blue;
    }

    internal override Color GetTextColor()
    {
        return textColor;
    }

    internal override Color GetAccentColor()
    {
        return Color.Maroon;
    }

    internal override Color GetHoverColor()
    {
        return Color.Green;
    }

    internal override Color GetCommentColor()
    {
        return commentColor;
    }

    internal override Color GetDisabledColor()
    {
        return disabledColor;
    }

    internal override Color GetMarkerColor()
    {
        return Color.Magenta;
    }

    internal override Color GetFocusColor()
    {
        return focusColor;
    }

    internal override Color GetErrorColor()
    {
        return errorColor;
    }
}
