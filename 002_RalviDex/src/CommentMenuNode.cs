/// <summary>
/// Menu node that shows a fixed bitmap, uses Enter as its shortcut, and titles itself with the
/// given comment placed between two looked-up strings.
/// </summary>
internal sealed class CommentMenuNode : MenuNode
{
    private readonly string comment;

    internal CommentMenuNode(string comment) : base(StringLookup.GetString(-1399416757))
    {
        // A null comment is rejected here, so Title never concatenates null.
        this.comment = comment ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399416736));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap46();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        return StringLookup.GetString(-1399416762) + comment + StringLookup.GetString(-1399416725);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override KeyCommand Shortcut()
    {
        return KeyCommand.Enter;
    }
}
