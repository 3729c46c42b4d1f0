/// <summary>
/// Token for the question mark; its base always receives the fixed text "?".
/// </summary>
public class QuestionToken : ConnectionScheme
{
	public QuestionToken() : base("?")
	{
	}
}
