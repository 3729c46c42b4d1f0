using System.Text.RegularExpressions;

internal class BlockCommentTokenRule : TokenRule
{
	public BlockCommentTokenRule()
		: base("(?s:/\\*((?!\\*/).)*\\*/)", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new BlockCommentToken(match.Value);
	}
}
