/// <summary>
/// Token holding a run of spaces, tabs or form feeds.
/// </summary>
internal class WhitespaceToken : Token
{
	public WhitespaceToken(string text)
		: base(text)
	{
	}
}
