/*
 * Recognizes "?", escaped because it is a regex quantifier, and yields a QuestionToken.
 */
using System.Text.RegularExpressions;

public class QuestionTokenRule : RegexSchemeParser
{
	public QuestionTokenRule() : base("\\?", false)
	{
	}

	protected override ConnectionScheme CreateResult(Match match)
	{
		return new QuestionToken();
	}
}
