/// <summary>
/// Token for the closing brace; its base always receives the fixed text "}".
/// </summary>
public class CloseBraceToken : ConnectionScheme
{
	public CloseBraceToken() : base("}")
	{
	}
}
