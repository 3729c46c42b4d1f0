/*
 * Rule matching an escaped literal "]" and producing a CloseBracketToken.
 */
using System.Text.RegularExpressions;

internal class CloseBracketTokenRule : TokenRule
{
	public CloseBracketTokenRule()
		: base("\\]", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new CloseBracketToken();
	}
}
