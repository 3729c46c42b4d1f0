/// <summary>
/// A NamedItem3 preset with a single looked-up name and no other state.
/// </summary>
internal sealed class EmptyNamedItem : NamedItem3
{
    public EmptyNamedItem()
        : base(StringLookup.GetString(-1399669886))
    {
    }
}
