/// <summary>
/// NamedItem3 created with one fixed name taken from StringLookup.
/// </summary>
internal sealed class DefaultDialog : NamedItem3
{
    public DefaultDialog() : base(StringLookup.GetString(-1399673739))
    {
    }
}
