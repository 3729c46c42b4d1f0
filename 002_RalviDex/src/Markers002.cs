// Role interfaces of 002's bindings and sessions; their holders ask nothing of them beyond the type.

/// <summary>Binding that copies user names into a database name list.</summary>
internal interface IUserNamesApplier
{
}

/// <summary>Binding between a connection item's controls and a settings view.</summary>
internal interface IPropertyBinder2
{
}

/// <summary>Presenter of the batch editor.</summary>
internal interface IEditorPresenter2
{
}

/// <summary>Presenter of a user's details page.</summary>
internal interface IDetailsPresenter2
{
}

/// <summary>Connection a script session runs on.</summary>
internal interface IScriptConnection
{
}

/// <summary>Session an undo history reports.</summary>
internal interface IUndoSession
{
}

/// <summary>Saved state of an undo history.</summary>
internal interface IUndoState
{
}
