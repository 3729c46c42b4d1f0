/*
 * Compares doubles by absolute difference, strictly below a tolerance of 1E-10 by default.
 */
using System;

public class DoubleComparer
{
	public static bool AreApproximatelyEqual(double first, double second)
	{
		return DoubleComparer.AreEqualWithin(first, second, 1E-10);
	}

	public static bool IsNearMinValue(double value)
	{
		return DoubleComparer.AreApproximatelyEqual(value, double.MinValue);
	}

	public static bool AreEqualWithin(double first, double second, double tolerance)
	{
		// The sign of the tolerance is ignored, and NaN on either side yields false.
		return Math.Abs(first - second) < Math.Abs(tolerance);
	}
}
