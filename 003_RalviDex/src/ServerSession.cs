/*
 * Wraps one MongoServer connection described by a ConnectionProfile and caches what a
 * ServerInfoLoader reads from it. Callers Connect first, then Load to fill the server info,
 * database, member and shard lists, and Disconnect at the end. Progress messages from the server
 * and from the loader are forwarded through RaiseProgress to the handlers registered with
 * AddProgress.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.Core;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;

internal class ServerSession : IProcessor
{
    /// <summary>
    /// Multicast handler list, changed only through the compare-and-swap loops in AddProgress and
    /// RemoveProgress.
    /// </summary>
    private CompletedEventHandler progress;

    private readonly MongoServer server;
    private readonly List<NamedValue> databases;
    private readonly ConnectionProfile profile;
    /// <summary>
    /// Both flags are passed unchanged to each ServerInfoLoader.
    /// </summary>
    private readonly bool firstFlag;
    private readonly bool secondFlag;
    private readonly List<ReplicaSetMember> replicaSetMembers;
    private readonly List<ShardInfo> shards;

    private ServerInfo serverInfo;
    /// <summary>
    /// Applies the profile's settings to a new MongoServer, and uses "admin" as the authentication
    /// database when none is set.
    /// </summary>
    internal ServerSession(ConnectionProfile serverProperties, bool firstOption, bool secondOption)
    {
        if (serverProperties == null)
        {
            throw new ArgumentNullException("serverProperties");
        }
        profile = serverProperties;
        firstFlag = firstOption;
        secondFlag = secondOption;
        server = new MongoServer();
        databases = new List<NamedValue>();
        replicaSetMembers = new List<ReplicaSetMember>();
        shards = new List<ShardInfo>();
        serverInfo = new ServerInfo();
        ConnectionSettingsMapper.ApplySettings(serverProperties.GetSettings(), server);
        if (server.GetAuthenticationDatabase() == string.Empty)
        {
            server.SetAuthenticationDatabase("admin");
        }
    }

    /// <summary>
    /// Progress is hooked up before connecting so that connection messages reach handlers. A
    /// reported major version below 2 disconnects and throws MongoVersionNotSupportedException,
    /// while an unknown (null) version is let through.
    /// </summary>
    public void Connect()
    {
        server.AddProgressListener(RaiseProgress);
        server.Connect();
        if (server.GetServerVersion() != null && server.GetServerVersion().Major < 2)
        {
            server.Disconnect();
            throw new MongoVersionNotSupportedException();
        }
        OnConnected();
    }

    /// <summary>
    /// Each call replaces the cached lists with fresh loader results instead of appending, and
    /// detaches the loader's handler afterwards.
    /// </summary>
    public void Load()
    {
        var loader = new ServerInfoLoader(profile, server, firstFlag, secondFlag);
        loader.AddProgressHandler(RaiseProgress);
        loader.Load();
        serverInfo = loader.GetServerInfo();
        databases.Clear();
        databases.AddRange(loader.GetDatabases());
        replicaSetMembers.Clear();
        replicaSetMembers.AddRange(loader.GetCollections());
        shards.Clear();
        shards.AddRange(loader.GetShards());
        loader.RemoveProgressHandler(RaiseProgress);
    }

    public void Disconnect()
    {
        server.RemoveProgressListener(RaiseProgress);
        server.Disconnect();
    }

    /// <summary>
    /// Uses its own loader with no progress handlers and loads only databases, so the cached lists
    /// are left untouched.
    /// </summary>
    internal IEnumerable<string> GetDatabaseNames()
    {
        var loader = new ServerInfoLoader(profile, server, firstFlag, secondFlag);
        loader.LoadDatabases();
        return loader.GetDatabases().Select(database => database.GetName());
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void AddProgress(CompletedEventHandler handler)
    {
        CompletedEventHandler current = progress;
        CompletedEventHandler previous;
        do
        {
            previous = current;
            CompletedEventHandler combined = (CompletedEventHandler)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progress, combined, previous);
        } while (!ReferenceEquals(previous, current));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void RemoveProgress(CompletedEventHandler handler)
    {
        CompletedEventHandler current = progress;
        CompletedEventHandler previous;
        do
        {
            previous = current;
            CompletedEventHandler remaining = (CompletedEventHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progress, remaining, previous);
        } while (!ReferenceEquals(previous, current));
    }

    private void OnConnected()
    {
    }

    private void RaiseProgress(string message, bool flag)
    {
        // The null-conditional call reads the field once, so a concurrent removal cannot make it
        // invoke null.
        progress?.Invoke(message, flag);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal IConfigurationNode GetConnection()
    {
        return server;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal IEnumerable<NamedValue> GetDatabases()
    {
        return databases;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal IEnumerable<ReplicaSetMember> GetCollections()
    {
        return replicaSetMembers;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal IEnumerable<ShardInfo> GetUsers()
    {
        return shards;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal ServerInfo GetServerInfo()
    {
        return serverInfo;
    }
}
