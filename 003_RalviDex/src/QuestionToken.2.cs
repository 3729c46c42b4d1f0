/// <summary>
/// Token created with the single-character text "?".
/// </summary>
internal class QuestionToken : Token
{
	public QuestionToken()
		: base("?")
	{
	}
}
