/// <summary>
/// Menu node with a fixed image. Its title is looked-up text passed through MenuNode.WithSuffix,
/// and the showSuffix flag given at construction controls the suffix.
/// </summary>
internal sealed class ToggleAction : MenuNode
{
    private readonly bool showSuffix;

    internal ToggleAction(bool showSuffix) : base(StringLookup.GetString(-1399415122))
    {
        this.showSuffix = showSuffix;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap35();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        return MenuNode.WithSuffix(StringLookup.GetString(-1399415100), showSuffix);
    }
}
