
/// <summary>
/// A ConnectionScheme built from text, passed unchanged to the base constructor.
/// </summary>
internal class SimpleToken : ConnectionScheme
{
	public SimpleToken(string text)
		: base(text) { }
}
