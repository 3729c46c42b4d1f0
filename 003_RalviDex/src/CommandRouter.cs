/*
 * Routes a command record to an editor or shell opener chosen by its WindowType string, and
 * supplies a tree-node highlight color through IColorResolver. The openers resolve their targets
 * the same way. FindServer looks up a server by String_3 and connects it if needed. FindDatabase
 * then finds a database by String_4 on that server and enables it if needed, and most openers
 * finally find a named item by String_5. On success the target node is locked in the explorer tree
 * model before the matching action runs; a failed lookup makes the opener return false without
 * touching the tree.
 */
using System;
using System.Drawing;
internal class CommandRouter : IColorResolver
{
    #region 构造函数

    /// <summary>
    /// 创建一个指令路由器的新实例。
    /// </summary>
    /// <param name="workareaModel">工作区模型。</param>
    /// <param name="dbExplorerTreeModel">数据库资源管理器树模型。</param>
    /// <param name="tableEditorAction">表编辑器操作。</param>
    /// <param name="viewEditorAction">视图编辑器操作。</param>
    /// <param name="functionEditorAction">函数编辑器操作。</param>
    /// <param name="shellAction">Shell操作。</param>
    /// <param name="editUserAction">编辑用户操作。</param>
    /// <param name="roleEditorAction">角色编辑器操作。</param>
    /// <exception cref="ArgumentNullException"><paramref name="workareaModel"/> 为 <c>null</c> 或 <paramref name="dbExplorerTreeModel"/> 为 <c>null</c> 或 <paramref name="tableEditorAction"/> 为 <c>null</c> 或 <paramref name="viewEditorAction"/> 为 <c>null</c> 或 <paramref name="functionEditorAction"/> 为 <c>null</c> 或 <paramref name="shellAction"/> 为 <c>null</c> 或 <paramref name="editUserAction"/> 为 <c>null</c> 或 <paramref name="roleEditorAction"/> 为 <c>null</c>。</exception>
    public CommandRouter(IWorkspace workareaModel, IItemList dbExplorerTreeModel, IDatabaseActions tableEditorAction, ICollectionActions viewEditorAction, IScriptItemAction functionEditorAction, IShellService shellAction, IEditUserAction editUserAction, IOpenTableAction roleEditorAction, IEntityChecker linqQueryAction)
    {
        // Each of the nine dependencies is required; a null one throws before any field is
        // assigned, so a constructed router never holds a null collaborator.
        if (workareaModel == null)
            throw new ArgumentNullException("workareaModel");
        if (dbExplorerTreeModel == null)
            throw new ArgumentNullException("dbExplorerTreeModel");
        if (tableEditorAction == null)
            throw new ArgumentNullException("tableEditorAction");
        if (viewEditorAction == null)
            throw new ArgumentNullException("viewEditorAction");
        if (functionEditorAction == null)
            throw new ArgumentNullException("functionEditorAction");
        if (shellAction == null)
            throw new ArgumentNullException("shellAction");
        if (editUserAction == null)
            throw new ArgumentNullException("editUserAction");
        if (roleEditorAction == null)
            throw new ArgumentNullException("roleEditorAction");
        if (linqQueryAction == null)
            throw new ArgumentNullException("linqQueryAction");

        this.workareaModel = workareaModel;
        this.dbExplorerTreeModel = dbExplorerTreeModel;
        this.tableEditorAction = tableEditorAction;
        this.viewEditorAction = viewEditorAction;
        this.functionEditorAction = functionEditorAction;
        this.shellAction = shellAction;
        this.editUserAction = editUserAction;
        this.roleEditorAction = roleEditorAction;
        this.linqQueryAction = linqQueryAction;
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// 执行指定指令。
    /// </summary>
    /// <param name="command">要执行的指令。</param>
    /// <returns>如果指令已执行，则为 <c>true</c>，否则为 <c>false</c>。</returns>
    public bool TryExecute(ConnectionDescriptor command)
    {
        // The as-cast yields null when command is not a ShellFactory; the switch still reads
        // WindowType from the original reference, while every opener reads its lookup strings from
        // the cast result.
        ShellFactory castCommand = command as ShellFactory;
        // Matching is exact and case-sensitive, so "TableEditor" falls to the default branch; true
        // means the target was found and its action invoked, false means the kind is unknown or a
        // lookup failed.
        switch (command.WindowType)
        {
            case "tableeditor":
                return this.OpenTableEditor(castCommand);
            case "vieweditor":
                return this.OpenViewEditor(castCommand);
            case "funceditor":
                return this.OpenFunctionEditor(castCommand);
            case "shell":
                return this.OpenShell(castCommand);
            case "usereditor":
                return this.OpenUserEditor(castCommand);
            case "roleeditor":
                return this.OpenRoleEditor(castCommand);
            case "linqquery":
                return this.OpenLinqQuery(castCommand);
            default:
                return false;
        }
    }

    /// <summary>
    /// 获取指定指令所属节点的文本颜色。
    /// </summary>
    /// <param name="command">要检索文本颜色的指令。</param>
    /// <returns>节点的文本颜色。</returns>
    public Color GetColor(ConnectionDescriptor command)
    {
        ShellFactory castCommand = command as ShellFactory;
        // connect is false, so a color lookup never dispatches ConnectCommand; it only reads the
        // server found by String_3, whatever its connection state.
        IServer server = this.FindServer(castCommand, false);
        // Color.Empty is returned both when no server matches and when the server has no
        // HighlightColor, so callers cannot tell those two cases apart.
        return server != null && server.HighlightColor.HasValue
            ? server.HighlightColor.Value
            : Color.Empty;
    }

    #endregion

    #region 私有方法

    /// <summary>
    /// Resolves the database first, connecting server and database as needed, then looks for the
    /// name in String_5 among that database's Collections; a miss at either step returns false.
    /// </summary>
    private bool OpenTableEditor(ShellFactory command)
    {
        IMongoRepository database = this.FindDatabase(command);

        if (database == null)
            return false;

        IMongoStore collection = database.Collections.FindByName(command.String_5);

        if (collection == null)
            return false;

        // Locking happens before the action runs, so the node is already locked when the editor
        // opens; nothing in this class unlocks it.
        this.dbExplorerTreeModel.SetLocked(collection, true);
        this.tableEditorAction.Execute(collection);
        return true;
    }

    /// <summary>
    /// Same sequence as OpenTableEditor, but the name is looked up in the database's Views and the
    /// match goes to viewEditorAction.
    /// </summary>
    private bool OpenViewEditor(ShellFactory command)
    {
        IMongoRepository database = this.FindDatabase(command);

        if (database == null)
            return false;

        IDocumentStore collection = database.Views.FindByName(command.String_5);

        if (collection == null)
            return false;

        this.dbExplorerTreeModel.SetLocked(collection, true);
        this.viewEditorAction.Execute(collection);
        return true;
    }

    /// <summary>
    /// Same sequence again, looking the name up in the database's Bindings and passing the match to
    /// functionEditorAction.
    /// </summary>
    private bool OpenFunctionEditor(ShellFactory command)
    {
        IMongoRepository database = this.FindDatabase(command);

        if (database == null)
            return false;

        IEntityBinding function = database.Bindings.FindByName(command.String_5);

        if (function == null)
            return false;

        this.dbExplorerTreeModel.SetLocked(function, true);
        this.functionEditorAction.Execute(function);
        return true;
    }

    private bool OpenShell(ShellFactory command)
    {
        // A non-empty String_4 selects the database branch and an empty one the server branch; a
        // null String_4 is not equal to string.Empty, so it also takes the database branch.
        if (command.String_4 != string.Empty)
        {
            IMongoRepository database = this.FindDatabase(command);

            if (database == null)
                return false;

            this.dbExplorerTreeModel.SetLocked(database, true);
            // The database node is locked and opened, with an empty string as the third argument.
            this.shellAction.OpenDatabase(database, true, "");
        }
        else
        {
            // The server branch connects through FindServer and never looks at databases.
            IServer server = this.FindServer(command);

            if (server == null)
                return false;

            this.dbExplorerTreeModel.SetLocked(server, true);
            this.shellAction.OpenServer(server, true);
        }

        return true;
    }

    /// <summary>
    /// Looks the name up in the database's Indexes and passes the match to editUserAction.
    /// </summary>
    private bool OpenUserEditor(ShellFactory command)
    {
        IMongoRepository database = this.FindDatabase(command);

        if (database == null)
            return false;

        IUserNode user = database.Indexes.FindByName(command.String_5);

        if (user == null)
            return false;

        this.dbExplorerTreeModel.SetLocked(user, true);
        this.editUserAction.Execute(user);
        return true;
    }

    /// <summary>
    /// Looks the name up in the database's Databases collection and passes the match to
    /// roleEditorAction.
    /// </summary>
    private bool OpenRoleEditor(ShellFactory command)
    {
        IMongoRepository database = this.FindDatabase(command);

        if (database == null)
            return false;

        IDatabaseSource role = database.Databases.FindByName(command.String_5);

        if (role == null)
            return false;

        this.dbExplorerTreeModel.SetLocked(role, true);
        this.roleEditorAction.Execute(role);
        return true;
    }

    /// <summary>
    /// Needs only a database; String_5 is ignored, and the database itself is locked and handed to
    /// linqQueryAction.Check with an empty string.
    /// </summary>
    private bool OpenLinqQuery(ShellFactory command)
    {
        IMongoRepository database = this.FindDatabase(command);

        if (database == null)
            return false;

        this.dbExplorerTreeModel.SetLocked(database, true);
        this.linqQueryAction.Check(database, "");
        return true;
    }

    /// <summary>
    /// connect defaults to true, so openers get a connected server or null; GetColor passes false
    /// to skip the connection step.
    /// </summary>
    private IServer FindServer(ShellFactory command, bool connect = true)
    {
        IServer server = this.workareaModel.FindNode(command.String_3);

        if (server == null)
            return null;

        if (connect)
        {
            // IsConnected is read again right after dispatching ConnectCommand; if it is still
            // false the lookup counts as failed, so with connect true callers never act on an
            // unconnected server.
            if (!server.IsConnected)
                this.workareaModel.DispatchAction(server, new ConnectCommand());
            if (!server.IsConnected)
                return null;
        }

        return server;
    }

    private IMongoRepository FindDatabase(ShellFactory command, bool connect = true)
    {
        IServer server = this.FindServer(command, connect);

        if (server == null)
            return null;

        // The database name comes from String_4 and is searched only within the resolved server's
        // Databases.
        IMongoRepository database = server.Databases.FindByName(command.String_4);

        if (database == null)
            return null;

        if (connect)
        {
            // Same connect-then-recheck pattern as FindServer, with IsEnabled as the database's
            // readiness flag.
            if (!database.IsEnabled)
                this.workareaModel.DispatchAction(database, new ConnectCommand());
            if (!database.IsEnabled)
                return null;
        }

        return database;
    }

    #endregion

    private readonly IWorkspace workareaModel;
    private readonly IItemList dbExplorerTreeModel;
    private readonly IDatabaseActions tableEditorAction;
    private readonly ICollectionActions viewEditorAction;
    private readonly IScriptItemAction functionEditorAction;
    private readonly IShellService shellAction;
    private readonly IEditUserAction editUserAction;
    private readonly IOpenTableAction roleEditorAction;
    private readonly IEntityChecker linqQueryAction;
}
