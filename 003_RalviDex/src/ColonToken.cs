/// <summary>
/// Token for the colon; its base always receives the fixed text ":".
/// </summary>
public class ColonToken : ConnectionScheme
{
	public ColonToken() : base(":")
	{
	}
}
