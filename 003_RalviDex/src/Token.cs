/// <summary>
/// One piece of script text found by the tokenizer, with where it starts.
/// </summary>
public class Token
{
	private readonly string text;

	public Token(string text)
	{
		this.text = text;
	}

	public string Text
	{
		get
		{
			return this.text;
		}
	}

	public SourcePosition Position { get; set; }
}
