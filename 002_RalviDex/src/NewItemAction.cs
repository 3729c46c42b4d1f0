/// <summary>
/// Menu node offered for every node, because IsVisibleFor always returns true. It has a fixed
/// image, a looked-up title and Ctrl+N as its shortcut.
/// </summary>
internal sealed class NewItemAction : MenuNode
{
    internal NewItemAction() : base(StringLookup.GetString(-1399424591))
    {
    }

    public override bool IsVisibleFor(INodeBase node)
    {
        return true;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap70();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        return StringLookup.GetString(-1399424576);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override KeyCommand Shortcut()
    {
        return KeyCommand.CtrlN;
    }
}
