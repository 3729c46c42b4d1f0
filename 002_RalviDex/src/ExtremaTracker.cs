/// <summary>
/// Bits, minimum and maximum of a geo index, using double.MinValue as the marker for "not set".
/// </summary>
internal sealed class ExtremaTracker
{
    /// <summary>
    /// These read as unset while they hold double.MinValue or a value close to it.
    /// </summary>
    private double bits;
    private double min;
    private double max;

    internal ExtremaTracker()
    {
        this.SetBits(double.MinValue);
        this.SetMin(double.MinValue);
        this.SetMax(double.MinValue);
    }

    internal double GetBits() => this.bits;

    internal void SetBits(double value) => this.bits = value;

    internal double GetMin() => this.min;

    internal void SetMin(double value) => this.min = value;

    internal double GetMax() => this.max;

    internal void SetMax(double value) => this.max = value;

    /// <summary>
    /// Uses a tolerance check rather than equality, so a value merely near double.MinValue also
    /// counts as absent.
    /// </summary>
    internal bool HasBits() => !DoubleComparer.IsNearMinValue(this.GetBits());

    /// <summary>
    /// Passing true changes nothing; a bits value becomes present only when SetBits stores one. The
    /// min and max flags behave the same way.
    /// </summary>
    internal void SetHasBits(bool value)
    {
        if (!value)
            this.SetBits(double.MinValue);
    }

    internal bool HasMin() => !DoubleComparer.IsNearMinValue(this.GetMin());

    internal void SetHasMin(bool value)
    {
        if (!value)
            this.SetMin(double.MinValue);
    }

    internal bool HasMax() => !DoubleComparer.IsNearMinValue(this.GetMax());

    internal void SetHasMax(bool value)
    {
        if (!value)
            this.SetMax(double.MinValue);
    }
}
