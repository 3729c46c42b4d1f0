/// <summary>
/// Token for the comma; its base always receives the fixed text ",".
/// </summary>
public class CommaToken : ConnectionScheme
{
	public CommaToken() : base(",")
	{
	}
}
