/*
 * Routes an ActionRequest to one of seven handlers, chosen by its Action string. Each handler
 * resolves a connection through the session model, usually also a database and a named item in one
 * of its collections, then selects the target in the tree model and runs one of the injected
 * actions on it. IsCompatible returns true only when a handler found its target and ran the
 * action; an unknown action or a failed lookup gives false. GetColor uses the same connection
 * lookup but never tries to bring the connection online. All collaborators are fixed at
 * construction.
 */
using System;

internal class NodeActionRouter : IColorProvider
{
    /// <summary>
    /// Session model, used both to find connections by name and to bring connections and databases
    /// online through MakeOnline.
    /// </summary>
    readonly IDatabaseSession2 _workareaModel;
    /// <summary>
    /// Tree model; every handler that succeeds marks its target selected here before running its
    /// action.
    /// </summary>
    readonly IItemCollection2 _dbExplorerTreeModel;
    readonly IDatabaseActions _tableEditorAction;
    readonly ICollectionActions _viewEditorAction;
    readonly IScriptItemAction _functionEditorAction;
    readonly IDocumentSaver _shellAction;
    readonly IEditUserAction _editUserAction;
    readonly IOpenTableAction _roleEditorAction;
    readonly IEntityChecker _linqQueryAction;

    public NodeActionRouter(
        IDatabaseSession2 workareaModel, IItemCollection2 dbExplorerTreeModel, 
        IDatabaseActions tableEditorAction, ICollectionActions viewEditorAction, 
        IScriptItemAction functionEditorAction, IDocumentSaver shellAction, 
        IEditUserAction editUserAction, IOpenTableAction roleEditorAction,
        IEntityChecker linqQueryAction)
    {
        // Every dependency is required, so a null argument fails at construction rather than on
        // the first routed request.
        if (workareaModel == null) { throw new ArgumentNullException("workareaModel"); }
        if (dbExplorerTreeModel == null) { throw new ArgumentNullException("dbExplorerTreeModel"); }
        if (tableEditorAction == null) { throw new ArgumentNullException("tableEditorAction"); }
        if (viewEditorAction == null) { throw new ArgumentNullException("viewEditorAction"); }
        if (functionEditorAction == null) { throw new ArgumentNullException("functionEditorAction"); }
        if (shellAction == null) { throw new ArgumentNullException("shellAction"); }
        if (editUserAction == null) { throw new ArgumentNullException("editUserAction"); }
        if (roleEditorAction == null) { throw new ArgumentNullException("roleEditorAction"); }
        if (linqQueryAction == null) { throw new ArgumentNullException("linqQueryAction"); }

        _workareaModel = workareaModel;
        _dbExplorerTreeModel = dbExplorerTreeModel;
        _tableEditorAction = tableEditorAction;
        _viewEditorAction = viewEditorAction;
        _functionEditorAction = functionEditorAction;
        _shellAction = shellAction;
        _editUserAction = editUserAction;
        _roleEditorAction = roleEditorAction;
        _linqQueryAction = linqQueryAction;
    }

    public bool IsCompatible(ActionRequest linkHandledEventArgs)
    {
        // The as-cast gives null for any request that is not a ConnectionInfoModel; the handlers
        // read Connection, Database and Name from this value.
        var connectionBrowserViewLinkEventArgs = linkHandledEventArgs as ConnectionInfoModel;
        string action = linkHandledEventArgs.Action;

        // Action strings are matched exactly and case-sensitively, so "TableEditor" matches no
        // case and falls through to false.
        switch (action)
        {
            case "tableeditor": return handleTableEditorLink(connectionBrowserViewLinkEventArgs);
            case "vieweditor": return handleViewEditorLink(connectionBrowserViewLinkEventArgs);
            case "funceditor": return handleFuncEditorLink(connectionBrowserViewLinkEventArgs);
            case "shell": return handleShellLink(connectionBrowserViewLinkEventArgs);
            case "usereditor": return handleUserEditorLink(connectionBrowserViewLinkEventArgs);
            case "roleeditor": return handleRoleEditorLink(connectionBrowserViewLinkEventArgs);
            case "linqquery": return handleLinqQueryLink(connectionBrowserViewLinkEventArgs);
        }

        return false;
    }

    public System.Drawing.Color GetColor(ActionRequest linkHandledEventArgs)
    {
        var connectionEvent = linkHandledEventArgs as ConnectionInfoModel;
        // Passing false skips the MakeOnline attempt, so a disconnected connection still yields
        // its HighlightColor. An unknown connection name makes the null-conditional chain give
        // null, which the ?? turns into Color.Empty.
        return getConnection(connectionEvent, false)?.HighlightColor ?? System.Drawing.Color.Empty;
    }

    /// <summary>
    /// Resolves the database from Connection and Database, then the item called Name in its
    /// Collections; a missing database or item gives false, and nothing is selected or executed.
    /// </summary>
    private bool handleTableEditorLink(ConnectionInfoModel connectionEvent)
    {
        var connection = getDatabase(connectionEvent);
        if (connection == null) { return false; }

        var model = connection.Collections.FindByName(connectionEvent.Name);
        if (model == null) { return false; }

        // The item is selected before the action runs, so it stays selected even if Execute
        // throws.
        _dbExplorerTreeModel.SetItemSelected(model, true);

        _tableEditorAction.Execute(model);

        return true;
    }

    /// <summary>
    /// Same steps as the table route, but the named item is looked up in the database's Views.
    /// </summary>
    private bool handleViewEditorLink(ConnectionInfoModel connectionEvent)
    {
        var connection = getDatabase(connectionEvent);
        if (connection == null) { return false; }

        var model = connection.Views.FindByName(connectionEvent.Name);
        if (model == null) { return false; }

        _dbExplorerTreeModel.SetItemSelected(model, true);

        _viewEditorAction.Execute(model);

        return true;
    }

    /// <summary>
    /// Same steps, with the named item looked up in the database's Bindings.
    /// </summary>
    private bool handleFuncEditorLink(ConnectionInfoModel connectionEvent)
    {
        var connection = getDatabase(connectionEvent);
        if (connection == null) { return false; }

        var model = connection.Bindings.FindByName(connectionEvent.Name);
        if (model == null) { return false; }

        _dbExplorerTreeModel.SetItemSelected(model, true);

        _functionEditorAction.Execute(model);

        return true;
    }

    /// <summary>
    /// An empty Database field targets the connection itself, which is selected and passed to
    /// SaveDocument. Any other value, null included since null is not equal to string.Empty,
    /// resolves the database, selects it and passes it to SaveEntity with "" as the third argument.
    /// </summary>
    private bool handleShellLink(ConnectionInfoModel connectionEvent)
    {
        if (connectionEvent.Database != string.Empty)
        {
            var connection = getDatabase(connectionEvent);
            if (connection == null) { return false; }

            _dbExplorerTreeModel.SetItemSelected(connection, true);

            _shellAction.SaveEntity(connection, true, "");
        }
        else
        {
            var server = getConnection(connectionEvent);
            if (server == null) { return false; }

            _dbExplorerTreeModel.SetItemSelected(server, true);

            _shellAction.SaveDocument(server, true);
        }

        return true;
    }

    /// <summary>
    /// Looks up the named item in the database's Indexes and hands it to the edit-user action.
    /// </summary>
    private bool handleUserEditorLink(ConnectionInfoModel connectionEvent)
    {
        var connection = getDatabase(connectionEvent);
        if (connection == null) { return false; }

        var model = connection.Indexes.FindByName(connectionEvent.Name);
        if (model == null) { return false; }

        _dbExplorerTreeModel.SetItemSelected(model, true);

        _editUserAction.Execute(model);

        return true;
    }

    /// <summary>
    /// Looks up Name in the resolved database's own Databases collection before running the
    /// role-editor action.
    /// </summary>
    private bool handleRoleEditorLink(ConnectionInfoModel connectionEvent)
    {
        var connection = getDatabase(connectionEvent);
        if (connection == null) { return false; }

        var model = connection.Databases.FindByName(connectionEvent.Name);
        if (model == null) { return false; }

        _dbExplorerTreeModel.SetItemSelected(model, true);

        _roleEditorAction.Execute(model);

        return true;
    }

    /// <summary>
    /// Needs no item name: the resolved database itself is selected and passed to Check with an
    /// empty string.
    /// </summary>
    private bool handleLinqQueryLink(ConnectionInfoModel connectionEvent)
    {
        var connection = getDatabase(connectionEvent);
        if (connection == null) { return false; }

        _dbExplorerTreeModel.SetItemSelected(connection, true);

        _linqQueryAction.Check(connection, "");

        return true;
    }

    /// <summary>
    /// Finds the connection by the request's Connection name. With shouldMakeOnline true, a
    /// disconnected connection gets one MakeOnline attempt and IsConnected is read again; if it is
    /// still disconnected the result is null, so no handler acts on an offline connection. With
    /// false, the connection is returned in whatever state it is in.
    /// </summary>
    private IServer getConnection(ConnectionInfoModel connectionEvent, bool shouldMakeOnline = true)
    {
        var connection = _workareaModel.GetEntityByName(connectionEvent.Connection);
        if (connection == null) { return null; }

        if (shouldMakeOnline
            && !connection.IsConnected)
        {
            _workareaModel.MakeOnline(connection, new ConnectMenuItem());
        }

        if (shouldMakeOnline
            && !connection.IsConnected)
        {
            return null;
        }

        return connection;
    }

    /// <summary>
    /// Builds on getConnection and passes shouldMakeOnline through. It finds the database named by
    /// the request's Database among the connection's Databases, then applies the same
    /// try-once-then-recheck rule using IsOpen. A missing connection, a missing database or a
    /// database that stays closed gives null.
    /// </summary>
    private IMongoRepository getDatabase(ConnectionInfoModel connectionEvent, bool shouldMakeOnline = true)
    {
        IServer connection = getConnection(connectionEvent, shouldMakeOnline);
        if (connection == null) { return null; }

        var database = connection.Databases.FindByName(connectionEvent.Database);
        if (database == null) { return null; }

        if (shouldMakeOnline
            && !database.IsOpen)
        {
            _workareaModel.MakeOnline(database, new ConnectMenuItem());
        }

        if (shouldMakeOnline
            && !database.IsOpen)
        {
            return null;
        }

        return database;
    }
}
