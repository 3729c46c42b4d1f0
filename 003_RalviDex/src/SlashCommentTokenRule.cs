/*
 * Matches "//" and the rest of the line after it, and keeps the text.
 */
using System.Text.RegularExpressions;

public class SlashCommentTokenRule : RegexSchemeParser
{
	public SlashCommentTokenRule() : base("//.*$", true)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new SlashCommentToken(match.Value);
	}
}
