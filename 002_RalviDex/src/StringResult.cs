/// <summary>
/// Named result whose name is exactly the text passed in.
/// </summary>
internal sealed class StringResult : NamedItem3
{
    public StringResult(string text) : base(text)
    {
    }
}
