/*
 * Converts the three CaseFirstMode values to and from the strings "upper", "lower" and "off"; any
 * other value throws ArgumentOutOfRangeException, in either direction.
 */
using System;

internal static class CaseFirstConverter
{
	internal static string ToCaseFirstString(CaseFirstMode value)
	{
		switch (value)
		{
		case CaseFirstMode.const_0:
			return "upper";
		case CaseFirstMode.const_1:
			return "lower";
		case CaseFirstMode.const_2:
			return "off";
		default:
			throw new ArgumentOutOfRangeException("value", value, null);
		}
	}

	internal static CaseFirstMode FromCaseFirstString(string value)
	{
		// Matching is exact and case-sensitive, so "Upper" or null both fall through to the throw
		// below.
		if (value != null)
		{
			if (value == "upper")
			{
				return CaseFirstMode.const_0;
			}
			if (value == "lower")
			{
				return CaseFirstMode.const_1;
			}
			if (value == "off")
			{
				return CaseFirstMode.const_2;
			}
		}
		throw new ArgumentOutOfRangeException("value", value, null);
	}

	internal static string[] CaseFirstOptions()
	{
		// Listed in reverse enum order: off, lower, upper.
		return new string[]
		{
			CaseFirstConverter.ToCaseFirstString(CaseFirstMode.const_2),
			CaseFirstConverter.ToCaseFirstString(CaseFirstMode.const_1),
			CaseFirstConverter.ToCaseFirstString(CaseFirstMode.const_0)
		};
	}
}
