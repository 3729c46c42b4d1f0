/*
 * Converts validation actions to and from the strings "warn" and "error". The names array lists
 * them with error first and is computed once at type initialization through the same mapping. Any
 * other enum value or string throws ArgumentOutOfRangeException, and string matching is
 * case-sensitive.
 */
using System;

internal static class ValidationActionMapper
{
	internal static string ToName(CollectionLocation action)
	{
		if (action == CollectionLocation.Warn)
		{
			return "warn";
		}
		if (action == CollectionLocation.Error)
		{
			return "error";
		}
		throw new ArgumentOutOfRangeException("value", action, null);
	}

	internal static CollectionLocation ParseName(string value)
	{
		if (value == "error")
		{
			return CollectionLocation.Error;
		}
		if (!(value == "warn"))
		{
			throw new ArgumentOutOfRangeException("value", value, null);
		}
		return CollectionLocation.Warn;
	}

	internal static string FormatLevel(CollectionLocation action)
	{
		return ValidationActionMapper.ToName(action);
	}

	internal static CollectionLocation ParseLevel(string value)
	{
		return ValidationActionMapper.ParseName(value);
	}

	/// <summary>
	/// This returns the shared array itself, so callers must not modify it.
	/// </summary>
	internal static string[] GetNames()
	{
		return names;
	}

	private static readonly string[] names = new string[]
	{
		ValidationActionMapper.FormatLevel(CollectionLocation.Error),
		ValidationActionMapper.FormatLevel(CollectionLocation.Warn)
	};
}
