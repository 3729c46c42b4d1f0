/*
 * Rule matching an escaped literal "." and producing a DotToken.
 */
using System.Text.RegularExpressions;

internal class DotTokenRule : TokenRule
{
	public DotTokenRule()
		: base("\\.", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new DotToken();
	}
}
