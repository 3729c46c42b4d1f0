/// <summary>
/// Loads a database's schema lists from a store: tables, views, indexes, users, scripts and
/// features. The lists are kept for later reads through the getters. For a store whose name
/// TextEscaper counts as default, Reset reloads only indexes. Otherwise tables load first, because
/// views are built from them, and features, indexes, users and scripts follow. Each loader clears
/// its list, reports progress to any registered handler and sorts when asked. Every loader except
/// the tables loader ignores MongoExceptions that MongoErrorClassifier2.IsUnauthorized accepts.
/// </summary>
internal sealed class SchemaLoader : IRegistry
{
    private readonly IMongoStore2 store;
    /// <summary>
    /// When true, each list is sorted with List.Sort, which throws InvalidOperationException if the
    /// element type has no default comparer.
    /// </summary>
    private readonly bool sortResults;
    private FlagHandler2 progressHandler;
    private readonly System.Collections.Generic.List<CollectionOptions3> tables;
    private readonly System.Collections.Generic.List<ScriptBuilder> views;
    private readonly System.Collections.Generic.List<DocumentBase> indexes;
    private readonly System.Collections.Generic.List<RoleDocument> users;
    private readonly System.Collections.Generic.List<TaggedItem> scripts;
    private readonly System.Collections.Generic.List<ScriptDocument> features;

    internal SchemaLoader(IMongoStore2 store, bool sortResults)
    {
        this.store = store;
        this.sortResults = sortResults;
        tables = new System.Collections.Generic.List<CollectionOptions3>();
        views = new System.Collections.Generic.List<ScriptBuilder>();
        indexes = new System.Collections.Generic.List<DocumentBase>();
        users = new System.Collections.Generic.List<RoleDocument>();
        scripts = new System.Collections.Generic.List<TaggedItem>();
        features = new System.Collections.Generic.List<ScriptDocument>();
    }

    public void Reset()
    {
        // Evaluated once so both blocks agree. In the default case, every list except indexes
        // keeps what an earlier Reset left in it.
        bool isDefault = TextEscaper.IsDefaultValue(store.GetName());

        if (!isDefault) {
            // Must come before LoadViews, which builds views from the tables list.
            LoadTables();
            LoadViews();
            LoadFeatures();
        }

        LoadIndexes();

        if (!isDefault) {
            LoadUsers();
            LoadScripts();
        }
    }

    /// <summary>
    /// Queries the store on every call instead of searching the cached tables list.
    /// </summary>
    internal CollectionOptions3 FindTable(string name)
    {
        MongoFolderProvider provider = new MongoFolderProvider(store);
        return provider.GetByName(name);
    }

    private void LoadViews()
    {
        ReportProgress(StringLookup.GetString(-1399450386), false);
        views.Clear();
        SuffixPairMatcher matcher = new SuffixPairMatcher();

        try {
            // Views are derived from the in-memory tables list, so they follow whatever LoadTables
            // last stored.
            views.AddRange(matcher.MapItems(tables));
        } catch (MongoDB.Driver.MongoException ex) {
            if (!MongoErrorClassifier2.IsUnauthorized(ex)) {
                throw;
            }
        }

        if (sortResults) {
            views.Sort();
        }
    }

    private void LoadTables()
    {
        // Tables are cleared first, so each Reset replaces the table list.
        ReportProgress(StringLookup.GetString(-1399450615), false);
        tables.Clear();
        MongoFolderProvider provider = new MongoFolderProvider(store);
        // No catch here, so any error while listing tables aborts Reset before any other list
        // loads.
        tables.AddRange(provider.GetAll());

        if (sortResults) {
            tables.Sort();
        }
    }

    private void LoadIndexes()
    {
        ReportProgress(StringLookup.GetString(-1399450583), false);
        indexes.Clear();

        IndexCatalogReader reader = new IndexCatalogReader(store);

        try {
            indexes.AddRange(reader.GetAll());
        } catch (MongoDB.Driver.MongoException ex) {
            if (!MongoErrorClassifier2.IsUnauthorized(ex)) {
                throw;
            }
        }

        if (sortResults) {
            indexes.Sort();
        }
    }

    private void LoadUsers()
    {
        ReportProgress(StringLookup.GetString(-1399450557), false);
        users.Clear();

        FilterNodeProvider provider = new FilterNodeProvider(store);

        try {
            users.AddRange(provider.GetGroups());
        } catch (MongoDB.Driver.MongoException ex) {
            MongoDB.Driver.MongoCommandException commandException = ex as MongoDB.Driver.MongoCommandException;
            // Users tolerate more errors than the other lists. These are errors IsUnauthorized
            // accepts, command errors IsUnsupportedCommand accepts, and a connection error whose
            // message equals one looked-up string exactly.
            bool ignored = MongoErrorClassifier2.IsUnauthorized(ex) || commandException != null && MongoErrorClassifier2.IsUnsupportedCommand(commandException);

            if (!ignored) {
                MongoDB.Driver.MongoConnectionException connectionException = ex as MongoDB.Driver.MongoConnectionException;
                ignored = connectionException != null && connectionException.Message == StringLookup.GetString(-1399450523);
            }

            if (!ignored) {
                throw;
            }
        }

        if (sortResults) {
            users.Sort();
        }
    }

    private void LoadScripts()
    {
        // Scripts are cleared first, so each Reset replaces the script list.
        ReportProgress(StringLookup.GetString(-1399450196), false);
        scripts.Clear();

        try {
            // The reader is created inside the try, so a MongoException from its construction is
            // handled the same way.
            ScriptCollectionReader reader = new ScriptCollectionReader(store);
            scripts.AddRange(reader.GetGroups());
        } catch (MongoDB.Driver.MongoException ex) {
            if (!MongoErrorClassifier2.IsUnauthorized(ex)) {
                throw;
            }
        }

        if (sortResults) {
            scripts.Sort();
        }
    }

    private void LoadFeatures()
    {
        // When the server check fails, the method returns before clearing, so features keep
        // earlier contents and no progress is reported.
        if (!store.GetServer().IsCodeAtLeast30209()) {
            return;
        }

        ReportProgress(StringLookup.GetString(-1399450174), false);
        features.Clear();
        BsonNodeReader reader = new BsonNodeReader(store);

        try {
            features.AddRange(reader.LoadNodes());
        } catch (MongoDB.Driver.MongoException ex) {
            if (!MongoErrorClassifier2.IsUnauthorized(ex)) {
                throw;
            }
        }

        if (sortResults) {
            features.Sort();
        }
    }

    private void ReportProgress(string message, bool flag)
    {
        // The handler field is read once, and with no handler registered the progress message is
        // skipped.
        progressHandler?.Invoke(message, flag);
    }

    /// <summary>
    /// Returns the live list rather than a copy, and the next Reset clears and refills that same
    /// instance.
    /// </summary>
    internal System.Collections.Generic.List<CollectionOptions3> GetTables()
    {
        return tables;
    }

    internal System.Collections.Generic.List<ScriptBuilder> GetViews()
    {
        return views;
    }

    internal System.Collections.Generic.List<DocumentBase> GetIndexes()
    {
        return indexes;
    }

    internal System.Collections.Generic.List<RoleDocument> GetUsers()
    {
        return users;
    }

    internal System.Collections.Generic.List<TaggedItem> GetScripts()
    {
        return scripts;
    }

    internal System.Collections.Generic.List<ScriptDocument> GetFeatures()
    {
        return features;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void Register(FlagHandler2 handler)
    {
        FlagHandler2 current = progressHandler;
        FlagHandler2 previous;

        // Retries until no other thread replaced progressHandler between the read and the swap.
        // Success is decided by reference comparison.
        do {
            previous = current;
            FlagHandler2 combined = (FlagHandler2)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<FlagHandler2>(ref progressHandler, combined, previous);
        } while (current != (object)previous);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void Unregister(FlagHandler2 handler)
    {
        FlagHandler2 current = progressHandler;
        FlagHandler2 previous;

        do {
            previous = current;
            // Delegate.Remove drops the last matching invocation. Removing a handler that was
            // never added leaves the delegate unchanged.
            FlagHandler2 remaining = (FlagHandler2)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<FlagHandler2>(ref progressHandler, remaining, previous);
        } while (current != (object)previous);
    }
}
