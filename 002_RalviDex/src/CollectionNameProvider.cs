/*
 * Builds a name list for a database: the built-in names from FlagNames2, then the database's role
 * names, then any preset names not already in it. CheckPermission does the whole rebuild and
 * returns whether ApplyChanges ran during it. ApplyChanges sets that flag and calls CompleteLoad.
 * GetPermissions returns the last list built, which is null until CheckPermission has run once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class CollectionNameProvider : StatefulBase, IPermissionSet, IPageActions {
    private IReadOnlyList<string> deniedPermissions;
    private readonly IErrorLogger2 errorLogger;
    private List<string> permissions;
    private bool applied;

    public CollectionNameProvider(IErrorLogger2 logger) {
        if (logger == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399401947));
        errorLogger = logger;
    }

    public bool CheckPermission(IUserStore store, string databaseName, IReadOnlyList<string> presetNames, string excludedName) {
        if (store == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399401944));
        if (databaseName == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399401933));
        if (presetNames == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399401914));

        // The presets are stored first because the merge at the end reads them back through
        // GetDeniedPermissions.
        SetPermissions(presetNames);
        // Reset here so the method returns true only if ApplyChanges runs between this line and
        // the return.
        applied = false;
        permissions = new List<string>(FlagNames2.GetLowNames());
        permissions.Sort();
        try {
            FilterNodeProvider provider = new FilterNodeProvider(store.OpenStore(databaseName));
            // The role list is finished before AddRange. If opening the store or casting a group
            // fails, the list keeps only the built-in names and never a partial set of roles.
            List<string> roleNames = provider.GetGroups()
                .Cast<RoleDocument>()
                .Where(role => role.GetName() != excludedName)
                .Select(role => role.GetName())
                .ToList();
            roleNames.Sort();
            // The two blocks are sorted separately. For example, built-in [b, c] and roles [a]
            // give b, c, a, not a fully sorted list.
            permissions.AddRange(roleNames);
        } catch (Exception ex) {
            errorLogger.ShowError(StringLookup.GetString(-1399401911) + ex.Message);
        }

        // IndexOf uses exact string equality, so a preset that repeats or matches an existing name
        // is added only once.
        foreach (string name in GetDeniedPermissions()) {
            if (permissions.IndexOf(name) == -1)
                permissions.Add(name);
        }

        NotifyIfReady();
        return applied;
    }

    public override void ApplyChanges() {
        applied = true;
        CompleteLoad();
    }

    protected override bool CanRefresh() {
        return true;
    }

    public IReadOnlyList<string> GetPermissions() {
        return permissions;
    }

    public IReadOnlyList<string> GetDeniedPermissions() {
        return deniedPermissions;
    }

    public void SetPermissions(IReadOnlyList<string> names) {
        deniedPermissions = names;
    }
}
