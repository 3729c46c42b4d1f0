/*
 * Recognizes ")", escaped because it is a regex metacharacter, and yields a CloseParenToken.
 */
using System.Text.RegularExpressions;

public class CloseParenTokenRule : RegexSchemeParser
{
	public CloseParenTokenRule() : base("\\)", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new CloseParenToken();
	}
}
