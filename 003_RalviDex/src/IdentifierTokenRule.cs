using System.Text.RegularExpressions;

internal class IdentifierTokenRule : TokenRule
{
	public IdentifierTokenRule() : base("(\\w|_|\\$|\\d)+", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new IdentifierToken(match.Value);
	}
}
