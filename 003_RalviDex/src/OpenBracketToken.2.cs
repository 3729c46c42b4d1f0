/// <summary>
/// Token created with the single-character text "[".
/// </summary>
internal class OpenBracketToken : Token
{
	public OpenBracketToken()
		: base("[")
	{
	}
}
