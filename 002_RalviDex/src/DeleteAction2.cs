/// <summary>
/// Search result holder named after the search text at construction. It is renamed with the result
/// count whenever SetItems assigns nodes, and it uses the Del shortcut.
/// </summary>
internal sealed class DeleteAction2 : ItemHolder<ICollectionHandle>
{
    internal DeleteAction2(string sContent)
        : base("Search")
    {
        SetName("Search \"" + sContent + "\" in the database");
    }

    public override void SetItems(INodeBase[] nodes)
    {
        base.SetItems(nodes);
        SetName($"Complete database search, obtain {GetItems().Length} results.");
    }

    public override System.Drawing.Image GetImage()
    { return ImageResources7.LoadBitmap82(); }

    public override KeyCommand Shortcut()
    { return KeyCommand.Del; }
}
