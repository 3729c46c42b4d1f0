/// <summary>
/// Token created with the single-character text "&gt;".
/// </summary>
internal class GreaterThanToken : Token
{
	public GreaterThanToken()
		: base(">")
	{
	}
}
