/*
 * Tree node grouping the views of one database under the fixed title "Views". Its menu offers
 * new-view, disconnect, refresh and new-connection commands plus the standard items, and its icon
 * is loaded once and shared by all folder nodes.
 */
using System.Drawing;

// Represents list views object
internal class ViewsFolderNode : DatabaseItemNode
{
    private static Bitmap folderIcon;

    internal ViewsFolderNode(IDatabaseSession database)
        : base("views", database)
    {
    }

    protected override InitWindowsMenu BuildMenu()
    {
        var menu = new InitWindowsMenu(new MenuCommand[]
        {
            new NewViewCommand(),
            new DisconnectMenuItem { IsVisible = true },
            new RefreshMenuItem(),
            new NewConnectionCommand() { IsVisible = true },
        });
        MenuEntryFactory.AddStandardMenuItems(menu, false);

        return menu;
    }

    public override string Title
    {
        get { return "Views"; }
    }

    public override Image Icon
    {
        get { return folderIcon ?? (folderIcon = IconResources.GetViewFolderIcon()); }
    }
}
