/// <summary>
/// Token for a line break; passes the matched break text to its base.
/// </summary>
public class NewLineToken : ConnectionScheme
{
	public NewLineToken(string text) : base(text)
	{
	}
}
