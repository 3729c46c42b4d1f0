/// <summary>
/// Token that Tokenizer creates for a single character no rule matched.
/// </summary>
internal class UnknownToken : Token
{
	public UnknownToken(string text)
		: base(text)
	{
	}
}
