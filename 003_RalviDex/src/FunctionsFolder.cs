/*
 * Provides the fixed "Functions" folder node of a database tree. Its context menu offers function
 * creation plus connection-wide tools, and its icon is loaded on first use.
 */
using System.Drawing;

internal class FunctionsFolder : DatabaseItemNode
{
    #region Fields

    private static Bitmap mIconFolderFunctions;

    #endregion

    #region Constructor

    internal FunctionsFolder(IDatabaseSession connection)
        : base("functions", connection)
    {
    }

    #endregion

    protected override InitWindowsMenu BuildMenu()
    {
        var res = new InitWindowsMenu();

        res.Add(new CreateFunctionCommand());
        res.Add(new DisconnectMenuItem { IsVisible = true });
        res.Add(new RefreshMenuItem());
        res.Add(new NewConnectionCommand { IsVisible = true });
        res.Add(new ShellTool2 { IsVisible = true });
        res.Add(new FileManagerTool());
        res.Add(new MapReduceEditorTool());
        return res;
    }

    #region Item Members

    public override string Title { get { return "Functions"; } }
    /// <summary>
    /// The static field caches the icon on first read, so all folder instances share one bitmap.
    /// </summary>
    public override Image Icon { get { return mIconFolderFunctions ?? (mIconFolderFunctions = IconResources.GetFunctionsFolderIcon()); } }

    #endregion
}
