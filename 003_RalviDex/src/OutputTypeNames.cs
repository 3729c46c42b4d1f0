/*
 * Converts OutputType values to and from fixed display strings, and lists the string for every
 * enum member.
 */
using System;
using System.Collections.Generic;

public static class OutputTypeNames
{
	public static string ToText(OutputType outputType)
	{
		switch (outputType)
		{
		case OutputType.Inline:
			return "Inline";
		case OutputType.Replace:
			return "Replace";
		case OutputType.Merge:
			return "Merge";
		case OutputType.Reduce:
			return "Reduce";
		default:
			throw new ArgumentOutOfRangeException("outputType");
		}
	}

	/// <summary>
	/// Matching is exact and case-sensitive, so "merge" or " Merge" throws rather than mapping.
	/// </summary>
	public static OutputType FromText(string value)
	{
		if (value == "Inline")
		{
			return OutputType.Inline;
		}
		if (value == "Replace")
		{
			return OutputType.Replace;
		}
		if (value == "Merge")
		{
			return OutputType.Merge;
		}
		if (!(value == "Reduce"))
		{
			throw new ArgumentOutOfRangeException("value");
		}
		return OutputType.Reduce;
	}

	/// <summary>
	/// The names come back in the order Enum.GetValues returns them, which is ascending by
	/// underlying value. ToText throws if the enum ever has a member that its switch does not
	/// cover.
	/// </summary>
	public static IEnumerable<string> GetAllNames()
	{
		List<string> list = new List<string>();
		OutputType[] array = (OutputType[])Enum.GetValues(typeof(OutputType));
		for (int i = 0; i < array.Length; i++)
		{
			OutputType outputType = array[i];
			list.Add(OutputTypeNames.ToText(outputType));
		}
		return list;
	}
}
