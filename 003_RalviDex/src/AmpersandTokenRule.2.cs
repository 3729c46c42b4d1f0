/*
 * Rule matching a literal "&" and producing a new AmpersandToken for it.
 */
using System.Text.RegularExpressions;

internal class AmpersandTokenRule : TokenRule
{
	public AmpersandTokenRule()
		: base("&", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new AmpersandToken();
	}
}
