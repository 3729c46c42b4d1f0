/// <summary>
/// Token for the ampersand; its base always receives the fixed text "&amp;".
/// </summary>
public class AmpersandToken : ConnectionScheme
{
	public AmpersandToken() : base("&")
	{
	}
}
