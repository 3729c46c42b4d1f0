/*
 * Opens a connection and a store for one database, then loads that database's schema lists and
 * relays progress messages to subscribers. Retry must run first: it creates the connector in
 * details and the store that ResetRetry hands to a new SchemaLoader, while StopRetry detaches and
 * hides that connector. The list getters forward to the SchemaLoader, so they need ResetRetry to
 * have run. The connector and the loader both report through OnStateChanged, which passes each
 * message on to the handlers added with AddRetryState.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using MongoDB.Bson;

#endregion

internal sealed class CollectionLoader: IRetryPolicy
{
    /// <summary>
    /// True only while Retry is running. The finally block clears it even when Retry throws, so
    /// CanRetry does not stay true after a failed attempt.
    /// </summary>
    private bool loading;

    private StateHandler stateChanged;

    private readonly ConnectionSettings7 connectionSettings;

    private readonly string databaseName;

    /// <summary>
    /// Passed unchanged to each SchemaLoader that ResetRetry creates.
    /// </summary>
    private readonly bool loadFlag;

    /// <summary>
    /// Set by Retry and read by ResetRetry and GetCollection.
    /// </summary>
    private IMongoStore2 store;

    private IPageDetails details;

    /// <summary>
    /// Null until ResetRetry runs, and every list getter below dereferences it.
    /// </summary>
    private SchemaLoader schemaLoader;


    internal CollectionLoader(ConnectionSettings7 settings, string database, bool flag)
    {
        connectionSettings = settings;
        databaseName = database;
        loadFlag = flag;
    }


    void IRetryPolicy.Retry()
    {
        SetLoading(true);
        try {
            details = new MongoConnector();
            ConnectionSettingsMapper2.ApplyConnectionSettings(connectionSettings, details);
            // When the applied settings leave the placeholder empty, it falls back to the database
            // name.
            if (details.GetPlaceholder() == string.Empty) {
                details.SetPlaceholder(databaseName);
            }
            details.AddHandler(OnStateChanged);
            details.Show();
            store = details.GetStore(databaseName);
        }
        catch {
            // The null-conditional covers a failure before any connector was ever assigned. The
            // exception is then rethrown unchanged to the caller.
            details?.Focus();
            throw;
        }
            finally {
            SetLoading(false);
        }
    }


    void IRetryPolicy.ResetRetry()
    {
        schemaLoader = new SchemaLoader(store, loadFlag);
        // The handler is attached only for the duration of Reset, so messages from the loader
        // outside that call are not relayed.
        schemaLoader.Register(OnStateChanged);
        try {
            schemaLoader.Reset();
        }
        finally {
            schemaLoader.Unregister(OnStateChanged);
        }
    }


    void IRetryPolicy.StopRetry()
    {
        details.RemoveHandler(OnStateChanged);
        details.Hide();
    }


    private void OnStateChanged(string message, bool state)
    {
        stateChanged?.Invoke(message, state);
    }

    [SpecialName]
    public bool CanRetry()
    {
        return loading;
    }


    private void SetLoading(bool value)
    {
        loading = value;
    }

    [SpecialName]
    public void AddRetryState(StateHandler handler)
    {
        StateHandler current = stateChanged;
        StateHandler previous;
        do {
            previous = current;
            StateHandler combined = (StateHandler)Delegate.Combine(previous, handler);
            // CompareExchange stores combined only if stateChanged still equals previous. If
            // another thread changed it meanwhile, the returned value differs, and the loop
            // retries from that value so no concurrent subscription is lost.
            current = System.Threading.Interlocked.CompareExchange(ref stateChanged, combined, previous);
        }
        while (current != previous);
    }

    [SpecialName]
    public void RemoveRetryState(StateHandler handler)
    {
        StateHandler current = stateChanged;
        StateHandler previous;
        do {
            previous = current;
            StateHandler remaining = (StateHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref stateChanged, remaining, previous);
        }
        while (current != previous);
    }


    internal IPageDetails GetSession()
    {
        return details;
    }


    internal IMongoStore2 GetCollection()
    {
        return store;
    }


    internal List<CollectionOptions3> GetTagItems()
    {
        return schemaLoader.GetTables();
    }


    internal List<ScriptBuilder> GetDetailItems()
    {
        return schemaLoader.GetViews();
    }


    internal List<DocumentBase> GetIndexItems()
    {
        return schemaLoader.GetIndexes();
    }


    internal List<RoleDocument> GetViewItems()
    {
        return schemaLoader.GetUsers();
    }


    internal List<TaggedItem> GetLinkItems()
    {
        return schemaLoader.GetScripts();
    }


    internal List<ScriptDocument> GetRuleItems()
    {
        return schemaLoader.GetFeatures();
    }
}
