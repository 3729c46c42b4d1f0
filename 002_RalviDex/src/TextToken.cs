/// <summary>
/// Token that carries only its statement text, held by the NamedItem3 base.
/// </summary>
internal sealed class TextToken : NamedItem3
{
    public TextToken(string statement) : base(statement)
    { }
}
