/*
 * Recognizes "[", escaped in the pattern, and returns a new OpenBracketToken per match.
 */
using System.Text.RegularExpressions;

public class OpenBracketTokenRule : RegexSchemeParser
{
	public OpenBracketTokenRule() : base("\\[", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new OpenBracketToken();
	}
}
