/// <summary>
/// Token for the dot; its base always receives the fixed text ".".
/// </summary>
public class DotToken : ConnectionScheme
{
	public DotToken() : base(".")
	{
	}
}
