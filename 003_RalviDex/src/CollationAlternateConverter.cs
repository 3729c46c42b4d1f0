/*
 * Converts AlternateHandling values to their text form and back, with Default mapped to the empty
 * string; any value or text outside the three known cases throws ArgumentOutOfRangeException.
 */
using System;

internal static class CollationAlternateConverter
{
	internal static string ToText(AlternateHandling value)
	{
		switch (value)
		{
			case AlternateHandling.Default:
				return string.Empty;
			case AlternateHandling.NonIgnorable:
				return "non-ignorable";
			case AlternateHandling.Shifted:
				return "shifted";
			default:
				throw new ArgumentOutOfRangeException("value", value, null);
		}
	}
	/// <summary>
	/// A null text matches no case, so it falls to the default branch and also throws.
	/// </summary>
	internal static AlternateHandling FromText(string value)
	{
		switch (value)
		{
			case "": 
				return AlternateHandling.Default;
			case "non-ignorable": 
				return AlternateHandling.NonIgnorable;
			case "shifted": 
				return AlternateHandling.Shifted;
			default:
				throw new ArgumentOutOfRangeException("value", value, null);
		}
	}
	/// <summary>
	/// Lists the texts in Default, NonIgnorable, Shifted order, so the first entry is the empty
	/// string.
	/// </summary>
	internal static string[] GetAllTexts()
	{
		return new string[]
        {
            CollationAlternateConverter.ToText(AlternateHandling.Default), 
            CollationAlternateConverter.ToText(AlternateHandling.NonIgnorable), 
            CollationAlternateConverter.ToText(AlternateHandling.Shifted)
        };
	}
}
