/*
 * Recognizes a literal ";" and returns a new SemicolonToken, ignoring match details.
 */
using System.Text.RegularExpressions;

public class SemicolonTokenRule : RegexSchemeParser
{
	public SemicolonTokenRule() : base(";", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new SemicolonToken();
	}
}
