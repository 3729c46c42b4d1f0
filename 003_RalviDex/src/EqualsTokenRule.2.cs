using System.Text.RegularExpressions;

/// <summary>
/// Rule matching a literal "=" and producing an EqualsToken for it.
/// </summary>
internal class EqualsTokenRule : TokenRule
{
	public EqualsTokenRule()
		: base("=", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new EqualsToken();
	}
}
