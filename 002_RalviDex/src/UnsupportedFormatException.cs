/// <summary>
/// Named item that passes its name to NamedItem3 and adds nothing else.
/// </summary>
internal sealed class UnsupportedFormatException : NamedItem3
{
    public UnsupportedFormatException(string name) : base(name)
    {
    }
}
