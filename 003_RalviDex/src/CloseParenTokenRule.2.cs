/*
 * Rule matching an escaped literal ")" and producing a CloseParenToken.
 */
using System.Text.RegularExpressions;

internal class CloseParenTokenRule : TokenRule
{
	public CloseParenTokenRule()
		: base("\\)", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new CloseParenToken();
	}
}
