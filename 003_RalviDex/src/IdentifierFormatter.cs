/*
 * Turns arbitrary text into an identifier-like string. A leading digit gets an underscore placed
 * before it, and every character that is not a letter, digit or underscore becomes an underscore.
 */
using System;
using System.Text;

public static class IdentifierFormatter
{
	public static string Format(string text)
	{
		return IdentifierFormatter.Sanitize(text);
	}

	public static string FormatCapitalized(string text, bool capitalize)
	{
		string result = IdentifierFormatter.Sanitize(text);
		if (capitalize && result.Length != 0)
		{
			result = new string(result[0], 1).ToUpperInvariant() + result.Substring(1);
		}
		return result;
	}

	/// <summary>
	/// Example: "1 a-b" becomes "_1_a_b", and empty text stays empty.
	/// </summary>
	private static string Sanitize(string text)
	{
		StringBuilder stringBuilder = new StringBuilder();
		bool isFirst = true;
		foreach (char c in text)
		{
			if (isFirst)
			{
				if (char.IsDigit(c))
				{
					stringBuilder.Append('_');
				}
				isFirst = false;
			}
			if (!char.IsLetterOrDigit(c))
			{
				if (c != '_')
				{
					stringBuilder.Append('_');
					continue;
				}
			}
			stringBuilder.Append(c);
		}
		return stringBuilder.ToString();
	}
}
