/*
 * Matches a double-quoted string in which a backslash escapes any character. Value drops only the
 * outer quotes, so escapes stay raw.
 */
using System.Text.RegularExpressions;

public class DoubleQuotedStringTokenRule : RegexSchemeParser
{
	public DoubleQuotedStringTokenRule() : base("\"[^\"\\\\]*(?:\\\\.[^\"\\\\]*)*\"", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		string text = match.Value;
		if (text.Length >= 0)
		{
			text = text.Substring(1, text.Length - 2);
		}
		return new DoubleQuotedStringToken(match.Value, text);
	}
}
