/// <summary>
/// Token for the greater-than sign; its base always receives the fixed text "&gt;".
/// </summary>
public class GreaterThanToken : ConnectionScheme
{
	public GreaterThanToken() : base(">")
	{
	}
}
