/// <summary>
/// Bucket size of a geoHaystack index; "unset" when the value is -1 or below; any value above -1, including 0, counts as set.
/// </summary>
internal class ExpiryOption
{
    private double value;

    internal ExpiryOption()
    {
        this.SetBucketSize(-1.0);
    }

    internal double BucketSize()
    {
        return this.value;
    }

    internal void SetBucketSize(double newValue)
    {
        this.value = newValue;
    }

    internal bool HasBucketSize()
    {
        return (this.BucketSize() > -1.0);
    }

    /// <summary>
    /// Enabling does not restore a value; the caller must set one after enabling.
    /// </summary>
    internal void SetHasBucketSize(bool enabled)
    {
        if (!enabled)
        {
            this.SetBucketSize(-1.0);
        }
    }
}
