/*
 * Recognizes a literal "," and returns a new CommaToken, ignoring match details.
 */
using System.Text.RegularExpressions;

public class CommaTokenRule : RegexSchemeParser
{
	public CommaTokenRule() : base(",", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new CommaToken();
	}
}
