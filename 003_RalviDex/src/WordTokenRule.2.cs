/*
 * Rule matching a run of word characters, meaning letters, digits and underscores.
 */
using System.Text.RegularExpressions;

internal class WordTokenRule : TokenRule
{
	public WordTokenRule()
		: base("\\w+", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new WordToken(match.Value);
	}
}
