/*
 * Rule matching a literal "@" and producing an AtToken for each match.
 */
using System.Text.RegularExpressions;

internal class AtTokenRule : TokenRule
{
	public AtTokenRule()
		: base("@", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new AtToken();
	}
}
