using System;

/// <summary>
/// Only checks and keeps the registry; a null registry throws.
/// </summary>
internal sealed class ModelProvider : IQueryFilter
{
    private readonly IConverterRegistry registry;

    public ModelProvider(IConverterRegistry registry)
    {
        if (registry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399413746));
        }
        this.registry = registry;
    }

    /// <summary>
    /// Shows the role picker for the database, starting from the given roles; the picked roles
    /// come back only when the user applied the dialog.
    /// </summary>
    public bool TryFilter(IUserStore window, string connection, System.Collections.Generic.IReadOnlyList<string> addresses, string username, out System.Collections.Generic.IReadOnlyList<string> stopPrimaryAddresses)
    {
        IPermissionSet picker = ((IBindingSource<IPermissionSet, IPageNameCollection>)registry.Resolve<IItemHandler>()).GetFirst();
        bool applied = picker.CheckPermission(window, connection, addresses, username);
        stopPrimaryAddresses = picker.GetDeniedPermissions();
        return applied;
    }
}
