/*
 * Matches "--" and the rest of the line after it, and keeps the text.
 */
using System.Text.RegularExpressions;

public class DashCommentTokenRule : RegexSchemeParser
{
	public DashCommentTokenRule() : base("--.*$", true)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new DashCommentToken(match.Value);
	}
}
