/// <summary>
/// Abstract rule asked for a token at a position; Tokenizer treats a null result as no match.
/// </summary>
public abstract class TokenFactory
{
	public abstract ConnectionScheme MatchAt(string text, int position);
}
