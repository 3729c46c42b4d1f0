using System.Text.RegularExpressions;

/// <summary>
/// Rule matching an escaped literal "?" and producing a QuestionToken.
/// </summary>
internal class QuestionTokenRule : TokenRule
{
	public QuestionTokenRule()
		: base("\\?", false)
	{
	}

	protected override Token CreateToken(Match match)
	{
		return new QuestionToken();
	}
}
