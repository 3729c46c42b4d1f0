/// <summary>
/// Tracks minimum, maximum and last value, using double.MinValue as the marker for "not set".
/// </summary>
internal sealed class ExtremaTracker
{
    private double minValue;
    private double maxValue;
    private double lastValue;

    internal ExtremaTracker()
    {
        // The maximum starts at double.MinValue as well, meaning unset rather than a real lower
        // bound.
        this.SetMinValue(double.MinValue);
        this.SetMaxValue(double.MinValue);
        this.SetLastValue(double.MinValue);
    }

    internal double GetMinValue() => this.minValue;

    internal void SetMinValue(double value) => this.minValue = value;

    internal double GetMaxValue() => this.maxValue;

    internal void SetMaxValue(double value) => this.maxValue = value;

    internal double GetLastValue() => this.lastValue;

    internal void SetLastValue(double value) => this.lastValue = value;

    internal bool HasMinValue() => !DoubleComparer.IsNearlyMinValue(this.GetMinValue());

    /// <summary>
    /// Passing true does nothing; a value becomes present only by setting a real number.
    /// </summary>
    internal void SetHasMinValue(bool value)
    {
        if (!value)
            this.SetMinValue(double.MinValue);
    }

    internal bool HasMaxValue() => !DoubleComparer.IsNearlyMinValue(this.GetMaxValue());

    internal void SetHasMaxValue(bool value)
    {
        if (!value)
            this.SetMaxValue(double.MinValue);
    }

    internal bool HasLastValue() => !DoubleComparer.IsNearlyMinValue(this.GetLastValue());

    internal void SetHasLastValue(bool value)
    {
        if (!value)
            this.SetLastValue(double.MinValue);
    }
}
