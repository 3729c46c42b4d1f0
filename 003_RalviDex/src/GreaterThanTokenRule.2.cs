using System.Text.RegularExpressions;

/// <summary>
/// Rule matching a literal "&gt;" and producing a GreaterThanToken for it.
/// </summary>
internal class GreaterThanTokenRule : TokenRule
{
	public GreaterThanTokenRule()
		: base(">", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new GreaterThanToken();
	}
}
