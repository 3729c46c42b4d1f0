/// <summary>
/// Token for a run of whitespace; passes the matched text to its base.
/// </summary>
public class WhitespaceToken : ConnectionScheme
{
	public WhitespaceToken(string text) : base(text)
	{
	}
}
