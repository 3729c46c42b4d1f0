/// <summary>
/// Named item that simply passes its text to the base constructor.
/// </summary>
internal sealed class TextTag : NamedItem3
{
  public TextTag(string text) : base(text)
  {
  }
}
