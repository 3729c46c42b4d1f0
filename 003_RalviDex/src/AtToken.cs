/// <summary>
/// Token for the at sign; its base always receives the fixed text "@".
/// </summary>
public class AtToken : ConnectionScheme
{
	public AtToken() : base("@")
	{
	}
}
