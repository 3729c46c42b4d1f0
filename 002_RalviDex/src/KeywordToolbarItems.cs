/*
 * Two menu commands built on MenuNode: NewItemAction2 is shown and enabled only for nodes that
 * pass a privilege and version test, and ViewModeAction is always shown, with a title that depends
 * on a flag.
 */
using System.Drawing;

sealed class NewItemAction2 : MenuNode
{
    internal NewItemAction2() : base("Connect")
    {
    }

    public override bool IsVisibleFor(INodeBase node)
    {
        // Visibility and availability use the same test: a privileged element node whose cluster
        // server version supports views (3.4). Any other node gets false for both.
        var entry = ElementHelpers.AsElementNode(node);
        return entry != null && entry.IsPrivileged() && entry.GetClusterSettings().GetLogger().IsAtLeast3_4C();
    }
    public override bool IsAvailableFor(INodeBase node)
    {
        var entry = ElementHelpers.AsElementNode(node);
        return entry != null && entry.IsPrivileged() && entry.GetClusterSettings().GetLogger().IsAtLeast3_4C();
    }
    public override Image GetImage() => ImageResources7.LoadBitmap81();
    public override string Title() => "Connection\\Connect";
    public override KeyCommand Shortcut() => KeyCommand.CtrlN;
}

sealed class ViewModeAction : MenuNode
{
    private readonly bool Ascending;

    internal ViewModeAction(bool ascending) : base("Alter Doc")
    {
        this.Ascending = ascending;
    }

    /// <summary>
    /// Always visible, but IsAvailableFor is not overridden and the base returns false, so the
    /// command is never available.
    /// </summary>
    public override bool IsVisibleFor(INodeBase node)
    {
        return true;
    }
    public override Image GetImage() => ImageResources7.LoadBitmap36();
    /// <summary>
    /// With Ascending true the title gains the WithSuffix suffix, giving "Connection\Alter Doc
    /// ___txt".
    /// </summary>
    public override string Title() => WithSuffix("Connection\\Alter Doc ", Ascending);
}
