using System.Windows.Forms;
using System.Drawing;

internal sealed class LightColorScheme : ColorScheme
{
    private readonly Color errorColor = Color.FromArgb(255, 50, 168, 142);
    
    public LightColorScheme() { }
    
    internal override Color GetBaseColor()
    {
        return Color.Maroon;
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
        return Color.Blue;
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
        return Color.Green;
    }

    internal override Color GetDisabledColor()
    {
        return Color.Red;
    }

    internal override Color GetMarkerColor()
    {
        return Color.Magenta;
    }

    internal override Color GetFocusColor()
    {
        return Color.Blue;
    }

    internal override Color GetErrorColor()
    {
        return errorColor;
    }
}
