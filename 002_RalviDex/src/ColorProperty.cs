/*
 * Observable Color value that treats Color.Empty as unset and can be reset to it.
 */
using System.Drawing;

internal sealed class ColorProperty : ObservableValue<Color>
{
    public ColorProperty()
    {
        // SetValue returns early here, since the field's default already equals Color.Empty.
        SetValue(Color.Empty);
    }

    public ColorProperty(Color color)
    {
        SetValue(color);
    }

    public bool IsEmpty()
    {
        return GetValue() == Color.Empty;
    }

    public void ResetIf(bool reset)
    {
        if (reset)
        {
            SetValue(Color.Empty);
        }
    }
}
