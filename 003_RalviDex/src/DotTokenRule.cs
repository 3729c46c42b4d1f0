/*
 * Recognizes ".", escaped so it is not the any-character wildcard, and yields a DotToken.
 */
using System.Text.RegularExpressions;

public class DotTokenRule : RegexSchemeParser
{
	public DotTokenRule() : base("\\.", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new DotToken();
	}
}
