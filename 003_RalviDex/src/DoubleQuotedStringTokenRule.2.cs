/*
 * Matches a double-quoted string in which any inner quote is backslash-escaped.
 */
using System.Text.RegularExpressions;

internal class DoubleQuotedStringTokenRule : TokenRule
{
	public DoubleQuotedStringTokenRule()
		: base("\"[^\"\\\\]*(?:\\\\.[^\"\\\\]*)*\"", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		string text = match.Value;
		// Drops only the enclosing quotes and leaves backslash escapes as written. The regex needs
		// both quotes, so the shortest match is two characters long and gives an empty value.
		if (text.Length >= 0)
		{
			text = text.Substring(1, text.Length - 2);
		}
		return new DoubleQuotedStringToken(match.Value, text);
	}
}
