/*
 * Matches CRLF or LF. A lone CR does not match this rule.
 */
using System.Text.RegularExpressions;

public class NewLineTokenRule : RegexSchemeParser
{
	public NewLineTokenRule() : base("(\\r\\n|\\n)", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new NewLineToken(match.Value);
	}
}
