/*
 * Represents a configured server connection in the explorer tree and owns the containers for its
 * databases, collection nodes and user nodes. The first load goes through CreateLoader and then
 * LoadChildren, which accepts only the ServerConnection it created, stores that connection's
 * session and fills the containers. Later reloads go through CreateQuery and then QueryChildren,
 * which synchronize the three lists with a ServerChildrenProvider. Refresh disconnects and clears
 * all cached state so the cycle can start again. UpdateState recomputes isConnected and title
 * whenever the session or properties change, and the menu, icon and tooltip text all branch on
 * that flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using MongoDB.Bson;

internal class ServerNode : ExplorerNode, IItem, IPaintHandler, IPaintSource, IServer {
	/// <summary>
	/// Null until LoadChildren runs, and null again after Refresh; the methods that call into it
	/// need a loaded connection.
	/// </summary>
	private IServerSession session;

	private ServerChildrenProvider childrenProvider;

	private ServerProperties properties;

	/// <summary>
	/// The three database flags are passed unchanged to every DatabaseNode that AddDatabaseNode
	/// builds.
	/// </summary>
	private readonly bool firstDatabaseOption;

	private readonly bool loadUsers;

	private readonly bool loadCollections;

	private readonly bool secondDatabaseOption;

	/// <summary>
	/// Starts empty and is replaced from the connection in LoadChildren and from the provider in
	/// QueryChildren; ServerVersion and the sharding checks read it.
	/// </summary>
	private ClusterInfo clusterInfo;

	private bool isConnected;

	private string title;

	private ServerConnection connection;

	/// <summary>
	/// Fetched lazily by GetAdminDatabase and GetConfigDatabase, and reset to null in Refresh.
	/// </summary>
	private IDatabaseEngine adminDatabase;

	private IDatabaseEngine configDatabase;

	private readonly DatabasesNode databasesNode;

	/// <summary>
	/// Each list mirrors the children of its container node; the Add*Node helpers and the remove
	/// methods update both together.
	/// </summary>
	private readonly ItemCollection2<IMongoRepository> databases;

	private readonly CollectionsContainer collectionsContainer;

	private readonly ItemCollection2<IEntityNode> collections;

	private readonly UsersContainer usersContainer;

	private readonly ItemCollection2<IListNode> users;

	private static Bitmap activeIcon;

	private static Bitmap inactiveIcon;

	private readonly bool thirdDatabaseOption;

	ServerProperties IServer.Properties
	{
		get
		{
			return this.properties;
		}
	}

	public ClusterInfo ClusterInfo
	{
		get
		{
			return this.clusterInfo;
		}
	}

	public ServerVersion ServerVersion
	{
		get
		{
			return this.clusterInfo.GetVersion();
		}
	}

	public ItemCollection2<IMongoRepository> Databases
	{
		get
		{
			return this.databases;
		}
	}

	public ItemCollection2<IEntityNode> Collections
	{
		get
		{
			return this.collections;
		}
	}

	public ItemCollection2<IListNode> Users
	{
		get
		{
			return this.users;
		}
	}

	internal ServerNode(ServerProperties properties, bool firstDatabaseOption, bool loadUsers, bool loadCollections, bool secondDatabaseOption, bool thirdDatabaseOption) : base("server")
	{
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		this.properties = properties;
		this.firstDatabaseOption = firstDatabaseOption;
		this.loadUsers = loadUsers;
		this.loadCollections = loadCollections;
		this.secondDatabaseOption = secondDatabaseOption;
		this.thirdDatabaseOption = thirdDatabaseOption;
		this.databasesNode = new DatabasesNode(this);
		this.databases = new ItemCollection2<IMongoRepository>();
		this.collectionsContainer = new CollectionsContainer(this);
		this.collections = new ItemCollection2<IEntityNode>();
		this.usersContainer = new UsersContainer(this);
		this.users = new ItemCollection2<IListNode>();
		this.clusterInfo = new ClusterInfo();
		// Sets title and isConnected; with no session yet, isConnected starts out false.
		this.UpdateState();
	}

	IMessageRouter IPaintHandler.CreateLoader()
	{
		// Kept so that LoadChildren can tell this loader's result apart from any other router.
		this.connection = new ServerConnection(this.properties, this.loadUsers, this.loadCollections);
		return this.connection;
	}

	void IPaintHandler.Refresh()
	{
		// Disconnects first, then drops the cached engines, the session and all child nodes so
		// that nothing from the old connection survives; UpdateState then marks the node
		// disconnected.
		if (this.session.IsConnected())
		{
			this.session.Disconnect();
		}
		this.adminDatabase = null;
		this.configDatabase = null;
		this.session = null;
		this.databasesNode.Clear();
		this.databases.Clear();
		this.collectionsContainer.Clear();
		this.collections.Clear();
		this.usersContainer.Clear();
		this.users.Clear();
		this.Clear();
		this.UpdateState();
	}

	void IPaintHandler.LoadChildren(IMessageRouter router)
	{
		if (router != this.connection)
		{
			return;
		}
		// The session is taken even when the connection failed; UpdateState decides from it
		// whether loading goes on.
		this.session = this.connection.Server;
		this.UpdateState();
		if (!this.isConnected)
		{
			return;
		}
		this.clusterInfo = this.connection.ServerInfo;
		foreach (ConnectionProperties database in this.connection.Databases)
		{
			this.AddDatabaseNode(database);
		}
		// The databases node is selected and added to the tree only after it has been filled.
		this.databasesNode.IsSelected = true;
		this.AddChild(this.databasesNode);
		// Collection nodes appear only when enabled at construction. User nodes appear only when
		// enabled and when the cluster reports sharding.
		if (this.loadCollections)
		{
			foreach (ReplicaMember member in this.connection.CollectionInfos)
			{
				this.AddCollectionNode(member);
			}
			this.AddChild(this.collectionsContainer);
		}
		if (!this.loadUsers || !this.clusterInfo.GetIsSharded())
		{
			return;
		}
		using (IEnumerator<IndexInfo> enumerator = this.connection.IndexInfos.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				IndexInfo user = enumerator.Current;
				this.AddUserNode(user);
			}
		}
		this.AddChild(this.usersContainer);
	}

	public bool IsConnected
	{
		get
		{
			return this.isConnected;
		}
	}

	IEventNotifier IPaintSource.CreateQuery()
	{
		this.childrenProvider = new ServerChildrenProvider(this.properties, this.session, this.loadUsers, this.loadCollections);
		return this.childrenProvider;
	}

	IEnumerable<ItemSetting> IPaintSource.QueryChildren(IEventNotifier notifier)
	{
		List<ItemSetting> result;
		// A notifier other than the current provider yields no settings.
		if (notifier != this.childrenProvider)
		{
			List<ItemSetting> list = new List<ItemSetting>();
			result = list;
		}
		else
		{
			// Cluster info is refreshed before syncing. The results of all three Synchronize calls
			// are returned as one list, and each call uses the matching Add*Node helper to create
			// missing nodes.
			this.clusterInfo = this.childrenProvider.GetServerStatus();
			List<ItemSetting> list = new List<ItemSetting>();
			list.AddRange(this.databases.Synchronize<ConnectionProperties>(this.childrenProvider.GetDatabases(), this.databasesNode, new ItemFactory<IMongoRepository, ConnectionProperties>(this.AddDatabaseNode)));
			list.AddRange(this.collections.Synchronize<ReplicaMember>(this.childrenProvider.GetReplicaSets(), this.collectionsContainer, new ItemFactory<IEntityNode, ReplicaMember>(this.AddCollectionNode)));
			list.AddRange(this.users.Synchronize<IndexInfo>(this.childrenProvider.GetShards(), this.usersContainer, new ItemFactory<IListNode, IndexInfo>(this.AddUserNode)));
			result = list;
		}
		return result;
	}

	public IMongoRepository AddDatabase(string name)
	{
		// Creates the database on the server first; CreateDatabaseNode then returns null if the
		// server still does not report the database.
		this.session.CreateDatabase(name);
		return this.CreateDatabaseNode(name);
	}

	public void RemoveDatabase(string name)
	{
		// Unknown names return without contacting the server. Otherwise the drop runs before the
		// node is removed from the tree and the list, so a drop that throws leaves both untouched.
		IMongoRepository database = this.Databases.FindByName(name);
		if (database == null)
		{
			return;
		}
		this.session.DropDatabase(name);
		this.databasesNode.RemoveChild(database);
		this.databases.Remove(database);
	}

	void IServer.UpdateProperties(ServerProperties properties)
	{
		this.properties = new ServerProperties(properties);
		this.UpdateState();
	}

	public IMongoRepository CreateDatabaseNode(string name)
	{
		// Throws DatabaseAlreadyExistsException when a node with this name is already listed, and
		// returns null when the server does not have the database.
		if (this.Databases.FindByName(name) != null)
		{
			throw new DatabaseAlreadyExistsException(name);
		}
		if (!this.session.DatabaseExists(name))
		{
			return null;
		}
		return this.AddDatabaseNode(new ConnectionProperties(name));
	}

	public IEntityNode AddCollection(ReplicaMember member)
	{
		// In this method and the two after it, the server-side reconfiguration runs before the
		// tree or the member is changed.
		new ReplSetReconfigCommand(this).Reconfigure(member);
		return this.AddCollectionNode(member);
	}

	public void RemoveCollection(IEntityNode node)
	{
		new ReplSetReconfigCommand(this).RemoveMember(node);
		this.collectionsContainer.RemoveChild(node);
		this.collections.Remove(node);
	}

	public void RenameCollection(IEntityNode node, ReplicaMember member)
	{
		new ReplSetReconfigCommand(this).ReplaceMember(node, member);
		node.GetMember().CopyFrom(member);
	}

	public void RemoveUser(IndexInfo user)
	{
		new NodeRemover(this).AddShard(user);
	}

	public BsonDocument GetServerStatus()
	{
		return this.GetAdminDatabase().RunIntCommand("serverStatus", 1);
	}

	public BsonDocument RunDatabaseCommand(BsonDocument command)
	{
		return this.GetAdminDatabase().RunDocumentCommand(command);
	}

	public BsonDocument RunAdminCommand(BsonDocument command)
	{
		return this.GetAdminDatabase().RunDocumentCommand(command);
	}

	public IDatabaseEngine GetDatabase(string name)
	{
		return this.session.GetDatabase(name);
	}

	public string GetShellArguments(bool useConnectionUri)
	{
		return this.properties.Settings.BuildShellArguments(this.session.GetHosts(), this.session.GetPorts(), this.clusterInfo.GetVersion(), useConnectionUri);
	}

	public bool IsBalancerStopped()
	{
		// Reads the balancer document from config.settings. The result is false only when that
		// document exists and holds a boolean "stopped" of true; it is true in every other case,
		// including a missing document or a non-boolean value.
		BsonDocument settings = this.GetConfigDatabase().GetCollection("settings").FindOne(BsonFilterFactory.EqualTo("_id", "balancer"));
		BsonValue value;
		return settings == null || (!settings.TryGetValue("stopped", out value) || (!value.IsBoolean || !value.AsBoolean));
	}

	public string[] GetDatabaseNames()
	{
		return this.session.GetHosts();
	}

	public int[] GetVersionNumbers()
	{
		return this.session.GetPorts();
	}

	public ICollection<ItemSetting> GetUsers()
	{
		UserLister lister = new UserLister(this.session);
		List<IndexInfo> list = lister.ListShards();
		return this.users.Synchronize<IndexInfo>(list, this.usersContainer, new ItemFactory<IListNode, IndexInfo>(this.AddUserNode));
	}

	private IDatabaseEngine GetAdminDatabase()
	{
		IDatabaseEngine result;
		// Cached after the first call; Refresh clears it.
		if (this.adminDatabase != null)
		{
			result = this.adminDatabase;
		}
		else
		{
			this.adminDatabase = this.session.GetAdminDatabase();
			result = this.adminDatabase;
		}
		return result;
	}

	private IDatabaseEngine GetConfigDatabase()
	{
		IDatabaseEngine result;
		if (this.configDatabase != null)
		{
			result = this.configDatabase;
		}
		else
		{
			this.configDatabase = this.session.GetDatabase("config");
			result = this.configDatabase;
		}
		return result;
	}

	protected override string ComputeTitle()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Sharded clusters get a leading "mongos" line.
		if (this.clusterInfo.GetIsSharded())
		{
			stringBuilder.Append("mongos\r\n");
		}
		ConnectionSettings settings = this.properties.Settings;
		ConnectionKind kind = settings.ClusterType;
		switch (kind)
		{
		default:
		{
			// Any ClusterType other than the three handled below throws.
			throw new ArgumentOutOfRangeException();
		}
		case ConnectionKind.Standalone:
		case ConnectionKind.Sharded:
		{
			stringBuilder.AppendFormat("Host: {0}\r\nPort: {1}", settings.Host.Host, settings.Host.Port);
			if (settings.RequiresAuthentication)
			{
				stringBuilder.AppendFormat("\r\nUser: {0}", settings.Username);
			}
			// When UseSsl is set, two more lines are built from Host.Options.
			if (settings.Host.UseSsl)
			{
				stringBuilder.AppendFormat("\r\nSSH Host: {0}", settings.Host.Options.Prefix());
				stringBuilder.AppendFormat("\r\nSSH Port: {0}", settings.Host.Options.MaxLength());
			}
			stringBuilder.AppendLine();
			break;
		}
		case ConnectionKind.ReplicaSet:
		{
			stringBuilder.Append("Replica set");
			// The name is appended only when it is not empty. Hosts are then listed numbered from
			// 1, so two hosts give the lines "Host1: a:27017" and "Host2: b:27017".
			if (settings.ReplicaSetName != string.Empty)
			{
				stringBuilder.AppendFormat(": {0}", settings.ReplicaSetName);
			}
			stringBuilder.AppendLine();
			for (int i = 0; i < settings.Hosts.Count; i++)
			{
				ServerConfiguration member = settings.Hosts[i];
				stringBuilder.AppendFormat("Host{2}: {0}:{1}\r\n", member.Host, member.Port, i + 1);
			}
			break;
		}
		}
		// The server version is appended only when connected.
		if (this.isConnected)
		{
			stringBuilder.AppendFormat("Server version: {0}", this.ServerVersion);
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// A server has no script of its own.
	/// </summary>
	public override EntityBase GetScriptObject()
	{
		return null;
	}

	protected override ItemCollection3 GetItems()
	{
		ItemCollection3 items = new ItemCollection3();
		// Connected servers get read-only toggle, refresh, list, add database, status and roles
		// items; disconnected ones get connect and remove instead.
		if (this.isConnected)
		{
			items.Add(new ReadOnlyToggleItem
			{
				BeginGroup = true
			});
		}
		items.Add(FeatureBuilder.CreateConnectionItem(this.isConnected, true, true));
		if (this.isConnected)
		{
			items.Add(new RefreshCommand());
		}
		else
		{
			items.Add(new ConnectCommand());
		}
		items.Add(new ExpandFeature
		{
			BeginGroup = true
		});
		items.Add(new ServerInfoCommand());
		if (!this.isConnected)
		{
			items.Add(new RemoveServerCommand());
		}
		else
		{
			items.Add(new ListCommand
			{
				BeginGroup = true
			});
			items.Add(new AddDatabaseCommand());
			items.Add(new ServerStatusCommand());
		}
		items.Add(new EditConnectionCommand
		{
			BeginGroup = !this.isConnected
		});
		if (this.isConnected)
		{
			RolesItem roles = new RolesItem(new ActionContext[0])
			{
				BeginGroup = true
			};
			items.Add(roles);
			roles.Items.Add(new BuiltInRoleItem());
			roles.Items.Add(new AdminRoleItem());
		}
		return items;
	}

	private void UpdateState()
	{
		this.title = this.properties.ProfileName;
		// Counts as connected only when a session exists and reports itself connected.
		this.isConnected = (this.session != null && this.session.IsConnected());
	}

	public override string Title
	{
		get
		{
			return this.title;
		}
	}

	public override Image Icon
	{
		get
		{
			Image result;
			// Both icons are static and each is loaded once, on first use.
			if (this.isConnected)
			{
				if (ServerNode.activeIcon == null)
				{
					ServerNode.activeIcon = ResourceImages.GetServerActiveIcon();
				}
				result = ServerNode.activeIcon;
			}
			else
			{
				if (ServerNode.inactiveIcon == null)
				{
					ServerNode.inactiveIcon = ResourceImages.GetServerIcon();
				}
				result = ServerNode.inactiveIcon;
			}
			return result;
		}
	}

	public override Color? HighlightColor
	{
		get
		{
			return new Color?(this.properties.TagColor);
		}
	}

	public override bool IsVisible
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// The three Add*Node helpers add the new node to its container and to the matching list, and
	/// they serve as the factories passed to Synchronize.
	/// </summary>
	private IListNode AddUserNode(IndexInfo user)
	{
		UserNode2 node = new UserNode2(this, user);
		this.usersContainer.AddChild(node);
		this.users.Add(node);
		return node;
	}

	private IMongoRepository AddDatabaseNode(ConnectionProperties database)
	{
		DatabaseNode node = new DatabaseNode(database, this, this.firstDatabaseOption, this.secondDatabaseOption, this.thirdDatabaseOption);
		this.databasesNode.AddChild(node);
		this.databases.Add(node);
		return node;
	}

	private IEntityNode AddCollectionNode(ReplicaMember member)
	{
		CollectionTreeNode node = new CollectionTreeNode(this, member);
		this.collectionsContainer.AddChild(node);
		this.collections.Add(node);
		return node;
	}
}
