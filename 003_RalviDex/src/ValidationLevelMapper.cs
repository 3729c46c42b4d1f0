/*
 * Converts validation levels to and from "off", "strict" and "moderate". Matching is exact and
 * case-sensitive, and an unknown value or string throws ArgumentOutOfRangeException. FormatLevel
 * and ParseLevel simply forward to ToName and ParseName.
 */
using System;

internal static class ValidationLevelMapper
{
	internal static string ToName(CollectionType level)
	{
		switch (level)
		{
		case CollectionType.Off:
			return "off";
		case CollectionType.Strict:
			return "strict";
		case CollectionType.Moderate:
			return "moderate";
		default:
			throw new ArgumentOutOfRangeException("value", level, null);
		}
	}

	internal static CollectionType ParseName(string value)
	{
		if (value == "off")
		{
			return CollectionType.Off;
		}
		if (value == "strict")
		{
			return CollectionType.Strict;
		}
		if (!(value == "moderate"))
		{
			throw new ArgumentOutOfRangeException("value", value, null);
		}
		return CollectionType.Moderate;
	}

	internal static string FormatLevel(CollectionType level)
	{
		return ValidationLevelMapper.ToName(level);
	}

	internal static CollectionType ParseLevel(string value)
	{
		return ValidationLevelMapper.ParseName(value);
	}

	internal static string[] GetNames()
	{
		return names;
	}

	/// <summary>
	/// Built once at type initialization in the order off, strict, moderate, and GetNames hands out
	/// this same array.
	/// </summary>
	private static readonly string[] names = new string[]
	{
		ValidationLevelMapper.FormatLevel(CollectionType.Off),
		ValidationLevelMapper.FormatLevel(CollectionType.Strict),
		ValidationLevelMapper.FormatLevel(CollectionType.Moderate)
	};
}
