/*
 * Recognizes a literal "=" and returns a new EqualsToken, ignoring match details.
 */
using System.Text.RegularExpressions;

public class EqualsTokenRule : RegexSchemeParser
{
	public EqualsTokenRule() : base("=", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new EqualsToken();
	}
}
