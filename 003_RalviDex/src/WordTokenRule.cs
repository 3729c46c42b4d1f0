/*
 * Matches runs of word characters, including digits and underscores, and yields a WordToken.
 */
using System.Text.RegularExpressions;

public class WordTokenRule : RegexSchemeParser
{
	public WordTokenRule() : base("\\w+", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new WordToken(match.Value);
	}
}
