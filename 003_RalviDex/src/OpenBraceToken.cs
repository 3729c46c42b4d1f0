/// <summary>
/// Token for the opening brace; its base always receives the fixed text "{".
/// </summary>
public class OpenBraceToken : ConnectionScheme
{
	public OpenBraceToken() : base("{")
	{
	}
}
