/// <summary>
/// Display item whose GetDisplayName always returns the fixed string given to its constructor.
/// </summary>
internal sealed class ConstantText : NamedItem6
{
    private readonly string text;

    public ConstantText(string value)
    {
        text = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string GetDisplayName()
    {
        return text;
    }
}
