/// <summary>
/// Abstract rule that Tokenizer asks for a token at a given offset; a null result means no match.
/// </summary>
internal abstract class TokenConstructor
{
	public abstract Token CreateToken(string text, int position);
}
