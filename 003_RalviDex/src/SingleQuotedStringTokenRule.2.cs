/*
 * Matches a single-quoted string in which any inner quote is backslash-escaped.
 */
using System.Text.RegularExpressions;

internal class SingleQuotedStringTokenRule : TokenRule
{
	public SingleQuotedStringTokenRule()
		: base("'[^'\\\\]*(?:\\\\.[^'\\\\]*)*'", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		string text = match.Value;
		// Drops only the enclosing quotes. Doubled quotes are not escapes: 'a''b' is matched as
		// 'a' and then, separately, 'b'.
		if (text.Length >= 0)
		{
			text = text.Substring(1, text.Length - 2);
		}
		return new SingleQuotedStringToken(match.Value, text);
	}
}
