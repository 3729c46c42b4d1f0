/*
 * Matches a single-quoted string in which a backslash escapes any character. Value drops only the
 * outer quotes and leaves escapes raw.
 */
using System.Text.RegularExpressions;

public class SingleQuotedStringTokenRule : RegexSchemeParser
{
	public SingleQuotedStringTokenRule() : base("'[^'\\\\]*(?:\\\\.[^'\\\\]*)*'", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		string text = match.Value;
		if (text.Length >= 0)
		{
			text = text.Substring(1, text.Length - 2);
		}
		return new SingleQuotedStringToken(match.Value, text);
	}
}
