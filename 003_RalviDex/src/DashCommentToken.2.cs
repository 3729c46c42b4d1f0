/// <summary>
/// Token holding a -- comment's text, including the leading dashes.
/// </summary>
internal class DashCommentToken : Token
{
	public DashCommentToken(string text)
		: base(text)
	{
	}
}
