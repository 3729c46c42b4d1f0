using System.Text.RegularExpressions;

/// <summary>
/// Rule matching a comment that starts with // and runs to the $ anchor.
/// </summary>
internal class SlashCommentTokenRule : TokenRule
{
	public SlashCommentTokenRule()
		: base("//.*$", true)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new SlashCommentToken(match.Value);
	}
}
