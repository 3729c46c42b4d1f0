/*
 * Folder node with the fixed title "Users" under a database. It loads its icon once into a static
 * field shared by all instances, and its menu offers new-user, connection and tool commands.
 */
using System.Drawing;
using System.Windows.Forms;

//class that describes users group in any database
internal class UsersNode : DatabaseItemNode
{
    #region fields
    private static Bitmap _icon;
    #endregion
    internal UsersNode(IMongoRepository databaseEngine) :
        base("users", databaseEngine)
    {
        
    }

    protected override InitWindowsMenu BuildMenu()
    {

        // A new menu is built on each call. Here ShellTool2 is set visible while FileManagerTool
        // keeps its default, the reverse of the GridFS bucket node's menu.
        return new InitWindowsMenu(
            new MenuCommand[]
            {
                new NewUserCommand(),
                new DisconnectMenuItem() { IsVisible = true },
                new RefreshMenuItem(),
                new NewConnectionCommand() { IsVisible = true },

                new ShellTool2() { IsVisible = true },
                new FileManagerTool(),
                new MapReduceEditorTool()
            }
            );
    }

    public override string Title
    {
        get { return "Users"; }
    }
    public override System.Drawing.Image Icon
    {
        get
        {
            if(_icon == null)
            {
                _icon = IconResources.GetUsersFolderIcon();
            }
            return _icon;
        }
    }
}
