using System.Text.RegularExpressions;

/// <summary>
/// Rule matching an escaped literal "{" and producing an OpenBraceToken.
/// </summary>
internal class OpenBraceTokenRule : TokenRule
{
	public OpenBraceTokenRule()
		: base("\\{", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new OpenBraceToken();
	}
}
