/*
 * Recognizes a literal ":" and returns a new ColonToken, ignoring match details.
 */
using System.Text.RegularExpressions;

public class ColonTokenRule : RegexSchemeParser
{
	public ColonTokenRule() : base(":", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new ColonToken();
	}
}
