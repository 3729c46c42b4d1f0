/// <summary>
/// Token for the equals sign; its base always receives the fixed text "=".
/// </summary>
public class EqualsToken : ConnectionScheme
{
	public EqualsToken() : base("=")
	{
	}
}
