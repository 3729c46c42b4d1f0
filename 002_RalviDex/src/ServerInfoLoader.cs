/*
 * Collects server details for a connection profile. Reset runs fixed steps, reporting progress
 * before each: capabilities, database names, collections, then roles if requested. The list
 * getters return the same instances, which each step clears and refills, while capabilities is
 * replaced by a new object on every Reset. Some Mongo errors are swallowed so that the other
 * results survive a refused command. Progress listeners are added and removed without locks.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;

internal sealed class ServerInfoLoader2 : IRegistry
{
    /// <summary>
    /// Null when no listener is registered; ReportProgress uses a null-conditional call.
    /// </summary>
    private FlagHandler2 progressHandler;
    private readonly ServerProfile viewSettings;
    private readonly IPageDetails pageDetails;
    private readonly bool loadRoles;
    private readonly bool loadCollections;
    private readonly List<NamedReference> databases;
    private readonly List<DocumentQuery> collections;
    private readonly List<SnapshotRecord> roles;
    private ExportSettings2 capabilities;
    internal ServerInfoLoader2(ServerProfile viewSettings, IPageDetails pageDetails, bool loadRoles, bool loadCollections)
    {
        this.viewSettings = viewSettings;
        this.pageDetails = pageDetails;
        this.loadRoles = loadRoles;
        this.loadCollections = loadCollections;
        databases = new List<NamedReference>();
        collections = new List<DocumentQuery>();
        roles = new List<SnapshotRecord>();
        capabilities = new ExportSettings2();
    }
    /// <summary>
    /// Capabilities must be rebuilt before LoadCollections, or the counts and label written there
    /// would land in an object that is then discarded. When roles are skipped, the roles list keeps
    /// its previous contents.
    /// </summary>
    public void Reset()
    {
        ReportProgress(StringLookup.GetString(-1399451764), false);
        InitializeCapabilities();
        ReportProgress(StringLookup.GetString(-1399404866), false);
        LoadDatabaseNames();
        ReportProgress(StringLookup.GetString(-1399451734), false);
        LoadCollections();
        if (loadRoles && pageDetails.IsReadOnly())
        {
            ReportProgress(StringLookup.GetString(-1399451692), false);
            LoadRoles();
        }
    }
    /// <summary>
    /// Configured names take precedence over a server query. Only a queried list with no name
    /// passing TextEscaper.IsDefaultValue gains one fixed extra entry, so a server answer of two
    /// such names yields three entries.
    /// </summary>
    internal void LoadDatabaseNames()
    {
        databases.Clear();
        bool hasConfiguredNames = viewSettings.GetItems().Count != 0;
        System.Collections.Generic.IList<string> names = hasConfiguredNames ? viewSettings.GetItems() : FetchDatabaseNames();
        bool hasDefault = false;
        foreach (string name in names)
        {
            databases.Add(new NamedReference(name));
            if (TextEscaper.IsDefaultValue(name))
            {
                hasDefault = true;
            }
        }
        if (!hasConfiguredNames && !hasDefault)
        {
            databases.Add(new NamedReference(StringLookup.GetString(-1399410921)));
        }
    }
    /// <summary>
    /// Only code 13435 becomes WrappedException5, and other not-primary codes rethrow uncaught by
    /// the sibling clause. An unauthorized error with a proxy kind set returns the default user as
    /// the sole name, unless that user is empty or a fixed excluded name, which gives
    /// WrappedException4. Without a proxy it gives WrappedException2.
    /// </summary>
    private System.Collections.Generic.IList<string> FetchDatabaseNames()
    {
        try
        {
            return pageDetails.GetOptions();
        }
        catch (MongoDB.Driver.MongoNotPrimaryException notPrimary)
        {
            if (notPrimary.Code != 13435)
            {
                throw;
            }
            throw new WrappedException5(notPrimary);
        }
        catch (System.Exception exception)
        {
            ConnectionSettings7 settings = viewSettings.Options;
            if (MongoErrorClassifier2.IsUnauthorized(exception))
            {
                if (settings.ProxyKind != 0)
                {
                    if (settings.DefaultUser != string.Empty && settings.DefaultUser != StringLookup.GetString(-1399710014))
                    {
                        return new System.Collections.Generic.List<string>(){settings.DefaultUser};
                    }
                    throw new WrappedException4(exception);
                }
                throw new WrappedException2(exception);
            }
            throw;
        }
    }
    /// <summary>
    /// Fills a fresh object from pageDetails before assigning it, leaving the old instance
    /// untouched.
    /// </summary>
    private void InitializeCapabilities()
    {
        ServerInfoLoader2 loader = this;
        ExportSettings2 settings = new ExportSettings2();
        settings.SetTree(pageDetails.GetLayout());
        settings.SetExpanded(pageDetails.IsReadOnly());
        loader.capabilities = settings;
    }
    /// <summary>
    /// Unsupported-command and access-restricted errors return quietly; any other Mongo error
    /// rethrows.
    /// </summary>
    private void LoadRoles()
    {
        roles.Clear();
        EntryRepository repository = new EntryRepository(pageDetails);
        try
        {
            roles.AddRange(repository.LoadEntries());
        }
        catch (MongoDB.Driver.MongoException exception)
        {
            MongoCommandException commandException = exception as MongoDB.Driver.MongoCommandException;
            if (commandException != null && MongoErrorClassifier2.IsUnsupportedCommand(commandException))
            {
                return;
            }
            if (!MongoErrorClassifier2.IsAccessRestricted(exception))
            {
                throw;
            }
        }
    }
    /// <summary>
    /// Clears first, so when loading is disabled or the mode is Restricted the list ends up empty
    /// rather than stale.
    /// </summary>
    private void LoadCollections()
    {
        collections.Clear();
        if (!loadCollections)
        {
            return;
        }
        if (viewSettings.Options.GetMode() == ConnectionMode.Restricted)
        {
            return;
        }
        ReportProgress(StringLookup.GetString(-1399451665), false);
        DatabaseListLoader loader = new DatabaseListLoader(pageDetails);
        try
        {
            collections.AddRange(loader.GetFieldItems());
            capabilities.SetPageIndex(loader.GetMinCount());
            capabilities.SetLabel(loader.GetName());
            capabilities.SetPageSize(loader.GetMaxCount());
            // Mutates the shared profile: in Filtered mode an empty filter takes the loader's
            // name.
            if (viewSettings.Options.GetMode() == ConnectionMode.Filtered && viewSettings.Options.GetFilter() == string.Empty)
            {
                viewSettings.Options.SetFilter(loader.GetName());
            }
        }
        catch (MongoDB.Driver.MongoException exception)
        {
            MongoCommandException commandException = exception as MongoCommandException;
            if (commandException != null)
            {
                // Unavailable or unauthorized commands end loading without error.
                if (MongoErrorClassifier2.IsCommandUnavailable(commandException) || MongoErrorClassifier2.IsUnauthorized(commandException))
                {
                    return;
                }
            }
            if (MongoErrorClassifier2.IsAccessRestricted(exception))
            {
                return;
            }
            throw;
        }
    }
    private void ReportProgress(string message, bool isError)
    {
        progressHandler?.Invoke(message, isError);
    }
    /// <summary>
    /// These getters hand out live objects, not copies.
    /// </summary>
    internal List<NamedReference> GetDatabases()
    {
        return databases;
    }
    internal List<DocumentQuery> GetCollections()
    {
        return collections;
    }
    internal List<SnapshotRecord> GetRoles()
    {
        return roles;
    }
    internal ExportSettings2 GetCapabilities()
    {
        return capabilities;
    }
    /// <summary>
    /// Retries the compare-exchange until no other thread changed the handler in between, so
    /// concurrent registrations are not lost.
    /// </summary>
    public void Register(FlagHandler2 handler)
    {
        FlagHandler2 current = progressHandler;
        FlagHandler2 expected;
        do
        {
            expected = current;
            FlagHandler2 combined = (FlagHandler2)System.Delegate.Combine(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressHandler, combined, expected);
        }
        while (!ReferenceEquals(current, expected));
    }
    public void Unregister(FlagHandler2 handler)
    {
        FlagHandler2 current = progressHandler;
        FlagHandler2 expected;
        do
        {
            expected = current;
            // Removes the last matching entry; an absent handler leaves the chain unchanged.
            FlagHandler2 remaining = (FlagHandler2)System.Delegate.Remove(expected, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressHandler, remaining, expected);
        }
        while (!ReferenceEquals(current, expected));
    }
}
