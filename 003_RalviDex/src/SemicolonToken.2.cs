/// <summary>
/// Token created with the single-character text ";".
/// </summary>
internal class SemicolonToken : Token
{
	public SemicolonToken()
		: base(";")
	{
	}
}
