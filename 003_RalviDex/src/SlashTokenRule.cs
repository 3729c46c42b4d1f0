/*
 * Recognizes a lone "/" and returns a new SlashToken for each match.
 */
using System.Text.RegularExpressions;

public class SlashTokenRule : RegexSchemeParser
{
	public SlashTokenRule() : base("/", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new SlashToken();
	}
}
