using System.Text.RegularExpressions;

/// <summary>
/// Matches one CRLF or LF; a lone CR is not matched by this rule.
/// </summary>
internal class NewlineTokenRule : TokenRule
{
	public NewlineTokenRule()
		: base("(\\r\\n|\\n)", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new NewlineToken(match.Value);
	}
}
