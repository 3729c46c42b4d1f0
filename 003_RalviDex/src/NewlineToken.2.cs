/// <summary>
/// Token holding one line break, either CRLF or LF.
/// </summary>
internal class NewlineToken : Token
{
	public NewlineToken(string text)
		: base(text)
	{
	}
}
