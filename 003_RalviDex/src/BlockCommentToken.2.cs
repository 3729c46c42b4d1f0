/// <summary>
/// Token holding the full text of a block comment, delimiters included.
/// </summary>
internal class BlockCommentToken : Token
{
	public BlockCommentToken(string text)
		: base(text)
	{
	}
}
