/*
 * Recognizes "(", escaped as a regex metacharacter, and returns a new OpenParenToken.
 */
using System.Text.RegularExpressions;

public class OpenParenTokenRule : RegexSchemeParser
{
	public OpenParenTokenRule() : base("\\(", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new OpenParenToken();
	}
}
