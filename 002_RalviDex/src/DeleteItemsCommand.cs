/// <summary>
/// Command over bindable items. Its display name is built from the given name at construction and
/// rebuilt from the item count each time items are set. It has a fixed image and the Delete
/// shortcut.
/// </summary>
internal sealed class DeleteItemsCommand : ItemHolder<IBindable6>
{
    internal DeleteItemsCommand(string name) : base(StringLookup.GetString(-1399415909))
    {
        SetName(StringLookup.GetString(-1399654726) + name + StringLookup.GetString(-1399415888));
    }

    public override void SetItems(INodeBase[] nodes)
    {
        base.SetItems(nodes);
        // Reads GetItems() after base.SetItems, so the name counts what the base class stored
        // rather than the raw array.
        SetName(StringLookup.GetString(-1399598815) + GetItems().Length.ToString() + StringLookup.GetString(-1399415871));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage()
    {
        return ImageResources7.LoadBitmap21();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override KeyCommand Shortcut()
    {
        return KeyCommand.Del;
    }
}
