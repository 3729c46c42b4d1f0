/*
 * Wraps one server session built from saved properties and caches what a refresh loads: databases,
 * replica members, index data and cluster status. Connect opens the session and rejects servers
 * with a major version below 2. Refresh then fills the caches through a fresh
 * ServerChildrenProvider and replaces the earlier results rather than merging with them. Progress
 * messages from the session and from the provider are forwarded to the subscribers added with
 * AddProgressHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;


class ServerConnection : IMessageRouter
{
    /// <summary>
    /// Multicast delegate of subscribers; it changes only through compare-and-swap, so concurrent
    /// adds and removes do not lose handlers.
    /// </summary>
    private LoadProgressHandler progressHandler;
    private readonly ServerInstance server;
    private readonly List<ConnectionProperties> databases;
    private readonly ServerProperties serverProperties;
    /// <summary>
    /// These two flags are handed to every provider this class creates.
    /// </summary>
    private readonly bool showSystemObjects;
    private readonly bool loadDetails;
    private readonly List<ReplicaMember> members;
    private readonly List<IndexInfo> indexes;
    private ClusterInfo clusterInfo;
    internal ServerConnection(ServerProperties properties, bool showSystem, bool details)
    {
        if (properties == null)
        {
            throw new ArgumentNullException("serverProperties");
        }
        serverProperties = properties;
        showSystemObjects = showSystem;
        loadDetails = details;
        server = new ServerInstance();
        databases = new List<ConnectionProperties>();
        members = new List<ReplicaMember>();
        indexes = new List<IndexInfo>();
        clusterInfo = new ClusterInfo();
        // Settings from the connection string go onto the new session before any connect.
        ConnectionStringApplier.Apply(properties.Settings, server);
        // An empty authentication database falls back to admin.
        if (server.GetAuthenticationDatabase() == string.Empty)
        {
            server.SetAuthenticationDatabase("admin");
        }
    }
    public void Connect()
    {
        // The handler is attached before Connect so that progress during the connection is
        // reported.
        server.AddProgressHandler(new ConnectProgressHandler(OnProgress));
        server.Connect();
        // A missing version skips the check; a major version below 2, e.g. 1.8, disconnects and
        // throws UnsupportedVersionException.
        if (server.GetServerVersion() != null && server.GetServerVersion().Major < 2)
        {
            server.Disconnect();
            throw new UnsupportedVersionException();
        }
        AfterConnect();
    }
    public void Refresh()
    {
        ServerChildrenProvider provider = new ServerChildrenProvider(serverProperties, server, showSystemObjects, loadDetails);
        provider.AddProgressHandler(new LoadProgressHandler2(this.OnProgress));
        provider.LoadAll();
        clusterInfo = provider.GetServerStatus();
        // Each cache is cleared and then refilled, so after a refresh it holds only the latest
        // load.
        databases.Clear();
        databases.AddRange(provider.GetDatabases());
        members.Clear();
        members.AddRange(provider.GetReplicaSets());
        indexes.Clear();
        // The index list is filled from the provider's GetShards.
        indexes.AddRange(provider.GetShards());
        // The new delegate has the same target and method as the one added, so it is equal to it
        // under standard delegate equality.
        provider.RemoveProgressHandler(new LoadProgressHandler2(this.OnProgress));
    }
    public void Disconnect()
    {
        server.RemoveProgressHandler(new ConnectProgressHandler(this.OnProgress));
        server.Disconnect();
    }
    internal IEnumerable<string> GetDatabaseNames()
    {
        // Loads only the database list through a separate provider and leaves the cached lists
        // untouched.
        ServerChildrenProvider provider = new ServerChildrenProvider(serverProperties, server, showSystemObjects, loadDetails);
        provider.LoadDatabases();
        // The LINQ query is deferred, so the names are read only when it is enumerated.
        return from database in provider.GetDatabases()
               select database.GetName();
    }
    public void AddProgressHandler(LoadProgressHandler handler)
    {
        LoadProgressHandler current = progressHandler;
        LoadProgressHandler previous;
        // Combines the handler with a snapshot and publishes the result only if no other thread
        // changed the field in between; otherwise it retries with the newer value.
        do
        {
            previous = current;
            LoadProgressHandler value = (LoadProgressHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref progressHandler, value, previous);
        }
        while (current != previous);
    }
    public void RemoveProgressHandler(LoadProgressHandler handler)
    {
        LoadProgressHandler current = progressHandler;
        LoadProgressHandler previous;
        do
        {
            previous = current;
            // Removing a handler that was never added leaves the list as it was, and removing the
            // last one leaves null.
            LoadProgressHandler value = (LoadProgressHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref progressHandler, value, previous);
        }
        while (current != previous);
    }
    private void AfterConnect()
    {
    }
    private void OnProgress(string message, bool finished)
    {
        // The null-conditional call reads the field once, so a removal on another thread cannot
        // null it between the check and the call.
        progressHandler?.Invoke(message, finished);
    }
    internal IServerSession Server
    {
        get
        {
            return server;
        }
    }
    /// <summary>
    /// Returns the live list, so a later Refresh changes what callers see when they enumerate it.
    /// </summary>
    internal IEnumerable<ConnectionProperties> Databases
    {
        get
        {
            return databases;
        }
    }
    internal IEnumerable<ReplicaMember> CollectionInfos
    {
        get
        {
            return members;
        }
    }
    internal IEnumerable<IndexInfo> IndexInfos
    {
        get
        {
            return indexes;
        }
    }
    internal ClusterInfo ServerInfo
    {
        get
        {
            return clusterInfo;
        }
    }
}
