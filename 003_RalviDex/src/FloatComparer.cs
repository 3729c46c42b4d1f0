/*
 * Compares doubles by absolute difference. The default tolerance is 1E-10, the test is strict, and
 * the sign of the tolerance is ignored.
 */
using System;

internal class FloatComparer
{
	public static bool AlmostEqual(double first, double second)
	{
		// 0.1 + 0.2 and 0.3 differ by about 5.6E-17, so they count as equal.
		return FloatComparer.AlmostEqualWithin(first, second, 1E-10);
	}

	public static bool IsMinValue(double value)
	{
		return FloatComparer.AlmostEqual(value, double.MinValue);
	}

	public static bool AlmostEqualWithin(double first, double second, double tolerance)
	{
		return Math.Abs(first - second) < Math.Abs(tolerance);
	}
}
