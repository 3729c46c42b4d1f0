/*
 * Recognizes a literal "<" and returns a new LessThanToken, ignoring match details.
 */
using System.Text.RegularExpressions;

public class LessThanTokenRule : RegexSchemeParser
{
	public LessThanTokenRule() : base("<", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new LessThanToken();
	}
}
