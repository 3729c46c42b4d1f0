/// <summary>
/// Named item whose only setting is a fixed looked-up name.
/// </summary>
internal sealed class StandardSection : NamedItem3
{
    public StandardSection()
          : base(StringLookup.GetString(-1399676694))
    {
    }
}
