/*
 * Rule matching an escaped literal "}" and producing a CloseBraceToken.
 */
using System.Text.RegularExpressions;

internal class CloseBraceTokenRule : TokenRule
{
	public CloseBraceTokenRule()
		: base("\\}", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new CloseBraceToken();
	}
}
