/*
 * Rule matching a literal ":" and producing a ColonToken for it.
 */
using System.Text.RegularExpressions;

internal class ColonTokenRule : TokenRule
{
	public ColonTokenRule()
		: base(":", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new ColonToken();
	}
}
