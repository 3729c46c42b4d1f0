/// <summary>
/// Token created with the single-character text "&lt;".
/// </summary>
internal class LessThanToken : Token
{
	public LessThanToken()
		: base("<")
	{
	}
}
