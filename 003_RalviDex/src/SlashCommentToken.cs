/// <summary>
/// Token for a double-slash comment; passes the matched comment text to its base.
/// </summary>
public class SlashCommentToken : ConnectionScheme
{
	public SlashCommentToken(string text) : base(text)
	{
	}
}
