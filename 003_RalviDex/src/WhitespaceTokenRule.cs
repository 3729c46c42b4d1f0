/*
 * Matches runs of spaces, tabs and form feeds. Line breaks are left to NewLineTokenRule.
 */
using System.Text.RegularExpressions;

public class WhitespaceTokenRule : RegexSchemeParser
{
	public WhitespaceTokenRule() : base("[ \\t\\f]+", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new WhitespaceToken(match.Value);
	}
}
