using System.Text.RegularExpressions;

/// <summary>
/// Rule matching an escaped literal "[" and producing an OpenBracketToken.
/// </summary>
internal class OpenBracketTokenRule : TokenRule
{
	public OpenBracketTokenRule()
		: base("\\[", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new OpenBracketToken();
	}
}
