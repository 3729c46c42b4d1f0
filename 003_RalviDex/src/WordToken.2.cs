/// <summary>
/// Token holding a run of word characters as matched.
/// </summary>
internal class WordToken : Token
{
	public WordToken(string text)
		: base(text)
	{
	}
}
