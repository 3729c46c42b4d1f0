/*
 * Recognizes a literal "&" and returns a new AmpersandToken, ignoring match details.
 */
using System.Text.RegularExpressions;

public class AmpersandTokenRule : RegexSchemeParser
{
	public AmpersandTokenRule() : base("&", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new AmpersandToken();
	}
}
