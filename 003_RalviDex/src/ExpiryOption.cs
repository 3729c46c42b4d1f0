/// <summary>
/// Expiry is "unset" when the value is -1 or below; any value above -1, including 0, counts as set.
/// </summary>
internal class ExpiryOption
{
    private double value;

    internal ExpiryOption()
    {
        this.SetValue(-1.0);
    }

    internal double Value()
    {
        return this.value;
    }

    internal void SetValue(double newValue)
    {
        this.value = newValue;
    }

    internal bool HasValue()
    {
        return (this.Value() > -1.0);
    }

    /// <summary>
    /// Enabling does not restore a value; the caller must set one after enabling.
    /// </summary>
    internal void SetEnabled(bool enabled)
    {
        if (!enabled)
        {
            this.SetValue(-1.0);
        }
    }
}
