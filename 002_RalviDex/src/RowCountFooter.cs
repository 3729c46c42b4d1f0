/*
 * A folder-view item holder bound to the Del key command. Its name is built from lookup strings
 * around the constructor argument until SetItems renames it around the item count.
 */
using System.Drawing;

internal sealed class RowCountFooter : ItemHolder<IFolderView>
{
    [System.Runtime.CompilerServices.SpecialName] public override Image GetImage() { return ImageResources7.LoadBitmap77(); }
    public override void SetItems(INodeBase[] nodes)
    {
        base.SetItems(nodes);
        // The count is read through GetItems after the base stores the nodes, so it reflects what
        // the base kept rather than nodes.Length.
        SetName($"{StringLookup.GetString(-1399598815)}{GetItems().Length}{StringLookup.GetString(-1399416667)}");
    }
    [System.Runtime.CompilerServices.SpecialName] public override KeyCommand Shortcut() { return KeyCommand.Del; }

    internal RowCountFooter(string name) : base(StringLookup.GetString(-1399416697)) { SetName(StringLookup.GetString(-1399654726) + name + StringLookup.GetString(-1399416688)); }
}
