/// <summary>
/// Token for a block comment; passes the full matched comment text to its base.
/// </summary>
public class BlockCommentToken : ConnectionScheme
{
	public BlockCommentToken(string text) : base(text)
	{
	}
}
