/*
 * Color holder that starts at Color.Black unless a starting color is passed.
 */
using System.Drawing;

public class ColorValue : ObservableValue<Color>
{
    public ColorValue()
    {
        base.Set(Color.Black);
    }

    public ColorValue(Color value)
    {
        base.Set(value);
    }
}
