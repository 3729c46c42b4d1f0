/// <summary>
/// Token for the less-than sign; its base always receives the fixed text "&lt;".
/// </summary>
public class LessThanToken : ConnectionScheme
{
	public LessThanToken() : base("<")
	{
	}
}
