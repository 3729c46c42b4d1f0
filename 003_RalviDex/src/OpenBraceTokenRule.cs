/*
 * Recognizes "{", escaped in the pattern, and returns a new OpenBraceToken.
 */
using System.Text.RegularExpressions;

public class OpenBraceTokenRule : RegexSchemeParser
{
	public OpenBraceTokenRule() : base("\\{", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new OpenBraceToken();
	}
}
