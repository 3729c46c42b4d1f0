/// <summary>
/// Command over document entries with a fixed image. Its name is built from the given name at
/// construction and rebuilt from the stored item count each time items are set.
/// </summary>
internal sealed class SelectionCountCommand : ItemHolder<IDocumentEntry>
{
    internal SelectionCountCommand(string name) : base(StringLookup.GetString(-1399416229))
    {
        SetName(StringLookup.GetString(-1399654726) + name + StringLookup.GetString(-1399416208));
    }

    public override void SetItems(INodeBase[] nodes)
    {
        base.SetItems(nodes);
        SetName(StringLookup.GetString(-1399598815) + GetItems().Length.ToString() + StringLookup.GetString(-1399415935));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap09();
    }
}
