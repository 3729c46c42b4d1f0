/// <summary>
/// Token created with the single-character text "}".
/// </summary>
internal class CloseBraceToken : Token
{
	public CloseBraceToken()
		: base("}")
	{
	}
}
