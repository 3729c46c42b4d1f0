using System.Text.RegularExpressions;

/// <summary>
/// Rule matching a literal "/" and producing a SlashToken for it.
/// </summary>
internal class SlashTokenRule : TokenRule
{
	public SlashTokenRule()
		: base("/", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new SlashToken();
	}
}
