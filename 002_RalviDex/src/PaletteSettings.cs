/// <summary>
/// Element holding drawing settings: a line width, colors, labels and an offset. The constructor
/// starts them at width 1, empty arrays and offset 0, so the getters return non-null arrays until a
/// setter stores null. Arrays are stored and returned by reference, so a caller that changes a
/// returned array changes these settings.
/// </summary>
internal sealed class PaletteSettings : ElementBase
{
    private int lineWidth;
    private System.Windows.Media.Color[] colors;
    private string[] labels;
    private double offset;

    public PaletteSettings()
    {
        SetLineWidth(1);
        SetColors(new System.Windows.Media.Color[0]);
        SetLabels(new string[0]);
        SetOffset(0d);
    }

    public int GetLineWidth()
    {
        return lineWidth;
    }

    public void SetLineWidth(int value)
    {
        lineWidth = value;
    }

    public System.Windows.Media.Color[] GetColors()
    {
        return colors;
    }

    public void SetColors(System.Windows.Media.Color[] value)
    {
        colors = value;
    }

    public string[] GetLabels()
    {
        return labels;
    }

    public void SetLabels(string[] value)
    {
        labels = value;
    }

    public double GetOffset()
    {
        return offset;
    }

    public void SetOffset(double value)
    {
        offset = value;
    }
}
