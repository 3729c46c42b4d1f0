/*
 * Recognizes a literal "@" and returns a fresh AtToken for each match.
 */
using System.Text.RegularExpressions;

public class AtTokenRule : RegexSchemeParser
{
	public AtTokenRule() : base("@", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new AtToken();
	}
}
