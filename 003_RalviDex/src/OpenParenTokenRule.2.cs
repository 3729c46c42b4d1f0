using System.Text.RegularExpressions;

/// <summary>
/// Rule matching an escaped literal "(" and producing an OpenParenToken.
/// </summary>
internal class OpenParenTokenRule : TokenRule
{
	public OpenParenTokenRule()
		: base("\\(", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new OpenParenToken();
	}
}
