/// <summary>
/// Token for the opening bracket; its base always receives the fixed text "[".
/// </summary>
public class OpenBracketToken : ConnectionScheme
{
	public OpenBracketToken() : base("[")
	{
	}
}
