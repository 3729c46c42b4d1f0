using System.Text.RegularExpressions;

/// <summary>
/// Rule matching a literal ";" and producing a SemicolonToken for it.
/// </summary>
internal class SemicolonTokenRule : TokenRule
{
	public SemicolonTokenRule()
		: base(";", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new SemicolonToken();
	}
}
