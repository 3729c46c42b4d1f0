/// <summary>
/// Token created with the single-character text "&amp;".
/// </summary>
internal class AmpersandToken : Token
{
	public AmpersandToken()
		: base("&")
	{
	}
}
