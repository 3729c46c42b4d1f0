/// <summary>
/// Token for a word; passes the matched word text to its base.
/// </summary>
public class WordToken : ConnectionScheme
{
	public WordToken(string text) : base(text)
	{
	}
}
