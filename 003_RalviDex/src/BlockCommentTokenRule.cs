using System.Text.RegularExpressions;

public class BlockCommentTokenRule : RegexSchemeParser
{
	public BlockCommentTokenRule() : base("(?s:/\\*((?!\\*/).)*\\*/)", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new BlockCommentToken(match.Value);
	}
}
