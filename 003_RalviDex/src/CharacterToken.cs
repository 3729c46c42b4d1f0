/// <summary>
/// Fallback token the tokenizer makes for one character that no rule matched.
/// </summary>
public class CharacterToken : ConnectionScheme
{
	public CharacterToken(string text) : base(text)
	{
	}
}
