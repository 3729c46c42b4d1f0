/// <summary>
/// Token for the opening parenthesis; its base always receives the fixed text "(".
/// </summary>
public class OpenParenToken : ConnectionScheme
{
	public OpenParenToken() : base("(")
	{
	}
}
