/*
 * Rule matching a literal "," and producing a CommaToken for it.
 */
using System.Text.RegularExpressions;

internal class CommaTokenRule : TokenRule
{
	public CommaTokenRule()
		: base(",", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new CommaToken();
	}
}
