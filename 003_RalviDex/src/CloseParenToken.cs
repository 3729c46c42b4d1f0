/// <summary>
/// Token for the closing parenthesis; its base always receives the fixed text ")".
/// </summary>
public class CloseParenToken : ConnectionScheme
{
	public CloseParenToken() : base(")")
	{
	}
}
