/// <summary>
/// Token created with the single-character text ".".
/// </summary>
internal class DotToken : Token
{
	public DotToken()
		: base(".")
	{
	}
}
