/// <summary>
/// Menu entry holding a name and an encoded name; it is triggered with Enter and shown without an
/// image.
/// </summary>
internal sealed class ItemNode : PairedValueBase
{
    public ItemNode(string name, string encodedName) : base(StringLookup.GetString(-1399655145), name, encodedName)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return null;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        // When both values are non-empty, the title wraps them in fixed text pieces; if either is
        // empty, a fixed fallback text is shown instead.
        return GetPrimaryValue() != string.Empty && GetEncodedValue() != string.Empty ? $"{StringLookup.GetString(-1399654793)}{GetPrimaryValue()}{StringLookup.GetString(-1399654907)}{GetEncodedValue()}{StringLookup.GetString(-1399655142)}" : StringLookup.GetString(-1399654524);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override KeyCommand Shortcut()
    {
        return KeyCommand.Enter;
    }
}
