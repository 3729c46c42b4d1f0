/*
 * Matches a comment that starts with -- and runs to the $ anchor.
 */
using System.Text.RegularExpressions;

internal class DashCommentTokenRule : TokenRule
{
	public DashCommentTokenRule()
		: base("--.*$", true)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new DashCommentToken(match.Value);
	}
}
