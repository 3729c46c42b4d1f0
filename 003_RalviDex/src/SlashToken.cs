/// <summary>
/// Token for the slash; its base always receives the fixed text "/".
/// </summary>
public class SlashToken : ConnectionScheme
{
	public SlashToken() : base("/")
	{
	}
}
