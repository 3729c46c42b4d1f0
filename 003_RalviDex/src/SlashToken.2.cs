/// <summary>
/// Token created with the single-character text "/".
/// </summary>
internal class SlashToken : Token
{
	public SlashToken()
		: base("/")
	{
	}
}
