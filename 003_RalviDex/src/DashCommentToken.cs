/// <summary>
/// Token for a double-dash comment; passes the matched comment text to its base.
/// </summary>
public class DashCommentToken : ConnectionScheme
{
	public DashCommentToken(string text) : base(text)
	{
	}
}
