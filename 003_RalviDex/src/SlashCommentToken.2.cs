/// <summary>
/// Token holding a // comment's text, including the leading slashes.
/// </summary>
internal class SlashCommentToken : Token
{
	public SlashCommentToken(string text)
		: base(text)
	{
	}
}
