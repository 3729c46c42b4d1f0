/// <summary>
/// Token for the closing bracket; its base always receives the fixed text "]".
/// </summary>
public class CloseBracketToken : ConnectionScheme
{
	public CloseBracketToken() : base("]")
	{
	}
}
