/// <summary>
/// A NamedItem3 whose name is the caller-supplied text.
/// </summary>
internal sealed class TextNamedItem : NamedItem3
{
    public TextNamedItem(string text) : base(text) { }
}
