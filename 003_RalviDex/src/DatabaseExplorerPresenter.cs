/*
 * Keeps the list of saved server connections for a database explorer, and converts the persisted
 * options into live connection nodes and back again. ReadOptions builds a ConnectionProfile for
 * each stored server entry and registers it through RegisterConnection. WriteOptions rebuilds the
 * stored entries from the connections collection. Both methods also move the recent-window list
 * between the options and the page navigator. The remaining members create, change or remove
 * servers, databases, collections and related objects by calling the owning node, then report the
 * result through NotifyChanged so listeners held by the base class can update. Options must be
 * loaded before Initialize or RegisterConnection run, because both read the current options.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Every Create method raises const_0 for the item it produced, after the owning node has made it.
/// The kind raised by the other methods varies, and listeners depend on it, so keep each method's
/// kinds when editing.
/// </summary>
internal class DatabaseExplorerPresenter : OptionsPresenterBase<ApplicationOptions>, IDatabaseSession2, IDocumentEditor5
{
    /// <summary>
    /// This is the same navigator the base class receives. It is kept here for the recent-page list
    /// and for the page checks in TryDisconnect.
    /// </summary>
    private readonly IPageNavigator windowManager;
    /// <summary>
    /// Registered connections in registration order. WriteOptions saves from this collection, and
    /// GetEntityByName searches it by name.
    /// </summary>
    private readonly ItemCollection2<IServer> connections;
    public DatabaseExplorerPresenter(IItemProvider<ApplicationOptions> optionsManager, IItemCollection2 dbExplorerTreeModel, IPageNavigator windowManagerModel, IDiContainer diContainer) : base(dbExplorerTreeModel, windowManagerModel, optionsManager, diContainer)
    {
        if (windowManagerModel == null)
        {
            throw new ArgumentNullException("windowManagerModel");
        }
        windowManager = windowManagerModel;
        connections = new ItemCollection2<IServer>();
    }

    /// <summary>
    /// Replaces the connection list with one node per stored server entry, in stored order. An
    /// entry with an unmapped connection type throws ArgumentOutOfRangeException, and connections
    /// registered before it stay in place. Always returns true, which Load passes on.
    /// </summary>
    protected override bool ReadOptions(ApplicationOptions settings)
    {
        // Cleared first so that reading the options a second time does not duplicate connections.
        connections.Clear();
        using (IEnumerator<ConnectionSettings3> enumerator = settings.get_Servers().GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                ConnectionSettings3 server = enumerator.Current;
                ConnectionProfile profile = new ConnectionProfile();
                MongoConnectionSettings connection = profile.GetSettings();
                // The stored type goes through ToClusterKind, and the switch works on the topology
                // read back from the settings. For example, a stored const_0 becomes Direct and
                // takes the single-host branch.
                connection.SetConnectionTopology(ToClusterKind(server.get_ConnectionType()));
                ClusterKind topology = connection.GetConnectionTopology();
                switch (topology)
                {
                    case ClusterKind.Default2:
                    case ClusterKind.Direct:
                    case ClusterKind.Custom2:
                        // Single-host topologies copy the host, the port and the SSH tunnel
                        // settings onto the primary host. The host's UseSsl property receives the
                        // stored UseSsh flag, and WriteOptions copies it back the same way.
                        connection.GetPrimaryHost().Host = server.get_Host();
                        connection.GetPrimaryHost().Port = server.get_Port();
                        connection.GetPrimaryHost().UseSsl = server.get_UseSsh();
                        connection.GetPrimaryHost().GClass173_0.method_5(server.get_SshHost());
                        // The SSH port is cast to uint here and cast back to int when written.
                        connection.GetPrimaryHost().GClass173_0.method_7((uint)server.get_SshPort());
                        connection.GetPrimaryHost().GClass173_0.method_9(server.get_SshUser());
                        connection.GetPrimaryHost().GClass173_0.method_11(server.get_SshPassword());
                        connection.GetPrimaryHost().GClass173_0.method_13(server.get_SshUsePrivateKey());
                        connection.GetPrimaryHost().GClass173_0.method_15(server.get_SshPrivateKey());
                        connection.GetPrimaryHost().GClass173_0.method_17(server.get_SshPassphrase());
                        break;
                    case ClusterKind.Group:
                        // Group topology ignores the single Host and Port fields. It builds one
                        // host per stored replica-set host through ToHostSettings, in stored
                        // order.
                        foreach (ConnectionSettings2 hostEntry in server.get_ReplicaSetHosts())
                        {
                            ConnectionSettings host = ToHostSettings(hostEntry);
                            connection.GetHosts().Add(host);
                        }
                        break;
                    case ClusterKind.Stored:
                        // Stored topology keeps only the MongoSrv value, placed in the
                        // database-name setting, which is where WriteOptions reads it back from.
                        connection.SetDatabaseName(server.get_MongoSrv());
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                connection.SetAuthMechanism(AuthMechanisms.ParseMechanismName(server.get_AuthMechanism()));
                connection.SetUsername(server.get_User());
                connection.SetPassword(server.get_Password());
                connection.SetAuthSource(server.get_AuthDatabase());
                // StorePassword is kept in the profile's IsEnabled flag, and WriteOptions reads it
                // back from that flag.
                profile.SetIsEnabled(server.get_StorePassword());
                // A const_1 mechanism with an empty user name is turned into const_0, so it is not
                // kept for an entry with no user. A null user name is not equal to string.Empty
                // and is left unchanged.
                if (connection.GetAuthMechanism() == AuthMechanism.const_1 && connection.GetUsername() == string.Empty)
                {
                    connection.SetAuthMechanism(AuthMechanism.const_0);
                }
                connection.SetUseSsl(server.get_UseSsl());
                connection.SetSslPemKeyFile(server.get_SslPemKeyFile());
                connection.SetSslPemKeyPassword(server.get_SslPemKeyPassword());
                connection.SetSslCaFile(server.get_SslCaKeyFile());
                connection.SetAllowInvalidCertificates(server.get_SslAllowInvalidCertificates());
                connection.SetTag(server.get_X509Name());
                connection.SetConnectTimeoutSeconds(server.get_ConnectionTimeout());
                connection.SetMaxIdleTimeSeconds(server.get_MaxConnectionIdleTime());
                connection.SetReplicaSetName(server.get_ReplicaSetName());
                connection.SetReadPreference(ReadPreferenceConverter.FromDriverName(server.get_ReplicaSetPreferenceMode()));
                profile.SetName(server.get_Alias());
                // AutoconnectOnStartup is kept as IsFavorite, which ConnectFavorites checks during
                // Initialize.
                profile.SetIsFavorite(server.get_AutoconnectOnStartup());
                profile.SetColor(server.get_WindowTabColor());
                profile.SetLabels(server.get_Databases());
                // Adds the node to connections and raises const_0 for it.
                RegisterConnection(profile);
            }
        }
        GetTreeModel().Clear();
        // Each recent window becomes a ConnectionInfoModel with seven values, handed to the
        // navigator in stored order. WriteOptions passes those seven values back positionally.
        windowManager.SetRecentPages(settings.get_RecentWindows().Select(window => new ConnectionInfoModel(window.Title, window.Description, window.WindowType, window.ServerAlias, window.DatabaseName, window.ItemName, window.Pinned)).ToArray());
        return true;
    }

    /// <summary>
    /// Rebuilds the stored server list from the connections collection. Connections removed by
    /// DetachEntity therefore vanish from the saved options, and the stored order follows
    /// registration order. The shared auth, SSL, timeout and replica-set fields are written before
    /// the topology-specific ones.
    /// </summary>
    protected override void WriteOptions(ApplicationOptions settings)
    {
        settings.get_Servers().Clear();
        using (IEnumerator<IServer> enumerator = connections.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                IServer entity = enumerator.Current;
                MongoConnectionSettings connection = entity.Properties.GetSettings();
                ConnectionSettings3 entry = new ConnectionSettings3();
                // ToConnectionType maps each of the five topologies to its own type. A server read
                // from const_0, which became Direct, is therefore written back as const_1.
                entry.set_ConnectionType(ToConnectionType(connection.GetConnectionTopology()));
                entry.set_AuthMechanism(AuthMechanisms.GetMechanismName(connection.GetAuthMechanism()));
                entry.set_User(connection.GetUsername());
                entry.set_Password(connection.GetPassword());
                entry.set_AuthDatabase(connection.GetAuthSource());
                entry.set_StorePassword(entity.Properties.GetIsEnabled());
                entry.set_UseSsl(connection.GetUseSsl());
                entry.set_SslPemKeyFile(connection.GetSslPemKeyFile());
                entry.set_SslPemKeyPassword(connection.GetSslPemKeyPassword());
                entry.set_SslCaKeyFile(connection.GetSslCaFile());
                entry.set_SslAllowInvalidCertificates(connection.GetAllowInvalidCertificates());
                entry.set_X509Name(connection.GetTag());
                entry.set_Alias(entity.Properties.GetName());
                entry.set_AutoconnectOnStartup(entity.Properties.GetIsFavorite());
                entry.set_WindowTabColor(entity.Properties.GetColor());
                entry.set_Databases(entity.Properties.GetLabels());
                entry.set_ConnectionTimeout(connection.GetConnectTimeoutSeconds());
                entry.set_MaxConnectionIdleTime(connection.GetMaxIdleTimeSeconds());
                entry.set_ReplicaSetName(connection.GetReplicaSetName());
                entry.set_ReplicaSetPreferenceMode(ReadPreferenceConverter.ToDriverName(connection.GetReadPreference()));
                ConnectionSettings3 item = entry;
                ClusterKind topology = connection.GetConnectionTopology();
                // Default2 and the four topologies ToClusterKind can produce have a case here. Any
                // other topology throws.
                switch (topology)
                {
                    case ClusterKind.Default2:
                    case ClusterKind.Direct:
                    case ClusterKind.Custom2:
                        // Mirrors the single-host branch of ReadOptions field for field, including
                        // UseSsl going into UseSsh.
                        item.set_Host(connection.GetPrimaryHost().Host);
                        item.set_Port(connection.GetPrimaryHost().Port);
                        item.set_UseSsh(connection.GetPrimaryHost().UseSsl);
                        item.set_SshHost(connection.GetPrimaryHost().GClass173_0.method_4());
                        item.set_SshPort((int)connection.GetPrimaryHost().GClass173_0.method_6());
                        item.set_SshUser(connection.GetPrimaryHost().GClass173_0.method_8());
                        item.set_SshPassword(connection.GetPrimaryHost().GClass173_0.method_10());
                        item.set_SshUsePrivateKey(connection.GetPrimaryHost().GClass173_0.method_12());
                        item.set_SshPrivateKey(connection.GetPrimaryHost().GClass173_0.method_14());
                        item.set_SshPassphrase(connection.GetPrimaryHost().GClass173_0.method_16());
                        break;

                    case ClusterKind.Group:
                        // Each host is converted with ToHostEntry and appended to the entry's
                        // replica-set host list.
                        foreach (ConnectionSettings host in connection.GetHosts())
                        {
                            item.get_ReplicaSetHosts().Add(ToHostEntry(host));
                        }
                        break;

                    case ClusterKind.Stored:
                        item.set_MongoSrv(connection.GetDatabaseName());
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // The entry is added only after its topology fields are set. A topology that
                // throws leaves that connection and every later one out of the list.
                settings.get_Servers().Add(item);
            }
        }
        // Cleared and refilled from the navigator, so the saved list matches what the navigator
        // holds at save time.
        settings.get_RecentWindows().Clear();
        foreach (ConnectionInfoModel page in windowManager.GetRecentPages())
        {
            settings.get_RecentWindows().Add(new ShortcutItem(page.String_0, page.String_1, page.String_2, page.String_3, page.String_4, page.String_5, page.Boolean_0));
        }
    }

    /// <summary>
    /// Tries to disconnect a database or connection node through TryDisconnect. The success flag is
    /// discarded, so callers cannot tell whether an open page blocked the disconnect.
    /// </summary>
    public void AttachContext(ITreeNode node)
    {
        TryDisconnect(node);
    }

    ConnectionProfile IDatabaseSession2.GetDocument()
    {
        return new ConnectionProfile();
    }

    /// <summary>
    /// Builds a profile from the entity's current Properties, for editing an existing connection.
    /// </summary>
    ConnectionProfile IDatabaseSession2.GetDocumentFor(IServer entity)
    {
        return new ConnectionProfile(entity.Properties);
    }

    /// <summary>
    /// Adds a new connection from the profile. A name that is already registered throws
    /// ServerNameAlreadyRegisteredException before anything is added.
    /// </summary>
    IServer IDatabaseSession2.FindEntityByDocument(ConnectionProfile profile)
    {
        if (GetEntityByName(profile.GetName()) != null)
        {
            throw new ServerNameAlreadyRegisteredException(profile.GetName());
        }
        return RegisterConnection(profile);
    }

    void IDatabaseSession2.SetDocumentFor(IServer entity, ConnectionProfile profile)
    {
        // The clash check runs only when the name changes, so saving a connection under its own
        // title is not treated as a duplicate. For example, editing "local" and keeping "local"
        // passes.
        if ((entity.Title != profile.GetName()) && (GetEntityByName(profile.GetName()) != null))
        {
            throw new ServerNameAlreadyRegisteredException(profile.GetName());
        }
        // Properties are updated first, then const_3 and const_2 are raised in that order.
        entity.UpdateProperties(profile);
        NotifyChanged(entity, ModelChangeKind.const_3);
        NotifyChanged(entity, ModelChangeKind.const_2);
    }

    void IDatabaseSession2.DetachEntity(IServer entity)
    {
        // A connected server is disconnected before it leaves the list, and const_1 is raised only
        // after removal.
        if (entity.IsConnected)
        {
            ((IProcessorController)entity).imethod_1();
        }
        connections.Remove(entity);
        NotifyChanged(entity, ModelChangeKind.const_1);
    }

    bool IDatabaseSession2.ContainsEntryName(string name)
    {
        return (GetEntityByName(name) != null);
    }

    public IServer GetEntityByName(string name)
    {
        return connections.FindByName(name);
    }

    /// <summary>
    /// DropSequence also uses this to remove the files and chunks collections of a bucket.
    /// </summary>
    public void DropTable(IMongoStore collection)
    {
        collection.GetDatabase.DropCollection(collection);
        NotifyChanged(collection, ModelChangeKind.const_1);
    }

    IMongoStore IDatabaseSession2.FindTable(IMongoRepository database, string name)
    {
        // Looks up the collection options by name through the database's metadata loader. An
        // unknown name returns null and raises nothing.
        CollectionOptions collectionOptions = ((DatabaseMetadataLoader)((IEventSourceProvider)database).imethod_0()).FindCollection(name);
        IMongoStore collection = null;
        if (collectionOptions != null)
        {
            try
            {
                // A CollectionExistsException from GetCollection is swallowed. The method then
                // returns null without raising const_0.
                collection = database.GetCollection(collectionOptions);
                NotifyChanged(collection, ModelChangeKind.const_0);
            }
            catch (CollectionExistsException)
            {
            }
        }
        return collection;
    }

    public void SetTableVisibility(IMongoStore collection, string name, bool replaceExisting)
    {
        // Does nothing when the name is unchanged.
        if (collection.Title != name)
        {
            IMongoRepository database = collection.GetDatabase;
            // With replaceExisting, the collection already holding the target name is found before
            // UpdateCollection runs. That collection is then closed and reported with const_1, and
            // the renamed collection gets const_3 last.
            IMongoStore existing = replaceExisting ? database.Collections.FindByName(name) : null;
            database.UpdateCollection(collection, name, replaceExisting);
            if (existing != null)
            {
                database.CloseCollection(existing);
                NotifyChanged(existing, ModelChangeKind.const_1);
            }
            NotifyChanged(collection, ModelChangeKind.const_3);
        }
    }

    public ICollectionHandle CreateColumnSet(IMongoRepository database, ViewProperties properties)
    {
        ICollectionHandle handle = database.OpenDatabase(properties);
        NotifyChanged(handle, ModelChangeKind.const_0);
        return handle;
    }

    public void DropColumnSet(ICollectionHandle handle)
    {
        handle.Owner().RemoveIndexSet(handle);
        NotifyChanged(handle, ModelChangeKind.const_1);
    }

    public void RenameEntity(IServer entity, string name)
    {
        try
        {
            // Asks the server to create a database node with the given name. A null result or a
            // DatabaseAlreadyExistsException leaves things as they were and raises nothing.
            IMongoRepository database = entity.CreateDatabaseNode(name);
            if (database != null)
            {
                NotifyChanged(database, ModelChangeKind.const_0);
            }
        }
        catch (DatabaseAlreadyExistsException)
        {
        }
    }

    public IMongoStore CreateTable(IMongoRepository database, CollectionOptions collectionOptions)
    {
        IMongoStore collection = database.OpenCollection(collectionOptions);
        NotifyChanged(collection, ModelChangeKind.const_0);
        return collection;
    }

    public IMongoRepository CreateEntry(IServer entity, NamedValue value)
    {
        // Only the name carried by value is used to add the database.
        IMongoRepository database = entity.AddDatabase(value.GetName());
        NotifyChanged(database, ModelChangeKind.const_0);
        return database;
    }

    public void RemoveEntry(IMongoRepository database)
    {
        // An enabled database first goes through AttachContext, which tries to disconnect it.
        // Removal by title follows even if that attempt was blocked by an open page.
        if (database.IsEnabled)
        {
            AttachContext(database);
        }
        database.Server.RemoveDatabase(database.Title);
        NotifyChanged(database, ModelChangeKind.const_1);
    }

    public IFilterHandle CreateIndex(IMongoRepository database, UserBase user)
    {
        IFilterHandle handle = database.OpenIndex(user);
        NotifyChanged(handle, ModelChangeKind.const_0);
        return handle;
    }

    public void UpdateIndex(IFilterHandle handle, UserBase user)
    {
        handle.Owner().RebuildIndex(handle, user);
        NotifyChanged(handle, ModelChangeKind.const_3);
    }

    public void DropIndex(IFilterHandle handle)
    {
        handle.Owner().CloseIndex(handle);
        NotifyChanged(handle, ModelChangeKind.const_1);
    }

    public IEntityBinding CreateView(IMongoRepository database, FunctionProperties properties)
    {
        IEntityBinding document = database.OpenBinding(properties);
        NotifyChanged(document, ModelChangeKind.const_0);
        return document;
    }

    public void UpdateView(IEntityBinding document, FunctionProperties properties)
    {
        document.GetDatabase.UpdateBinding(document, properties);
        NotifyChanged(document, ModelChangeKind.const_3);
    }

    public void DropView(IEntityBinding document)
    {
        document.GetDatabase.CloseBinding(document);
        NotifyChanged(document, ModelChangeKind.const_1);
    }

    public IEntityCriteria CreateTrigger(IMongoRepository database, RoleDefinition role)
    {
        IEntityCriteria criteria = database.OpenView(role);
        NotifyChanged(criteria, ModelChangeKind.const_0);
        return criteria;
    }

    public void UpdateTrigger(IEntityCriteria criteria, RoleDefinition role)
    {
        criteria.Owner().CloseView(criteria, role);
        NotifyChanged(criteria, ModelChangeKind.const_3);
    }

    public void DropTrigger(IEntityCriteria criteria)
    {
        criteria.Owner().UpdateView(criteria);
        NotifyChanged(criteria, ModelChangeKind.const_1);
    }

    public IMappingEntry CreateProcedure(IServer entity, ReplicaSetMember member)
    {
        IMappingEntry mapping = entity.AddCollection(member);
        NotifyChanged(mapping, ModelChangeKind.const_0);
        return mapping;
    }

    public void UpdateProcedure(IMappingEntry mapping)
    {
        mapping.Container().RemoveCollection(mapping);
        NotifyChanged(mapping, ModelChangeKind.const_1);
    }

    public void DropProcedure(IMappingEntry mapping, ReplicaSetMember member)
    {
        mapping.Container().RenameCollection(mapping, member);
        NotifyChanged(mapping, ModelChangeKind.const_3);
    }

    public IStorageProvider CreateSequence(IMongoRepository database, GridFsBucket bucket)
    {
        // Creates the bucket's files and chunks collections through CreateTable, each raising
        // const_0, before the session is opened and reported. If the second call throws, the first
        // collection remains created.
        CreateTable(database, new CollectionOptions(bucket.FilesCollectionName()));
        CreateTable(database, new CollectionOptions(bucket.ChunksCollectionName()));
        IStorageProvider provider = database.OpenSession(bucket);
        NotifyChanged(provider, ModelChangeKind.const_0);
        return provider;
    }

    public void DropSequence(IStorageProvider provider)
    {
        IMongoRepository database = provider.Owner();
        // Both collections are looked up before either is dropped. A missing one throws
        // ApplicationException with its name, and nothing is dropped.
        IMongoStore files = database.Collections.FindByName(provider.Storage().FilesCollectionName());
        if (files == null)
        {
            throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", provider.Storage().FilesCollectionName()));
        }
        IMongoStore chunks = database.Collections.FindByName(provider.Storage().ChunksCollectionName());
        if (chunks == null)
        {
            throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", provider.Storage().ChunksCollectionName()));
        }
        DropTable(files);
        DropTable(chunks);
        // The session is closed only after both collections have been dropped.
        database.CloseSession(provider);
        NotifyChanged(provider, ModelChangeKind.const_1);
    }

    public IEnumerable<IServer> GetEntities()
    {
        // Returns the collection itself rather than a copy, so later registrations and removals
        // show through it.
        return connections;
    }

    /// <summary>
    /// Runs the base start-page check first. It then opens the new-connection command when no
    /// connection was loaded, or otherwise connects the favorites. Load must already have filled
    /// the options and connections.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        if (connections.Count() == 0)
        {
            OpenItem(new NewConnectionCommand());
        }
        else
        {
            ConnectFavorites();
        }
    }

    public ApplicationOptions GetMetadataSet()
    {
        return (ApplicationOptions) CurrentOptions();
    }

    /// <summary>
    /// Runs ConnectMenuItem for every connection whose IsFavorite flag, loaded from
    /// AutoconnectOnStartup, is set.
    /// </summary>
    private void ConnectFavorites()
    {
        foreach (IServer entity in connections)
        {
            if (entity.Properties.GetIsFavorite())
            {
                RunCommand(entity, new ConnectMenuItem());
            }
        }
    }

    /// <summary>
    /// Returns false when a child database or an open page prevents the disconnect. A database node
    /// is handled on its own. Any other node is treated as a connection, whose connected databases
    /// are disconnected first by recursion.
    /// </summary>
    private bool TryDisconnect(ITreeNode node)
    {
        bool flag = true;
        IMongoRepository database = NodeHelper.AsDatabaseNode(node);
        ITreeNode target;
        IProcessorController controller;
        if (database != null)
        {
            target = database;
            controller = database;
        }
        else
        {
            IServer entity = NodeHelper.AsConnectionNode(node);
            target = entity;
            controller = entity;
            foreach (IMongoRepository child in entity.Databases)
            {
                // The loop stops at the first child that refuses, so later children are not tried.
                if (child.IsConnected() && !TryDisconnect(child))
                {
                    flag = false;
                    break;
                }
            }
        }
        // An open page bound to the target that is not ready blocks the disconnect. Child
        // databases handled above stay disconnected even when this check then fails for the
        // connection.
        foreach (IColorSource page in windowManager.GetPages())
        {
            if (((page.Info != null) && (page.Info == target)) && !page.IsReady())
            {
                flag = false;
                break;
            }
        }
        if (flag && controller.IsConnected())
        {
            // The target is selected in the tree before imethod_1 runs on its controller.
            GetTreeModel().SetItemSelected(target, true);
            controller.imethod_1();
        }
        // Both notifications are raised whether or not the disconnect happened.
        NotifyChanged(target, ModelChangeKind.const_2);
        NotifyChanged(target, ModelChangeKind.const_3);
        return flag;
    }

    private IServer RegisterConnection(ConnectionProfile profile)
    {
        // The node's flags come from the current connection options, three of them negated, so
        // options must already be loaded.
        ServerNode node = new ServerNode(profile, !GetMetadataSet().get_ConnectionOptions().method_0(), !GetMetadataSet().get_ConnectionOptions().method_4(), !GetMetadataSet().get_ConnectionOptions().method_6(), true, GetMetadataSet().get_ConnectionOptions().method_8());
        // Added to the list before const_0 is raised, so listeners can already find it by name.
        connections.Add(node);
        NotifyChanged(node, ModelChangeKind.const_0);
        return node;
    }

    /// <summary>
    /// Maps each of the five topologies to its own connection type. Any other value throws.
    /// </summary>
    private static ConnectionType ToConnectionType(ClusterKind kind)
    {
        switch (kind)
        {
            case ClusterKind.Default2:
                return ConnectionType.const_0;

            case ClusterKind.Direct:
                return ConnectionType.const_1;

            case ClusterKind.Group:
                return ConnectionType.const_2;

            case ClusterKind.Custom2:
                return ConnectionType.const_3;

            case ClusterKind.Stored:
                return ConnectionType.const_4;
        }
        throw new ArgumentOutOfRangeException("connectionType");
    }

    /// <summary>
    /// Both const_0 and const_1 map to Direct, so Default2 never comes out of this method, although
    /// WriteOptions can still map it.
    /// </summary>
    private static ClusterKind ToClusterKind(ConnectionType connectionType)
    {
        switch (connectionType)
        {
            case ConnectionType.const_0:
            case ConnectionType.const_1:
                return ClusterKind.Direct;

            case ConnectionType.const_2:
                return ClusterKind.Group;

            case ConnectionType.const_3:
                return ClusterKind.Custom2;

            case ConnectionType.const_4:
                return ClusterKind.Stored;
        }
        throw new ArgumentOutOfRangeException("repoConnectionType");
    }

    /// <summary>
    /// Inverse of ToHostSettings. The host's UseSsl pairs with the entry's UseSsh, and each getter
    /// method_4 through method_16 matches the setter one number higher.
    /// </summary>
    private static ConnectionSettings2 ToHostEntry(ConnectionSettings host)
    {
        ConnectionSettings2 entry = new ConnectionSettings2();
        entry.Host = host.Host;
        entry.Port = host.Port;
        entry.UseSsh = host.UseSsl;
        entry.SshHost = host.GClass173_0.method_4();
        entry.SshPort = host.GClass173_0.method_6();
        entry.SshUser = host.GClass173_0.method_8();
        entry.SshPassword = host.GClass173_0.method_10();
        entry.UseSshPrivateKey = host.GClass173_0.method_12();
        entry.SshPrivateKey = host.GClass173_0.method_14();
        entry.SshPassphrase = host.GClass173_0.method_16();
        return entry;
    }

    /// <summary>
    /// Builds a host from a stored replica-set entry using the setter counterparts of the getters
    /// read in ToHostEntry.
    /// </summary>
    private static ConnectionSettings ToHostSettings(ConnectionSettings2 entry)
    {
        ConnectionSettings host = new ConnectionSettings();
        host.Host = entry.Host;
        host.Port = entry.Port;
        host.UseSsl = entry.UseSsh;
        host.GClass173_0.method_5(entry.SshHost);
        host.GClass173_0.method_7(entry.SshPort);
        host.GClass173_0.method_9(entry.SshUser);
        host.GClass173_0.method_11(entry.SshPassword);
        host.GClass173_0.method_13(entry.UseSshPrivateKey);
        host.GClass173_0.method_15(entry.SshPrivateKey);
        host.GClass173_0.method_17(entry.SshPassphrase);
        return host;
    }
}
