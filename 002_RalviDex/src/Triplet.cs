#pragma warning disable CS1591

/// <summary>
/// Holds three integer values.
/// </summary>
internal sealed class Triplet
{
    /// <summary>
    /// Fields are readonly, so a value never changes after construction.
    /// </summary>
    private readonly int _minor;
    private readonly int _minorBuild;
    private readonly int _major;

    /// <summary>
    /// Arguments go in first, second, third order, matching the getters.
    /// </summary>
    public Triplet(int major, int minor, int minorBuild)
    {
        _major = major;
        _minor = minor;
        _minorBuild = minorBuild;
    }

    /// <summary>
    /// Returns a string representation of the second and third values.
    /// </summary>
    public override string ToString()
    {
        // The first value is left out, so two instances that differ only in it print the same
        // text.
        return $"{_minor}{StringLookup.GetString(-1399684180)}{_minorBuild}";
    }

    public int GetFirst()
    {
        return _major;
    }

    public int GetSecond()
    {
        return _minor;
    }

    public int GetThird()
    {
        return _minorBuild;
    }
}
