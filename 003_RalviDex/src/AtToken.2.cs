/// <summary>
/// Token created with the single-character text "@".
/// </summary>
internal class AtToken : Token
{
	public AtToken()
		: base("@")
	{
	}
}
