using System;

internal sealed class DoubleComparer
{
    public DoubleComparer()
    {
    }
    /// <summary>
    /// Uses an absolute tolerance of 1e-10, so large magnitudes almost never compare equal unless
    /// they are identical.
    /// </summary>
    public static bool IsNearlyEqual(double first, double second)
    {
        return IsNearlyEqualWithTolerance(first, second, 1e-10);
    }
    /// <summary>
    /// Values within 1e-10 of double.MinValue count as matching it.
    /// </summary>
    public static bool IsNearlyMinValue(double value)
    {
        return IsNearlyEqual(value, double.MinValue);
    }
    public static bool IsNearlyEqualWithTolerance(double first, double second, double tolerance)
    {
        // The comparison is strict, and the sign of the tolerance is ignored; a zero tolerance
        // always returns false.
        return Math.Abs(first - second) < Math.Abs(tolerance);
    }
}
