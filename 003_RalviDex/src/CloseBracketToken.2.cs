/// <summary>
/// Token created with the single-character text "]".
/// </summary>
internal class CloseBracketToken : Token
{
	public CloseBracketToken()
		: base("]")
	{
	}
}
