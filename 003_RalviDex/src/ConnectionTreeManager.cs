/*
 * Keeps the in-memory tree of server connections in step with the stored ApplicationOptions, and
 * routes every add, update and remove of servers, databases, collections and other nodes.
 * LoadOptions turns each stored connection record into a ServerNode and restores the recent window
 * registrations. SaveOptions rebuilds the records and recent windows from the live nodes, mapping
 * the same fields in the opposite direction. Each mutating method first calls the owning server or
 * database object and then raises Notify, which the base class forwards to the tree model. Server
 * profile names act as unique keys, and closing a node runs through CloseItem, which closes
 * databases and hosted windows before refreshing the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class ConnectionTreeManager : OptionsPresenterBase<ApplicationOptions>, IWorkspace, IWorkspaceBase
{
	/// <summary>
	/// The window manager's child windows are asked to close by CloseItem, and its registrations
	/// mirror the recent-windows list.
	/// </summary>
	private readonly IHierarchyNode windowManagerModel;

	/// <summary>
	/// The live set of server nodes, looked up by name through FindNode and written back by
	/// SaveOptions.
	/// </summary>
	private readonly ItemCollection2<IServer> servers;

	public ConnectionTreeManager(IStack<ApplicationOptions> optionsStack, IItemList itemList, IHierarchyNode windowManager, IDiContainer diContainer)
		: base(itemList, optionsStack, diContainer)
	{
		if (windowManager == null)
		{
			throw new ArgumentNullException("windowManagerModel");
		}
		windowManagerModel = windowManager;
		servers = new ItemCollection2<IServer>();
	}

	protected override bool LoadOptions(ApplicationOptions options)
	{
		// The collection is cleared so that a reload replaces the servers instead of appending to
		// them.
		servers.Clear();
		foreach (ConnectionSettings3 stored in options.GetServers())
		{
			ServerProperties properties = new ServerProperties();
			ConnectionSettings connection = properties.Settings;
			// ToConnectionKind maps a stored Direct type to Standalone. After a load and a save,
			// such a record is therefore written back as Standalone.
			connection.ClusterType = ConnectionTreeManager.ToConnectionKind(stored.GetConnectionType());
			switch (connection.ClusterType)
			{
			case ConnectionKind.ReplicaSet:
				// A replica set keeps a list of hosts instead of a single host, and each stored
				// host is converted through ToServerConfiguration.
				foreach (ConnectionSettings2 host in stored.GetReplicaSetHosts())
				{
					ServerConfiguration value = ConnectionTreeManager.ToServerConfiguration(host);
					connection.Hosts.Add(value);
				}
				break;
			case ConnectionKind.Direct:
			case ConnectionKind.Standalone:
			case ConnectionKind.Sharded:
				// The single-host kinds copy the host, the port and the SSH fields. The SSH values
				// go into Host.Options, with the stored int SSH port cast to uint.
				connection.Host.Host = stored.GetHost();
				connection.Host.Port = stored.GetPort();
				connection.Host.UseSsl = stored.GetUseSshTunnel();
				connection.Host.Options.SetPrefix(stored.GetSshHost());
				connection.Host.Options.SetMaxLength((uint)stored.GetSshPort());
				connection.Host.Options.SetSeparator(stored.GetSshUser());
				connection.Host.Options.SetTerminator(stored.GetSshPassword());
				connection.Host.Options.SetHasHeader(stored.GetSshUsePrivateKey());
				connection.Host.Options.SetSuffix(stored.GetSshPrivateKey());
				connection.Host.Options.SetPattern(stored.GetSshPassphrase());
				break;
			default:
				// Any other kind throws, which stops the rest of the load.
				throw new ArgumentOutOfRangeException();
			}
			connection.AuthMechanism = AuthenticationNameFormatter.ParseMechanism(stored.GetAuthMechanism());
			connection.Username = stored.GetUser();
			connection.Password = stored.GetPassword();
			connection.AuthDatabase = stored.GetAuthDatabase();
			// IsPinned carries the stored StorePassword flag, and SaveOptions writes it back the
			// same way.
			properties.IsPinned = stored.GetStorePassword();
			// A user/password mechanism without a user name is lowered to None. For example,
			// UserPassword with "" becomes None.
			if (connection.AuthMechanism == AuthMechanism.UserPassword && connection.Username == string.Empty)
			{
				connection.AuthMechanism = AuthMechanism.None;
			}
			connection.UseSsl = stored.GetUseSsl();
			connection.SslPemKeyFile = stored.GetSslPemKeyFile();
			connection.SslPemKeyPassword = stored.GetSslPemKeyPassword();
			connection.SslCaFile = stored.GetSslCaKeyFile();
			connection.AllowInvalidCertificates = stored.GetSslAllowInvalidCertificates();
			connection.Label = stored.GetX509Name();
			connection.ConnectTimeoutSeconds = stored.GetConnectionTimeout();
			connection.MaxIdleTimeSeconds = stored.GetMaxConnectionIdleTime();
			connection.ReplicaSetName = stored.GetReplicaSetName();
			connection.ReadPreference = ValueConverter.ParseDriverName(stored.GetReplicaSetPreferenceMode());
			properties.ProfileName = stored.GetAlias();
			properties.AutoConnect = stored.GetAutoconnectOnStartup();
			properties.TagColor = stored.GetWindowTabColor();
			properties.Tags = stored.GetDatabases();
			// RegisterServer reads the app settings through GetOptions, so the options field must
			// already be set. TryLoad sets it before calling LoadOptions.
			RegisterServer(properties);
		}
		GetModel().Clear();
		// Each recent-window record becomes a ShellFactory with the same six fields, and the
		// resulting array replaces the window manager's registrations.
		windowManagerModel.SetRegistrations(options.GetRecentWindows().Select(descriptor => new ShellFactory(descriptor.Title, descriptor.Description, descriptor.WindowType, descriptor.ServerAlias, descriptor.DatabaseName, descriptor.ItemName)).ToArray<ShellFactory>());
		// This always returns true, so failures show up only as exceptions.
		return true;
	}

	protected override void SaveOptions(ApplicationOptions options)
	{
		// The records are rebuilt from scratch on each save, so servers removed from the tree drop
		// out of the stored list.
		options.GetServers().Clear();
		foreach (IServer server in servers)
		{
			ConnectionSettings connection = server.Properties.Settings;
			ConnectionSettings3 settings = new ConnectionSettings3();
			settings.SetConnectionType(ConnectionTreeManager.ToRepoConnectionType(connection.ClusterType));
			settings.SetAuthMechanism(AuthenticationNameFormatter.ToMechanismName(connection.AuthMechanism));
			settings.SetUser(connection.Username);
			settings.SetPassword(connection.Password);
			settings.SetAuthDatabase(connection.AuthDatabase);
			settings.SetStorePassword(server.Properties.IsPinned);
			settings.SetUseSsl(connection.UseSsl);
			settings.SetSslPemKeyFile(connection.SslPemKeyFile);
			settings.SetSslPemKeyPassword(connection.SslPemKeyPassword);
			settings.SetSslCaKeyFile(connection.SslCaFile);
			settings.SetSslAllowInvalidCertificates(connection.AllowInvalidCertificates);
			settings.SetX509Name(connection.Label);
			settings.SetAlias(server.Properties.ProfileName);
			settings.SetAutoconnectOnStartup(server.Properties.AutoConnect);
			settings.SetWindowTabColor(server.Properties.TagColor);
			settings.SetDatabases(server.Properties.Tags);
			settings.SetConnectionTimeout(connection.ConnectTimeoutSeconds);
			settings.SetMaxConnectionIdleTime(connection.MaxIdleTimeSeconds);
			settings.SetReplicaSetName(connection.ReplicaSetName);
			settings.SetReplicaSetPreferenceMode(ValueConverter.ToDriverName(connection.ReadPreference));
			// This mirrors LoadOptions. A replica set writes its host list, and the other kinds
			// write one host plus the SSH fields.
			switch (connection.ClusterType)
			{
			case ConnectionKind.ReplicaSet:
				foreach (ServerConfiguration host in connection.Hosts)
				{
					settings.GetReplicaSetHosts().Add(ConnectionTreeManager.ToReplicaHostSettings(host));
				}
				break;
			case ConnectionKind.Direct:
			case ConnectionKind.Standalone:
			case ConnectionKind.Sharded:
				settings.SetHost(connection.Host.Host);
				settings.SetPort(connection.Host.Port);
				settings.SetUseSshTunnel(connection.Host.UseSsl);
				settings.SetSshHost(connection.Host.Options.Prefix());
				settings.SetSshPort((int)connection.Host.Options.MaxLength());
				settings.SetSshUser(connection.Host.Options.Separator());
				settings.SetSshPassword(connection.Host.Options.Terminator());
				settings.SetSshUsePrivateKey(connection.Host.Options.HasHeader());
				settings.SetSshPrivateKey(connection.Host.Options.Suffix());
				settings.SetSshPassphrase(connection.Host.Options.Pattern());
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}
			options.GetServers().Add(settings);
		}
		// The recent windows are rebuilt from the current registrations, and each is saved with a
		// final false flag.
		options.GetRecentWindows().Clear();
		foreach (ShellFactory current in windowManagerModel.Registrations())
		{
			options.GetRecentWindows().Add(new ShortcutItem(current.Title, current.Description, current.WindowType, current.ServerAlias, current.DatabaseName, current.ItemName, false));
		}
	}

	public void RemoveItem(IItem item)
	{
		// This runs CloseItem on the item, and the success flag that CloseItem returns is
		// discarded here.
		CloseItem(item);
	}

	ServerProperties IWorkspace.CreateServerProperties()
	{
		return new ServerProperties();
	}

	ServerProperties IWorkspace.GetServerProperties(IServer server)
	{
		return new ServerProperties(server.Properties);
	}

	IServer IWorkspace.AddServer(ServerProperties properties)
	{
		// A duplicate profile name throws before anything is registered.
		if (FindNode(properties.ProfileName) != null)
		{
			throw new ServerAlreadyRegisteredException(properties.ProfileName);
		}
		return RegisterServer(properties);
	}

	void IWorkspace.UpdateServer(IServer server, ServerProperties properties)
	{
		// Keeping the current name is allowed. Renaming onto another server's name throws before
		// any change is applied.
		if (server.Title != properties.ProfileName && FindNode(properties.ProfileName) != null)
		{
			throw new ServerAlreadyRegisteredException(properties.ProfileName);
		}
		server.UpdateProperties(properties);
		// Updated and then Refreshed are raised, in that order.
		Notify(server, ConnectionEventKind.Updated);
		Notify(server, ConnectionEventKind.Refreshed);
	}

	void IWorkspace.RemoveServer(IServer server)
	{
		// A connected server is refreshed before it leaves the collection and the Removed event is
		// raised.
		if (server.IsConnected)
		{
			server.Refresh();
		}
		servers.Remove(server);
		Notify(server, ConnectionEventKind.Removed);
	}

	bool IWorkspace.ServerExists(string name)
	{
		return this.FindNode(name) != null;
	}

	public IServer FindNode(string name)
	{
		return servers.FindByName(name);
	}

	public void RemoveCollection(IMongoStore collection)
	{
		collection.GetDatabase.DropCollection(collection);
		Notify(collection, ConnectionEventKind.Removed);
	}

	IMongoStore IWorkspace.FindCollection(IMongoRepository database, string name)
	{
		// The collection metadata is looked up by name. The cast assumes CreateQuery returns a
		// DatabaseObjectLoader and throws otherwise.
		CollectionInfo info = ((DatabaseObjectLoader)database.CreateQuery()).FindCollection(name);
		IMongoStore collection = null;
		if (info != null)
		{
			// A CollectionExistsException while creating the node is swallowed and null is
			// returned, which is also the result when no metadata is found.
			try
			{
				collection = database.GetCollection(info);
				Notify(collection, ConnectionEventKind.Added);
			}
			catch (CollectionExistsException)
			{
			}
		}
		return collection;
	}

	public void RenameCollection(IMongoStore collection, string name, bool overwrite)
	{
		// Renaming to the current title does nothing and raises no events.
		if (collection.Title == name)
		{
			return;
		}
		IMongoRepository database = collection.GetDatabase;
		// With overwrite, the collection that already uses the new name is captured before
		// UpdateCollection runs, so it can then be closed and reported as Removed. Without
		// overwrite, nothing is looked up.
		IMongoStore existing = overwrite ? database.Collections.FindByName(name) : null;
		database.UpdateCollection(collection, name, overwrite);
		if (existing != null)
		{
			database.CloseCollection(existing);
			Notify(existing, ConnectionEventKind.Removed);
		}
		// Updated for the renamed collection is raised after any replaced collection has been
		// reported as removed.
		Notify(collection, ConnectionEventKind.Updated);
	}

	public IDocumentStore AddView(IMongoRepository database, ViewProperties view)
	{
		IDocumentStore store = database.OpenDatabase(view);
		Notify(store, ConnectionEventKind.Added);
		return store;
	}

	public void RemoveView(IDocumentStore store)
	{
		store.GetDatabase.CloseDatabase(store);
		Notify(store, ConnectionEventKind.Removed);
	}

	public void OpenDatabase(IServer server, string name)
	{
		// A DatabaseAlreadyExistsException is swallowed, and a null node from CreateDatabaseNode
		// raises no event.
		try
		{
			IMongoRepository database = server.CreateDatabaseNode(name);
			if (database != null)
			{
				Notify(database, ConnectionEventKind.Added);
			}
		}
		catch (DatabaseAlreadyExistsException)
		{
		}
	}

	public IMongoStore AddCollection(IMongoRepository database, CollectionInfo info)
	{
		IMongoStore collection = database.OpenCollection(info);
		Notify(collection, ConnectionEventKind.Added);
		return collection;
	}

	public void OpenCollection(IMongoRepository database, string name)
	{
		Notify(database.GetCollection(new CollectionInfo(name)), ConnectionEventKind.Added);
	}

	public IMongoRepository AddDatabase(IServer server, ConnectionProperties properties)
	{
		IMongoRepository database = server.AddDatabase(properties.GetName());
		Notify(database, ConnectionEventKind.Added);
		return database;
	}

	public void RemoveDatabase(IMongoRepository database)
	{
		// An enabled database is first closed through RemoveItem, which runs CloseItem, before the
		// server drops it by title.
		if (database.IsEnabled)
		{
			((IWorkspace)this).RemoveItem(database);
		}
		database.Server.RemoveDatabase(database.Title);
		Notify(database, ConnectionEventKind.Removed);
	}

	public IUserNode AddProcedure(IMongoRepository database, UserDefinition definition)
	{
		IUserNode node = database.OpenIndex(definition);
		Notify(node, ConnectionEventKind.Added);
		return node;
	}

	public void UpdateProcedure(IUserNode node, UserDefinition definition)
	{
		node.GetDatabase.RebuildIndex(node, definition);
		Notify(node, ConnectionEventKind.Updated);
	}

	public void RemoveProcedure(IUserNode node)
	{
		node.GetDatabase.CloseIndex(node);
		Notify(node, ConnectionEventKind.Removed);
	}

	public IEntityBinding AddFunction(IMongoRepository database, ServerFunction function)
	{
		IEntityBinding binding = database.OpenBinding(function);
		Notify(binding, ConnectionEventKind.Added);
		return binding;
	}

	public void UpdateFunction(IEntityBinding binding, ServerFunction function)
	{
		binding.GetDatabase.UpdateBinding(binding, function);
		Notify(binding, ConnectionEventKind.Updated);
	}

	public void RemoveFunction(IEntityBinding binding)
	{
		binding.GetDatabase.CloseBinding(binding);
		Notify(binding, ConnectionEventKind.Removed);
	}

	public IDatabaseSource AddSequence(IMongoRepository database, DatabaseRef reference)
	{
		IDatabaseSource source = database.OpenView(reference);
		Notify(source, ConnectionEventKind.Added);
		return source;
	}

	public void UpdateSequence(IDatabaseSource source, DatabaseRef reference)
	{
		source.GetDatabase.CloseView(source, reference);
		Notify(source, ConnectionEventKind.Updated);
	}

	public void RemoveSequence(IDatabaseSource source)
	{
		source.GetDatabase.UpdateView(source);
		Notify(source, ConnectionEventKind.Removed);
	}

	public IEntityNode AddUser(IServer server, ReplicaMember member)
	{
		IEntityNode node = server.AddCollection(member);
		Notify(node, ConnectionEventKind.Added);
		return node;
	}

	public void RemoveUser(IEntityNode node)
	{
		node.GetServer().RemoveCollection(node);
		Notify(node, ConnectionEventKind.Removed);
	}

	public void UpdateUser(IEntityNode node, ReplicaMember member)
	{
		node.GetServer().RenameCollection(node, member);
		Notify(node, ConnectionEventKind.Updated);
	}

	public ISession2 AddRelationship(IMongoRepository database, GridFsBucketInfo bucket)
	{
		// The bucket's files and chunks collections are added to the tree, each with its own Added
		// event, before the session node is opened.
		AddCollection(database, new CollectionInfo(bucket.GetFilesCollectionName()));
		AddCollection(database, new CollectionInfo(bucket.GetChunksCollectionName()));
		ISession2 session = database.OpenSession(bucket);
		Notify(session, ConnectionEventKind.Added);
		return session;
	}

	public void RemoveRelationship(ISession2 session)
	{
		IMongoRepository database = session.GetDatabase;
		IMongoStore filesCollection = database.Collections.FindByName(session.Session().GetFilesCollectionName());
		// Both collections are checked before anything is removed, so a missing one throws
		// ApplicationException while nothing has changed yet.
		if (filesCollection == null)
		{
			throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", session.Session().GetFilesCollectionName()));
		}
		IMongoStore chunksCollection = database.Collections.FindByName(session.Session().GetChunksCollectionName());
		if (chunksCollection == null)
		{
			throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", session.Session().GetChunksCollectionName()));
		}
		// The two collections are removed before the session is closed and reported.
		RemoveCollection(filesCollection);
		RemoveCollection(chunksCollection);
		database.CloseSession(session);
		Notify(session, ConnectionEventKind.Removed);
	}

	public IEnumerable<IServer> GetNodes()
	{
		return this.servers;
	}

	public override void Initialize()
	{
		base.Initialize();
		// The base start-page step runs first. With no servers, the ExpandFeature action runs and
		// auto-connect is skipped; otherwise each server marked AutoConnect gets a ConnectCommand.
		if (servers.Count() == 0)
		{
			this.ExecuteAction(new ExpandFeature());
			return;
		}
		ConnectAutoConnectServers();
	}

	public ApplicationOptions GetOptions()
	{
		return (ApplicationOptions)this.GetOptionsData();
	}

	private void ConnectAutoConnectServers()
	{
		foreach (IServer current in servers)
		{
			if (current.Properties.AutoConnect)
			{
				DispatchAction(current, new ConnectCommand());
			}
		}
	}

	/// <summary>
	/// This closes recursively and returns false when a database or a hosted window does not close.
	/// The target is the item's database when it has one; otherwise it is the item's server, and
	/// each connected database of that server is closed first through this same method, stopping at
	/// the first failure.
	/// </summary>
	private bool CloseItem(IItem item)
	{
		bool closed = true;
		IMongoRepository database = NodeExtensions.GetDatabase(item);
		IItem target;
		IPaintHandler connection;
		if (database != null)
		{
			target = database;
			connection = database;
		}
		else
		{
			IServer server = NodeExtensions.GetServerNode(item);
			target = server;
			connection = server;
			foreach (IMongoRepository current in server.Databases)
			{
				if (current.IsConnected && !CloseItem(current))
				{
					closed = false;
					break;
				}
			}
		}
		// Each window hosted on the target is asked to execute, and the first false result stops
		// the loop and marks the close as failed. This loop runs even when closing a database has
		// already failed.
		foreach (IStyledControl window in windowManagerModel.Children())
		{
			if (window.Host() != null && window.Host() == target && !window.Execute())
			{
				closed = false;
				break;
			}
		}
		// The target is locked in the model and refreshed only when everything closed and it is
		// still connected.
		if (closed && connection.IsConnected)
		{
			GetModel().SetLocked(target, true);
			connection.Refresh();
		}
		// Refreshed and Updated are raised whether or not the close succeeded.
		Notify(target, ConnectionEventKind.Refreshed);
		Notify(target, ConnectionEventKind.Updated);
		return closed;
	}

	private IServer RegisterServer(ServerProperties properties)
	{
		// The Hide flags in the app settings are inverted into show flags; for example, HideShards
		// true passes false. The fourth argument is always true.
		ServerNode server = new ServerNode(properties, !this.GetOptions().GetAppSettings().HideSystemObjects, !this.GetOptions().GetAppSettings().HideShards, !this.GetOptions().GetAppSettings().HideReplicaSets, true, this.GetOptions().GetAppSettings().ExpandCollectionsOnConnect);
		// The node joins the collection before the Added event, so FindNode already sees it during
		// notification.
		servers.Add(server);
		Notify(server, ConnectionEventKind.Added);
		return server;
	}

	private static ConnectionType ToRepoConnectionType(ConnectionKind connectionType)
	{
		switch (connectionType)
		{
		default:
			throw new ArgumentOutOfRangeException("connectionType");
		case ConnectionKind.Direct:
			return ConnectionType.Direct;
		case ConnectionKind.Standalone:
			return ConnectionType.Standalone;
		case ConnectionKind.ReplicaSet:
			return ConnectionType.ReplicaSet;
		case ConnectionKind.Sharded:
			return ConnectionType.Sharded;
		}
	}

	private static ConnectionKind ToConnectionKind(ConnectionType repoConnectionType)
	{
		// A stored Direct type maps to Standalone, while ToRepoConnectionType maps Direct to
		// Direct, so the two methods are not exact inverses.
		switch (repoConnectionType)
		{
		default:
			throw new ArgumentOutOfRangeException("repoConnectionType");
		case ConnectionType.Direct:
			return ConnectionKind.Standalone;
		case ConnectionType.Standalone:
			return ConnectionKind.Standalone;
		case ConnectionType.ReplicaSet:
			return ConnectionKind.ReplicaSet;
		case ConnectionType.Sharded:
			return ConnectionKind.Sharded;
		}
	}

	/// <summary>
	/// This reverses ToServerConfiguration: each SSH field comes from the Options accessor paired
	/// with the setter used there, and UseSsh takes UseSsl.
	/// </summary>
	private static ConnectionSettings2 ToReplicaHostSettings(ServerConfiguration configuration)
	{
		ConnectionSettings2 result = new ConnectionSettings2();
		result.Host = configuration.Host;
		result.Port = configuration.Port;
		result.UseSsh = configuration.UseSsl;
		result.SshHost = configuration.Options.Prefix();
		result.SshPort = configuration.Options.MaxLength();
		result.SshUser = configuration.Options.Separator();
		result.SshPassword = configuration.Options.Terminator();
		result.UseSshPrivateKey = configuration.Options.HasHeader();
		result.SshPrivateKey = configuration.Options.Suffix();
		result.SshPassphrase = configuration.Options.Pattern();
		return result;
	}

	/// <summary>
	/// Builds a host entry for a replica set. SshPort goes into SetMaxLength without the uint cast
	/// that the single-host path uses.
	/// </summary>
	private static ServerConfiguration ToServerConfiguration(ConnectionSettings2 settings)
	{
		ServerConfiguration configuration = new ServerConfiguration
		{
			Host = settings.Host,
			Port = settings.Port,
			UseSsl = settings.UseSsh
		};
		configuration.Options.SetPrefix(settings.SshHost);
		configuration.Options.SetMaxLength(settings.SshPort);
		configuration.Options.SetSeparator(settings.SshUser);
		configuration.Options.SetTerminator(settings.SshPassword);
		configuration.Options.SetHasHeader(settings.UseSshPrivateKey);
		configuration.Options.SetSuffix(settings.SshPrivateKey);
		configuration.Options.SetPattern(settings.SshPassphrase);
		return configuration;
	}
}
