/*
 * Represents one MongoDB server connection in the tree. It owns three folders, for databases,
 * replica set members and shards, and pairs each folder with an ItemCollection2 that mirrors its
 * children. Connecting takes two steps: CreateProcessor builds a ServerSession, and
 * ApplyProcessorResult takes its connection and fills the folders. Later refreshes go through
 * CreateEventSource and ApplyEventSource, which sync the mirrors against a ServerInfoLoader.
 * UpdateState must run after the connection or profile changes, because Title, Icon, BuildMenu and
 * ComputeDisplayName read the cached title and connected flag.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;

internal class ServerNode : TreeItem, ITreeNode, IProcessorController, IEventSourceProvider, IDocumentEntity
{
	/// <summary>
	/// databaseOptionA, B and C are passed unchanged to each DatabaseNode, while includeShards and
	/// includeReplicaSet decide what the session, the loader and ApplyProcessorResult gather. The
	/// folders and mirrors are created once here and reused across reconnects.
	/// </summary>
	internal ServerNode(ConnectionProfile properties, bool databaseOptionA, bool includeShards, bool includeReplicaSet, bool databaseOptionB, bool databaseOptionC) : base("server")
	{
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}
		this.profile = properties;
		this.databaseOptionA = databaseOptionA;
		this.includeShards = includeShards;
		this.includeReplicaSet = includeReplicaSet;
		this.databaseOptionB = databaseOptionB;
		this.databaseOptionC = databaseOptionC;
		this.databasesNode = new DatabasesNode(this);
		this.databases = new ItemCollection2<IDatabaseSession>();
		this.replicaSetNode = new ReplicaSetNode(this);
		this.replicaSetMembers = new ItemCollection2<IMappingEntry>();
		this.shardsNode = new ShardsNode(this);
		this.shards = new ItemCollection2<IBatchEntry>();
		this.serverInfo = new ServerInfo();
		// The connection is still null at this point, so connected starts false.
		this.UpdateState();
	}

	ConnectionProfile IDocumentEntity.Document
	{
		get
		{
			return this.profile;
		}
	}

	IProcessor IProcessorController.CreateProcessor()
	{
		// The session is kept so ApplyProcessorResult can tell its own result apart. Each call
		// replaces the previous session.
		this.session = new ServerSession(this.profile, this.includeShards, this.includeReplicaSet);
		return this.session;
	}

	void IProcessorController.Disconnect()
	{
		if (this.connection.IsOpen())
		{
			this.connection.Close();
		}
		// The cached admin and config handles are dropped with the connection, so GetAdminDatabase
		// and GetConfigDatabase fetch new ones after a reconnect. Folders are refreshed and
		// mirrors cleared before UpdateState resets the flag.
		this.adminDatabase = null;
		this.configDatabase = null;
		this.connection = null;
		this.databasesNode.Refresh();
		this.databases.Clear();
		this.replicaSetNode.Refresh();
		this.replicaSetMembers.Clear();
		this.shardsNode.Refresh();
		this.shards.Clear();
		this.Refresh();
		this.UpdateState();
	}

	void IProcessorController.ApplyProcessorResult(IProcessor processor)
	{
		// A result from any processor other than the latest session is ignored.
		if (processor != this.session)
		{
			return;
		}
		this.connection = this.session.GetConnection();
		this.UpdateState();
		// If the session gave no open connection, the folders stay empty and are not attached.
		if (!this.connected)
		{
			return;
		}
		this.serverInfo = this.session.GetServerInfo();
		foreach (NamedValue databaseName in this.session.GetDatabases())
		{
			this.AddDatabase(databaseName);
		}
		this.databasesNode.IsExpanded = true;
		this.AddChild(this.databasesNode);
		if (this.includeReplicaSet)
		{
			// Replica set members come from the session's GetCollections, and are gathered only
			// when includeReplicaSet was requested.
			foreach (ReplicaSetMember member in this.session.GetCollections())
			{
				this.AddReplicaSetMember(member);
			}
			this.AddChild(this.replicaSetNode);
		}
		// The shards folder is filled from GetUsers and attached only when shards were requested
		// and the server reports a sharded cluster.
		if (this.includeShards && this.serverInfo.GetIsShardedCluster())
		{
			foreach (ShardInfo shard in this.session.GetUsers())
			{
				this.AddShard(shard);
			}
			this.AddChild(this.shardsNode);
		}
	}

	public bool IsConnected()
	{
		return this.connected;
	}

	IEventSource IEventSourceProvider.CreateEventSource()
	{
		// The loader gets the profile, the current connection and the two flags. It is kept so
		// ApplyEventSource can match its result.
		this.loader = new ServerInfoLoader(this.profile, this.connection, this.includeShards, this.includeReplicaSet);
		return this.loader;
	}

	IEnumerable<ItemKindPair> IEventSourceProvider.ApplyEventSource(IEventSource source)
	{
		List<ItemKindPair> result = new List<ItemKindPair>();
		if (source != this.loader)
		{
			return result;
		}
		this.serverInfo = this.loader.GetServerInfo();
		// Each Synchronize call reconciles one mirror with the loader's latest list, using the
		// matching Add method as the factory for new entries. The returned changes from all three
		// calls are gathered into one list.
		result.AddRange(this.databases.Synchronize<NamedValue>(this.loader.GetDatabases(), this.databasesNode, new ItemFactory<IDatabaseSession, NamedValue>(this.AddDatabase)));
		result.AddRange(this.replicaSetMembers.Synchronize<ReplicaSetMember>(this.loader.GetCollections(), this.replicaSetNode, new ItemFactory<IMappingEntry, ReplicaSetMember>(this.AddReplicaSetMember)));
		result.AddRange(this.shards.Synchronize<ShardInfo>(this.loader.GetShards(), this.shardsNode, new ItemFactory<IBatchEntry, ShardInfo>(this.AddShard)));
		return result;
	}

	public IDatabaseSession GetEntry(string name)
	{
		// Creates the database on the server, then registers it. GetEntryByKey throws
		// DatabaseAlreadyExistsException if the name is already in the tree.
		this.connection.CreateDatabase(name);
		return this.GetEntryByKey(name);
	}

	public void RemoveEntityName(string name)
	{
		// An unknown name is ignored. Otherwise the database is dropped on the server before its
		// node leaves the folder and the mirror, so a drop that throws leaves the tree unchanged.
		IDatabaseSession database = this.Entities.FindByName(name);
		if (database == null)
		{
			return;
		}
		this.connection.DropDatabase(name);
		this.databasesNode.RemoveChild(database);
		this.databases.Remove(database);
	}

	void IDocumentEntity.ApplySettings(ConnectionProfile properties)
	{
		// The incoming profile is copied, and UpdateState then picks up its name as the new title.
		this.profile = new ConnectionProfile(properties);
		this.UpdateState();
	}

	public IDatabaseSession GetEntryByKey(string name)
	{
		if (this.Entities.FindByName(name) != null)
		{
			throw new DatabaseAlreadyExistsException(name);
		}
		// Returns null when the server does not report the database, so no node is added.
		if (!this.connection.DatabaseExists(name))
		{
			return null;
		}
		return this.AddDatabase(new NamedValue(name));
	}

	public IMappingEntry FindLinkedEntity(ReplicaSetMember member)
	{
		// Here and in the two methods below, the replica set is reconfigured before the tree is
		// touched, so an exception from the reconfigurer leaves the member nodes as they were.
		ReplicaSetReconfigurer reconfigurer = new ReplicaSetReconfigurer(this);
		reconfigurer.AddMapping(member);
		return this.AddReplicaSetMember(member);
	}

	public void UnlinkEntity(IMappingEntry entry)
	{
		ReplicaSetReconfigurer reconfigurer = new ReplicaSetReconfigurer(this);
		reconfigurer.SetMapping(entry);
		this.replicaSetNode.RemoveChild(entry);
		this.replicaSetMembers.Remove(entry);
	}

	public void UpdateLinkedEntity(IMappingEntry entry, ReplicaSetMember member)
	{
		ReplicaSetReconfigurer reconfigurer = new ReplicaSetReconfigurer(this);
		reconfigurer.UpdateMapping(entry, member);
		entry.Mapping().CopyFrom(member);
	}

	public void AddFieldMetadata(ShardInfo shard)
	{
		// Only runs the shard-add command. No ShardNode is created here, and GetFieldCollection is
		// what brings the shards mirror up to date.
		ShardAddCommand command = new ShardAddCommand(this);
		command.AddBatch(shard);
	}

	public BsonDocument ToBsonDocument()
	{
		// Runs serverStatus with the value 1 against the admin database.
		return this.GetAdminDatabase().RunIntCommand("serverStatus", 1);
	}

	public BsonDocument MergeBsonDocument(BsonDocument command)
	{
		// This method and ApplyBsonDocument both run the given command unchanged against the admin
		// database.
		return this.GetAdminDatabase().RunCommand(command);
	}

	public BsonDocument ApplyBsonDocument(BsonDocument command)
	{
		return this.GetAdminDatabase().RunCommand(command);
	}

	public IDatabase GetSubEntity(string name)
	{
		return this.connection.GetDatabase(name);
	}

	public string GetEntityName()
	{
		// Builds shell arguments from the profile's settings, the connection's hosts, ports and
		// replica set name, and the server version.
		return this.profile.GetSettings().ToShellArguments(this.connection.GetHosts(), this.connection.GetPorts(), this.connection.GetReplicaSetName(), this.serverInfo.GetVersion());
	}

	public bool IsEntityValid()
	{
		// Reads the balancer document from config.settings. The result is false only when
		// "stopped" is present, is a boolean and is true. For example, {stopped: true} gives
		// false, while a missing document, {stopped: "yes"} or {stopped: false} give true.
		BsonDocument bsonDocument = this.GetConfigDatabase().GetCollection("settings").FindOne(Query.EQ("_id", new BsonString("balancer")));
		if (bsonDocument == null)
		{
			return true;
		}
		BsonValue bsonValue;
		return !bsonDocument.TryGetValue("stopped", out bsonValue) || !bsonValue.IsBoolean || !bsonValue.AsBoolean;
	}

	public string[] GetKeyNames()
	{
		return this.connection.GetHosts();
	}

	public int[] GetKeyPositions()
	{
		return this.connection.GetPorts();
	}

	public ICollection<ItemKindPair> GetFieldCollection()
	{
		// Reads the shard list straight from the connection, then syncs the shards mirror and
		// folder against it and returns the changes.
		ShardListReader reader = new ShardListReader(this.connection);
		List<ShardInfo> list = reader.GetBatches();
		return this.shards.Synchronize<ShardInfo>(list, this.shardsNode, new ItemFactory<IBatchEntry, ShardInfo>(this.AddShard));
	}

	public ServerInfo Metadata
	{
		get
		{
			return this.serverInfo;
		}
	}

	public ProtocolVersion ServerVersion
	{
		get
		{
			return this.serverInfo.GetVersion();
		}
	}

	public ItemCollection2<IDatabaseSession> Entities
	{
		get
		{
			return this.databases;
		}
	}

	public ItemCollection2<IMappingEntry> Relations
	{
		get
		{
			return this.replicaSetMembers;
		}
	}

	public ItemCollection2<IBatchEntry> Attachments
	{
		get
		{
			return this.shards;
		}
	}

	private IDatabase GetAdminDatabase()
	{
		// The handle is cached until Disconnect clears it.
		if (this.adminDatabase != null)
		{
			return this.adminDatabase;
		}
		this.adminDatabase = this.connection.GetAdminDatabase();
		return this.adminDatabase;
	}

	private IDatabase GetConfigDatabase()
	{
		if (this.configDatabase != null)
		{
			return this.configDatabase;
		}
		this.configDatabase = this.connection.GetDatabase("config");
		return this.configDatabase;
	}

	protected override string ComputeDisplayName()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// A sharded cluster adds a "mongos" line before the topology details.
		if (this.serverInfo.GetIsShardedCluster())
		{
			stringBuilder.Append("mongos\r\n");
		}
		MongoConnectionSettings settings = this.profile.GetSettings();
		ClusterKind topology = settings.GetConnectionTopology();
		switch (topology)
		{
		case ClusterKind.Group:
		{
			stringBuilder.Append("Replica set");
			// The replica set name is appended only when it is not empty.
			if (settings.GetReplicaSetName() != string.Empty)
			{
				stringBuilder.AppendFormat(": {0}", settings.GetReplicaSetName());
			}
			stringBuilder.AppendLine();
			int i = 0;
			while (i < settings.GetHosts().Count)
			{
				ConnectionSettings host = settings.GetHosts()[i];
				// Host numbers start at 1. For example, the second host prints as "Host2:
				// name:port".
				stringBuilder.Append(string.Format("Host{2}: {0}:{1}\r\n", host.Host, host.Port, i + 1));
				i++;
			}
			break;
		}
		case ClusterKind.Custom2:
		case ClusterKind.Direct:
			stringBuilder.Append(string.Format("Host: {0}\r\nPort: {1}", settings.GetPrimaryHost().Host, settings.GetPrimaryHost().Port));
			if (settings.HasCredentials())
			{
				stringBuilder.Append(string.Format("\r\nUser: {0}", settings.GetUsername()));
			}
			// When the primary host's UseSsl flag is set, the SSH tunnel's host and port are
			// appended.
			if (settings.GetPrimaryHost().UseSsl)
			{
				stringBuilder.Append(string.Format("\r\nSSH Host: {0}", settings.GetPrimaryHost().SshTunnel.GetHost()));
				stringBuilder.Append(string.Format("\r\nSSH Port: {0}", settings.GetPrimaryHost().SshTunnel.GetPort()));
			}
			stringBuilder.AppendLine();
			break;
		case ClusterKind.Stored:
			stringBuilder.AppendLine("DNS-based seedlist");
			stringBuilder.AppendLine(settings.GetDatabaseName());
			break;
		// Any other topology throws, so a new ClusterKind value needs its own case here.
		default:
			throw new ArgumentOutOfRangeException();
		}
		if (this.connected)
		{
			// The version is shown only while connected, since serverInfo is filled in from the
			// session or loader.
			stringBuilder.AppendFormat("Server version: {0}", this.ServerVersion);
		}
		return stringBuilder.ToString();
	}

	protected override InitWindowsMenu BuildMenu()
	{
		InitWindowsMenu initWindowsMenu = new InitWindowsMenu();
		// The menu depends on the connected flag. New database, refresh, shell and monitoring
		// tools appear only while connected, and test connection and remove appear only while
		// disconnected.
		if (this.connected)
		{
			initWindowsMenu.Add(new NewDatabaseCommand
			{
				IsVisible = true
			});
		}
		initWindowsMenu.Add(MenuEntryFactory.CreateMenuEntry(this.connected, true, true));
		if (this.connected)
		{
			initWindowsMenu.Add(new RefreshMenuItem());
		}
		else
		{
			initWindowsMenu.Add(new TestConnectionCommand());
		}
		initWindowsMenu.Add(new NewConnectionCommand
		{
			IsVisible = true
		});
		initWindowsMenu.Add(new EditConnectionPropertiesCommand());
		if (!this.connected)
		{
			initWindowsMenu.Add(new RemoveMongoDbConnectionMenu());
		}
		else
		{
			initWindowsMenu.Add(new ShellTool2
			{
				IsVisible = true
			});
			initWindowsMenu.Add(new RunningOperationsMonitor());
			initWindowsMenu.Add(new ServerStatusTool());
		}
		if (HttpConsoleTool.IsConsoleAllowed(this))
		{
			// Added only when IsConsoleAllowed permits it, and visible only while disconnected.
			initWindowsMenu.Add(new HttpConsoleTool
			{
				IsVisible = !this.connected
			});
		}
		if (this.connected)
		{
			MongoUtilitiesCommand utilities = new MongoUtilitiesCommand(new MenuCommand[0])
			{
				IsVisible = true
			};
			initWindowsMenu.Add(utilities);
			utilities.Commands.Add(new MongoRestoreTool());
			utilities.Commands.Add(new MongoTopTool());
		}
		return initWindowsMenu;
	}

	private void UpdateState()
	{
		this.title = this.profile.GetName();
		// Connected means a connection exists and reports itself open.
		this.connected = (this.connection != null && this.connection.IsOpen());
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
			// The active and inactive bitmaps are each loaded once and shared by all server nodes.
			if (!this.connected)
			{
				if (ServerNode.inactiveIcon == null)
				{
					ServerNode.inactiveIcon = IconResources.GetServerIcon();
				}
				return ServerNode.inactiveIcon;
			}
			if (ServerNode.activeIcon == null)
			{
				ServerNode.activeIcon = IconResources.GetServerActiveIcon();
			}
			return ServerNode.activeIcon;
		}
	}

	public override Color? Tint
	{
		get
		{
			return new Color?(this.profile.GetColor());
		}
	}

	public override bool IsVisible
	{
		get
		{
			return false;
		}
	}

	private IBatchEntry AddShard(ShardInfo shardInfo)
	{
		// Each Add helper creates the node, adds it to its folder and its mirror, and returns it.
		// That is why they can serve as Synchronize factories.
		ShardNode shard = new ShardNode(this, shardInfo);
		this.shardsNode.AddChild(shard);
		this.shards.Add(shard);
		return shard;
	}

	private IDatabaseSession AddDatabase(NamedValue databaseName)
	{
		DatabaseNode database = new DatabaseNode(databaseName, this, this.databaseOptionA, this.databaseOptionB, this.databaseOptionC);
		this.databasesNode.AddChild(database);
		this.databases.Add(database);
		return database;
	}

	private IMappingEntry AddReplicaSetMember(ReplicaSetMember replicaSetMember)
	{
		ReplicaSetMemberNode member = new ReplicaSetMemberNode(this, replicaSetMember);
		this.replicaSetNode.AddChild(member);
		this.replicaSetMembers.Add(member);
		return member;
	}

	/// <summary>
	/// Null until ApplyProcessorResult stores the session's connection, and reset to null by
	/// Disconnect.
	/// </summary>
	private IConfigurationNode connection;

	private ServerInfoLoader loader;

	private ConnectionProfile profile;

	private readonly bool databaseOptionA;

	private readonly bool includeShards;

	private readonly bool includeReplicaSet;

	private readonly bool databaseOptionB;

	private ServerInfo serverInfo;

	/// <summary>
	/// Cached by UpdateState, so it reflects the connection only as of the last call.
	/// </summary>
	private bool connected;

	private string title;

	private ServerSession session;

	private IDatabase adminDatabase;

	private IDatabase configDatabase;

	private readonly DatabasesNode databasesNode;

	private readonly ItemCollection2<IDatabaseSession> databases;

	private readonly ReplicaSetNode replicaSetNode;

	private readonly ItemCollection2<IMappingEntry> replicaSetMembers;

	private readonly ShardsNode shardsNode;

	private readonly ItemCollection2<IBatchEntry> shards;

	private static Bitmap activeIcon;

	private static Bitmap inactiveIcon;

	private readonly bool databaseOptionC;
}
