using System.Text.RegularExpressions;

/// <summary>
/// Matches a run of spaces, tabs and form feeds; line breaks are left to NewlineTokenRule.
/// </summary>
internal class WhitespaceTokenRule : TokenRule
{
	public WhitespaceTokenRule()
		: base("[ \\t\\f]+", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new WhitespaceToken(match.Value);
	}
}
