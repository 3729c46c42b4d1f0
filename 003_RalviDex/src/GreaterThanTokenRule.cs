/*
 * Recognizes a literal ">" and returns a new GreaterThanToken for each match.
 */
using System.Text.RegularExpressions;

public class GreaterThanTokenRule : RegexSchemeParser
{
	public GreaterThanTokenRule() : base(">", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new GreaterThanToken();
	}
}
