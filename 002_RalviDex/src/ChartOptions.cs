/// <summary>
/// Plain option holder for a chart element: repeat count, scale, labels, colors and threshold, each
/// with a getter and setter and no validation. A new instance starts at repeat 1, scale 1,
/// threshold 0 and empty label and color arrays.
/// </summary>
internal sealed class ChartOptions : ElementBase
{
    private int _repeatCount;
    private double _scale;
    private string[] _labels;
    private System.Windows.Media.Color[] _colors;
    private double _threshold;

    public ChartOptions()
    {
        SetRepeatCount(1);
        SetScale(1d);
        SetColors(new System.Windows.Media.Color[0]);
        SetLabels(new string[0]);
        SetThreshold(0d);
    }

    public int GetRepeatCount()
    {
        return _repeatCount;
    }

    public void SetRepeatCount(int value)
    {
        _repeatCount = value;
    }

    public double GetScale()
    {
        return _scale;
    }

    public void SetScale(double value)
    {
        _scale = value;
    }

    public string[] GetLabels()
    {
        return _labels;
    }

    /// <summary>
    /// The array is kept by reference, so later edits by the caller show through GetLabels.
    /// </summary>
    public void SetLabels(string[] value)
    {
        _labels = value;
    }

    public System.Windows.Media.Color[] GetColors()
    {
        return _colors;
    }

    public void SetColors(System.Windows.Media.Color[] value)
    {
        _colors = value;
    }

    public double GetThreshold()
    {
        return _threshold;
    }

    public void SetThreshold(double value)
    {
        _threshold = value;
    }
}
