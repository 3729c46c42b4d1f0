/*
 * A mutable settings element holding an enabled flag, a level, and arrays of WPF colors and names.
 * A new instance starts enabled at level 1 with empty arrays, so the getters return non-null
 * values until a caller stores null. The array getters return the stored arrays themselves, so
 * changes made through them change the settings.
 */
using System.Windows.Media;

internal sealed class ThemeSettings2 : ElementBase
{
    private bool enabled;

    private int level;

    private Color[] colors;

    private string[] names;

    public ThemeSettings2()
    {
        this.SetEnabled(true);
        this.SetLevel(1);
        this.SetColors(new Color[0]);
        this.SetNames(new string[0]);
    }

    public bool GetEnabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    public int GetLevel()
    {
        return this.level;
    }

    public void SetLevel(int value)
    {
        this.level = value;
    }

    public Color[] GetColors()
    {
        return this.colors;
    }

    public void SetColors(Color[] value)
    {
        this.colors = value;
    }

    public string[] GetNames()
    {
        return this.names;
    }

    public void SetNames(string[] value)
    {
        this.names = value;
    }
}
