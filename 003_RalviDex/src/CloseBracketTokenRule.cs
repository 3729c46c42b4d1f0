/*
 * Recognizes "]", escaped in the pattern, and returns a new CloseBracketToken per match.
 */
using System.Text.RegularExpressions;

public class CloseBracketTokenRule : RegexSchemeParser
{
	public CloseBracketTokenRule() : base("\\]", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new CloseBracketToken();
	}
}
