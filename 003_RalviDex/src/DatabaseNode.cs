/*
 * Represents one MongoDB database as a tree node. On connect it fills child folders for
 * collections, GridFS buckets, functions, views, users and roles. Connection runs through
 * IProcessorController: imethod_0 creates a ServerConnector, imethod_2 takes its results and
 * builds the folders, and imethod_1 clears them again. Metadata refresh runs through
 * IEventSourceProvider: imethod_0 creates a DatabaseMetadataLoader and imethod_1 reconciles each
 * item list with what it loaded. Each kind of item lives both in a folder node and in a parallel
 * ItemCollection2, and every add or remove below updates both so lookups by name match the visible
 * tree.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

internal class DatabaseNode : TreeItem, IDatabaseSession, ITreeNode, IProcessorController, IEventSourceProvider
{
	/// <summary>
	/// Refreshed from properties by every UpdateState call, so it follows later renames in the
	/// settings.
	/// </summary>
	private string name;

	/// <summary>
	/// Derived in UpdateState from configuration; it stays false until a connector has delivered a
	/// configuration that reports open.
	/// </summary>
	private bool isOpen;

	private readonly CollectionsNode collectionsFolder;

	/// <summary>
	/// Lookup list kept in step with collectionsFolder; its FindByName is the duplicate check in
	/// AddCollectionNode and the existence check in GetSortSet.
	/// </summary>
	private readonly ItemCollection2<ICollectionStore> collections;

	private readonly GridFsBucketsNode gridFsBucketsFolder;

	private readonly ItemCollection2<IStorageProvider> gridFsBuckets;

	private readonly UsersNode usersFolder;

	private readonly ItemCollection2<IFilterHandle> users;

	private readonly RolesNode rolesFolder;

	private readonly ItemCollection2<IEntityCriteria> roles;

	private readonly FunctionsFolder functionsFolder;

	private readonly ItemCollection2<IDocumentRef> functions;

	private readonly ViewsFolderNode viewsFolder;

	private readonly ItemCollection2<ICollectionHandle> views;

	private readonly NamedValue properties;

	private readonly IDocumentEntity server;

	private readonly bool showReadOnlyItems;

	private readonly bool loadDetails;

	private readonly bool expandCollections;

	/// <summary>
	/// Assigned only in imethod_2, from the connector.
	/// </summary>
	private IConfigurationNode configuration;

	/// <summary>
	/// Assigned only in imethod_2, so the server-side operations below depend on a completed
	/// connection.
	/// </summary>
	private IDatabase database;

	/// <summary>
	/// Holds the most recent connector, so imethod_2 can ignore results from an earlier one.
	/// </summary>
	private ServerConnector connector;

	private DatabaseMetadataLoader metadataLoader;

	/// <summary>
	/// Both icons are static and loaded lazily, so one bitmap is shared by every database node.
	/// </summary>
	private static Bitmap openIcon;

	private static Bitmap closedIcon;

	internal DatabaseNode(NamedValue properties, IDocumentEntity server, bool showReadOnlyItems, bool loadDetails, bool expandCollections) : base("database")
	{
		if (properties == null)
		{
			throw new ArgumentNullException("properties");
		}

		if (server == null)
		{
			throw new ArgumentNullException("server");
		}

		this.properties = properties;
		this.server = server;
		this.showReadOnlyItems = showReadOnlyItems;
		this.loadDetails = loadDetails;
		this.expandCollections = expandCollections;
		this.collectionsFolder = new CollectionsNode(this);
		this.collections = new ItemCollection2<ICollectionStore>();
		this.gridFsBucketsFolder = new GridFsBucketsNode(this);
		this.gridFsBuckets = new ItemCollection2<IStorageProvider>();
		this.usersFolder = new UsersNode(this);
		this.users = new ItemCollection2<IFilterHandle>();
		this.rolesFolder = new RolesNode(this);
		this.roles = new ItemCollection2<IEntityCriteria>();
		this.functionsFolder = new FunctionsFolder(this);
		this.functions = new ItemCollection2<IDocumentRef>();
		this.viewsFolder = new ViewsFolderNode(this);
		this.views = new ItemCollection2<ICollectionHandle>();
		// Sets name from properties; isOpen is false here because configuration is still null.
		this.UpdateState();
	}

	public override NamedFlag CreateView(MenuCommand command)
	{
		NamedFlag result = base.CreateView(command);
		// Claims the command only when the base did not, the node is connected and the command
		// applies to it.
		if (!result.GetFlag() && this.isOpen && command.IsApplicableTo(this))
		{
			result.SetName(string.Empty);
			result.SetFlag(true);
		}

		return result;
	}

	public override NamedItem GetSettings()
	{
		return this.properties;
	}

	IProcessor IProcessorController.imethod_0()
	{
		// Each call replaces connector, which makes any earlier connector stale for the identity
		// check in imethod_2.
		this.connector = new ServerConnector(this.Server.Document.method_0(), this.name, this.loadDetails);
		return this.connector;
	}

	void IProcessorController.imethod_2(IProcessor processor)
	{
		// Reference comparison: results from a connector other than the latest are dropped.
		if ((object)processor != (object)this.connector)
		{
			return;
		}

		this.configuration = this.connector.GetServer();
		this.database = this.connector.GetDatabase();
		// Recomputes isOpen from the new configuration; if the connection did not open, no folders
		// are built.
		this.UpdateState();
		if (!this.isOpen)
		{
			return;
		}

		// A database whose name passes TextHelpers.IsExternalMarker gets only the users folder and
		// none of the other folders.
		if (!this.IsReadOnly2)
		{
			// Expansion is set before the folder is attached to the tree.
			this.collectionsFolder.IsExpanded = this.expandCollections;
			this.AddChild(this.collectionsFolder);
			foreach (CollectionOptions current in this.connector.GetLoadedCollections())
			{
				CollectionNode collectionNode = new CollectionNode(this.database, current, this);
				// Goes through AddCollectionNode, so a duplicate title throws and read-only
				// collections are skipped unless showReadOnlyItems is set; buckets and functions
				// below are added without either check.
				this.AddCollectionNode(collectionNode);
			}

			this.AddChild(this.gridFsBucketsFolder);
			foreach (GridFsBucket bucket in this.connector.GetLoadedViews())
			{
				GridFsBucketNode bucketNode = new GridFsBucketNode(bucket, this);
				this.gridFsBucketsFolder.AddChild(bucketNode);
				this.gridFsBuckets.Add(bucketNode);
			}

			this.AddChild(this.functionsFolder);
			foreach (FunctionProperties function in this.connector.GetLoadedFunctions())
			{
				FunctionScriptNode functionNode = new FunctionScriptNode(function, this);
				this.functionsFolder.AddChild(functionNode);
				this.functions.Add(functionNode);
			}

			// The views folder is attached only when this server capability check passes;
			// BuildMenu offers NewViewCommand under the same check.
			if (this.server.GClass133_0.method_13())
			{
				this.AddChild(this.viewsFolder);
				foreach (ViewProperties view in this.connector.GetLoadedRoles())
				{
					ViewNode viewNode = new ViewNode(this.database, view, this);
					this.AddViewNode(viewNode);
				}
			}
		}

		this.AddChild(this.usersFolder);
		foreach (UserBase user in this.connector.GetLoadedIndexes())
		{
			UserItem userNode = new UserItem(user, this);
			this.usersFolder.AddChild(userNode);
			this.users.Add(userNode);
		}

		// Roles need both the server capability check and a database that is not read-only.
		if (this.server.GClass133_0.method_4() && !this.IsReadOnly2)
		{
			this.AddChild(this.rolesFolder);
			foreach (RoleDefinition role in this.connector.GetLoadedUsers())
			{
				RoleNode roleNode = new RoleNode(role, this);
				this.rolesFolder.AddChild(roleNode);
				this.roles.Add(roleNode);
			}
		}
	}

	void IProcessorController.imethod_1()
	{
		// Clears every folder and its list so a later reconnect through imethod_2 starts from
		// empty; UpdateState then recomputes isOpen from the configuration after imethod_40 has
		// run.
		this.configuration.imethod_40();
		this.collectionsFolder.Refresh();
		this.collections.Clear();
		this.gridFsBucketsFolder.Refresh();
		this.gridFsBuckets.Clear();
		this.usersFolder.Refresh();
		this.users.Clear();
		this.rolesFolder.Refresh();
		this.roles.Clear();
		this.functionsFolder.Refresh();
		this.functions.Clear();
		this.viewsFolder.Refresh();
		this.views.Clear();
		this.Refresh();
		this.UpdateState();
	}

	bool IProcessorController.IsConnected()
	{
		return this.isOpen;
	}

	IEventSource IEventSourceProvider.imethod_0()
	{
		// A new loader per call; imethod_1 compares against it by reference.
		this.metadataLoader = new DatabaseMetadataLoader(this.database, this.loadDetails);
		return this.metadataLoader;
	}

	IEnumerable<ItemKindPair> IEventSourceProvider.imethod_1(IEventSource source)
	{
		List<ItemKindPair> list = new List<ItemKindPair>();
		// A source other than the latest loader yields an empty change list.
		if ((object)source != (object)this.metadataLoader)
		{
			return list;
		}

		// Each list is synchronized against the loader's results, creating nodes through the
		// matching factory method. Changes are concatenated in a fixed order: collections,
		// buckets, users, roles, functions, views. The collection and view factories apply the
		// duplicate and read-only rules of AddCollectionNode and AddViewNode.
		ICollection<ItemKindPair> range = this.collections.Synchronize<CollectionOptions>(this.metadataLoader.GetCollections(), this.collectionsFolder, new ItemFactory<ICollectionStore, CollectionOptions>(this.CreateCollectionNode));
		list.AddRange(range);
		ICollection<ItemKindPair> range2 = this.gridFsBuckets.Synchronize<GridFsBucket>(this.metadataLoader.GetViews(), this.gridFsBucketsFolder, new ItemFactory<IStorageProvider, GridFsBucket>(this.CreateGridFsBucketNode));
		list.AddRange(range2);
		ICollection<ItemKindPair> range3 = this.users.Synchronize<UserBase>(this.metadataLoader.GetIndexes(), this.usersFolder, new ItemFactory<IFilterHandle, UserBase>(this.CreateUserNode));
		list.AddRange(range3);
		ICollection<ItemKindPair> range4 = this.roles.Synchronize<RoleDefinition>(this.metadataLoader.GetUsers(), this.rolesFolder, new ItemFactory<IEntityCriteria, RoleDefinition>(this.CreateRoleNode));
		list.AddRange(range4);
		ICollection<ItemKindPair> range5 = this.functions.Synchronize<FunctionProperties>(this.metadataLoader.GetFunctions(), this.functionsFolder, new ItemFactory<IDocumentRef, FunctionProperties>(this.CreateFunctionNode));
		list.AddRange(range5);
		ICollection<ItemKindPair> range6 = this.views.Synchronize<ViewProperties>(this.metadataLoader.GetRoles(), this.viewsFolder, new ItemFactory<ICollectionHandle, ViewProperties>(this.CreateViewNode));
		list.AddRange(range6);
		return list;
	}

	public BsonDocument FindDocument(BsonDocument command)
	{
		// Passes the command document straight to the database and returns its reply.
		return this.database.RunCommand(command);
	}

	public BsonDocument NewDocument()
	{
		return this.database.GetCurrentOp();
	}

	public ICollectionStore GetCollectionSet(CollectionOptions options)
	{
		// The server call runs before the node is built, and before AddCollectionNode's duplicate
		// check.
		CollectionCommands commands = new CollectionCommands(this.database);
		commands.AddDocument(options);
		ICollectionStore collection = this.BuildCollectionNode(options);
		this.AddCollectionNode(collection);
		return collection;
	}

	/// <summary>
	/// Detaches the node from the folder and list only, with no server call; RemoveCollectionSet
	/// uses it after its own server command.
	/// </summary>
	public void AddCollectionSet(ICollectionStore collection)
	{
		this.collectionsFolder.RemoveChild(collection);
		this.collections.Remove(collection);
	}

	public ICollectionStore GetCollectionRef(CollectionOptions options)
	{
		// Adds a node for options without any server command, unlike GetCollectionSet.
		ICollectionStore collection = this.BuildCollectionNode(options);
		this.AddCollectionNode(collection);
		return collection;
	}

	public MongoCollection<T> GetCollection<T>(string collectionName)
	{
		return this.database.GetCollection2<T>(collectionName);
	}

	public void SetCollectionFlag(ICollectionStore collection, string newName, bool dropTarget)
	{
		CollectionCommands commands = new CollectionCommands(this.database);
		// Renames on the server first, then passes newName to the node itself.
		commands.RenameCollection(collection, newName, dropTarget);
		collection.RemoveIndex(newName);
	}

	public void UpdateCollection(ICollectionStore collection, BsonDocument validator, LocaleOption level, ChangeType action)
	{
		CollectionCommands commands = new CollectionCommands(this.database);
		// After the server change, the same three values are copied onto the node's ConnectionInfo
		// so the tree shows them without reloading.
		commands.ChangeValidation(collection, validator, level, action);
		collection.ConnectionInfo.SetCollation(validator);
		collection.ConnectionInfo.SetSortOrder(level);
		collection.ConnectionInfo.SetCollectionType(action);
	}

	public ICollectionHandle GetIndexSet(ViewProperties view)
	{
		ViewManager manager = new ViewManager(this.database);
		// Creates the view on the server, then adds a node through AddViewNode with its duplicate
		// and read-only rules.
		manager.AddFilter(view);
		ViewNode viewNode = new ViewNode(this.database, view, this);
		this.AddViewNode(viewNode);
		return viewNode;
	}

	public void RemoveIndexSet(ICollectionHandle view)
	{
		ViewManager manager = new ViewManager(this.database);
		// The server command takes the view's title; the node is then detached by RemoveUserNode.
		manager.SetFilterName(view.Title);
		this.RemoveUserNode(view);
	}

	public void RemoveUserNode(ICollectionHandle view)
	{
		// Tree and list only, no server call.
		this.viewsFolder.RemoveChild(view);
		this.views.Remove(view);
	}

	public void RemoveCollectionSet(ICollectionStore collection)
	{
		CollectionCommands commands = new CollectionCommands(this.database);
		// Server command by title, then the node is detached through AddCollectionSet.
		commands.SetDocumentName(collection.Title);
		this.AddCollectionSet(collection);
	}

	void IDatabaseSession.SetDocumentValue(string bucketName, BsonValue fileId)
	{
		this.database.DeleteGridFsFile(bucketName, fileId);
	}

	void IDatabaseSession.SetDocumentStream(string bucketName, BsonValue fileId, Stream stream)
	{
		// Writes the file's content into the caller's stream; the stream remains the caller's to
		// position and close.
		this.database.DownloadGridFsFile(bucketName, fileId, stream);
	}

	public BsonObjectId CreateObjectId(string bucketName, string filePath, string fileName, string description = "")
	{
		// description defaults to an empty string when omitted.
		return this.database.UploadGridFsFile(bucketName, filePath, fileName, description);
	}

	IEnumerable<BsonDocument> IDatabaseSession.ListDocuments(string collectionName)
	{
		// A new repository per call, given this session and the current database.
		DocumentRepository repository = new DocumentRepository(this, this.database);
		return repository.FindAllDocuments(collectionName);
	}

	BsonDocument IDatabaseSession.FindById(string collectionName, BsonObjectId id)
	{
		DocumentRepository repository = new DocumentRepository(this, this.database);
		return repository.FindDocumentById(collectionName, id);
	}

	IFilterHandle IDatabaseSession.GetRecordSet(UserBase user)
	{
		// Server command first; the node is added only if it returns without throwing. The same
		// pattern holds for the remove and update methods that follow.
		Class298 commands = new Class298(this.database);
		commands.imethod_0(user);
		UserItem userNode = new UserItem(user, this);
		this.usersFolder.AddChild(userNode);
		this.users.Add(userNode);
		return userNode;
	}

	void IDatabaseSession.AddRecordSet(IFilterHandle user)
	{
		Class298 commands = new Class298(this.database);
		commands.imethod_1(user);
		this.usersFolder.RemoveChild(user);
		this.users.Remove(user);
	}

	void IDatabaseSession.UpdateRecordSet(IFilterHandle user, UserBase userProperties)
	{
		Class298 commands = new Class298(this.database);
		commands.imethod_2(user, userProperties);
		user.SetFilterExpression(userProperties);
	}

	public IDocumentRef GetTypeMap(FunctionProperties function)
	{
		JavaScriptFunctionWriter writer = new JavaScriptFunctionWriter(this.database);
		writer.AddClass(function);
		FunctionScriptNode functionNode = new FunctionScriptNode(function, this);
		this.functionsFolder.AddChild(functionNode);
		this.functions.Add(functionNode);
		return functionNode;
	}

	public void AddTypeMap(IDocumentRef function)
	{
		JavaScriptFunctionWriter writer = new JavaScriptFunctionWriter(this.database);
		writer.SetClass(function);
		this.functionsFolder.RemoveChild(function);
		this.functions.Remove(function);
	}

	public void UpdateTypeMap(IDocumentRef function, FunctionProperties functionProperties)
	{
		JavaScriptFunctionWriter writer = new JavaScriptFunctionWriter(this.database);
		writer.UpdateClass(function, functionProperties);
		function.SetDocument(functionProperties);
	}

	public IEntityCriteria GetKeySet(RoleDefinition role)
	{
		RoleCommands commands = new RoleCommands(this.database);
		// Every RoleCommands call in this class passes null as its second argument.
		commands.AddRelation(role, null);
		RoleNode roleNode = new RoleNode(role, this);
		this.rolesFolder.AddChild(roleNode);
		this.roles.Add(roleNode);
		return roleNode;
	}

	public void UpdateKeySet(IEntityCriteria role, RoleDefinition definition)
	{
		RoleCommands commands = new RoleCommands(this.database);
		commands.UpdateRelation(role, definition, null);
		role.SetCriteria(definition);
	}

	public void RemoveKeySet(IEntityCriteria role)
	{
		RoleCommands commands = new RoleCommands(this.database);
		commands.SetRelation(role, null);
		this.rolesFolder.RemoveChild(role);
		this.roles.Remove(role);
	}

	/// <summary>
	/// Registers a node for a bucket without any server call. The bucket's files and chunks
	/// collections must both already be in the collections list. Read-only collections hidden
	/// because showReadOnlyItems is off are not in that list, so they fail this check. A bucket
	/// name already present throws.
	/// </summary>
	IStorageProvider IDatabaseSession.GetSortSet(GridFsBucket bucket)
	{
		if (this.collections.FindByName(bucket.FilesCollectionName()) == null)
		{
			throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", bucket.FilesCollectionName()));
		}

		if (this.collections.FindByName(bucket.ChunksCollectionName()) == null)
		{
			throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", bucket.ChunksCollectionName()));
		}

		if (this.gridFsBuckets.FindByName(bucket.GetName()) != null)
		{
			throw new ApplicationException(string.Format("GridFS bucket '{0}' already exists!", bucket.GetName()));
		}

		GridFsBucketNode bucketNode = new GridFsBucketNode(bucket, this);
		this.gridFsBuckets.Add(bucketNode);
		this.gridFsBucketsFolder.AddChild(bucketNode);
		return bucketNode;
	}

	public void RemoveSortSet(IStorageProvider bucket)
	{
		// Tree and list only, no server call.
		this.gridFsBucketsFolder.RemoveChild(bucket);
		this.gridFsBuckets.Remove(bucket);
	}

	protected override string ComputeDisplayName()
	{
		// When closed this is the single name line; when open it runs dbStats on every call.
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.AppendFormat("Database name: {0}", this.Title);
		if (this.IsOpen)
		{
			// This count comes from the local list, which can omit hidden read-only collections;
			// the server's own count from dbStats is printed separately below.
			stringBuilder.AppendFormat("\r\nNumber of collections: {0}\r\n", this.Collections.GetCount());
			BsonDocument bsonDocument = this.database.RunIntCommand("dbStats", 1);
			BsonConverter converter = new BsonConverter();
			// Each statistic is printed only if dbStats returned that key; counts go through
			// ToLongValue and sizes are also passed through FormatByteSize.
			if (bsonDocument.TryGetValue("db", out BsonValue dbValue))
			{
				stringBuilder.AppendFormat("Database name: {0}\r\n", converter.FormatValue(dbValue));
			}

			if (bsonDocument.TryGetValue("collections", out BsonValue collectionsValue))
			{
				stringBuilder.AppendFormat("Number of collections: {0}\r\n", BsonConverter.ToLongValue(collectionsValue));
			}

			if (bsonDocument.TryGetValue("objects", out BsonValue objectsValue))
			{
				stringBuilder.AppendFormat("Number of objects: {0}\r\n", BsonConverter.ToLongValue(objectsValue));
			}

			if (bsonDocument.TryGetValue("dataSize", out BsonValue dataSizeValue))
			{
				stringBuilder.AppendFormat("Data size: {0}\r\n", TextUtil.FormatByteSize(BsonConverter.ToLongValue(dataSizeValue)));
			}

			if (bsonDocument.TryGetValue("storageSize", out BsonValue storageSizeValue))
			{
				stringBuilder.AppendFormat("Storage size: {0}\r\n", TextUtil.FormatByteSize(BsonConverter.ToLongValue(storageSizeValue)));
			}

			if (bsonDocument.TryGetValue("indexes", out BsonValue indexesValue))
			{
				stringBuilder.AppendFormat("Number of indexes: {0}\r\n", BsonConverter.ToLongValue(indexesValue));
			}

			if (bsonDocument.TryGetValue("indexSize", out BsonValue indexSizeValue))
			{
				stringBuilder.AppendFormat("Indexes size: {0}\r\n", TextUtil.FormatByteSize(BsonConverter.ToLongValue(indexSizeValue)));
			}
		}

		return stringBuilder.ToString();
	}

	protected override bool IsNameAsync()
	{
		// Tied to IsOpen, the same condition under which ComputeDisplayName queries the server.
		return this.IsOpen;
	}

	NamedValue IDatabaseSession.Session
	{
		get
		{
			return this.properties;
		}
	}

	public bool IsReadOnly2
	{
		get
		{
			// Same test as IsReadOnly; the folder and menu logic in this class check this one.
			return TextHelpers.IsExternalMarker(this.name);
		}
	}

	public ItemCollection2<ICollectionStore> Collections
	{
		get
		{
			return this.collections;
		}
	}

	public ItemCollection2<IStorageProvider> Sorts
	{
		get
		{
			return this.gridFsBuckets;
		}
	}

	public ItemCollection2<IFilterHandle> Records
	{
		get
		{
			return this.users;
		}
	}

	public ItemCollection2<IEntityCriteria> Keys
	{
		get
		{
			return this.roles;
		}
	}

	public ItemCollection2<IDocumentRef> Types
	{
		get
		{
			return this.functions;
		}
	}

	public ItemCollection2<ICollectionHandle> Indexes
	{
		get
		{
			return this.views;
		}
	}

	public IDocumentEntity Server
	{
		get
		{
			return this.server;
		}
	}

	public bool IsOpen
	{
		get
		{
			return this.isOpen;
		}

		set
		{
			this.isOpen = value;
		}
	}

	public override string Title
	{
		get
		{
			return this.name;
		}
	}

	public override bool IsReadOnly
	{
		get
		{
			return TextHelpers.IsExternalMarker(this.name);
		}
	}

	public override Image Icon
	{
		get
		{
			if (this.isOpen)
			{
				if (DatabaseNode.openIcon == null)
				{
					DatabaseNode.openIcon = IconResources.GetDatabaseActiveIcon();
				}

				return DatabaseNode.openIcon;
			}

			if (DatabaseNode.closedIcon == null)
			{
				DatabaseNode.closedIcon = IconResources.GetDatabaseIcon();
			}

			return DatabaseNode.closedIcon;
		}
	}

	protected override InitWindowsMenu BuildMenu()
	{
		InitWindowsMenu initWindowsMenu = new InitWindowsMenu();
		// Menu order: connection entry, refresh when open, new database, delete and copy when not
		// read-only, then creation commands when open.
		initWindowsMenu.Add(MenuEntryFactory.CreateMenuEntry(this.isOpen, true, true));
		if (this.isOpen)
		{
			initWindowsMenu.Add(new RefreshMenuItem());
		}

		initWindowsMenu.Add(new NewDatabaseCommand
		{
			IsVisible = true
		});
		if (!this.IsReadOnly)
		{
			initWindowsMenu.Add(new DeleteDatabaseCommand(this.Title));
			initWindowsMenu.Add(new CopyDatabaseCommand(this.Title));
		}

		if (this.isOpen)
		{
			if (!this.IsReadOnly2)
			{
				initWindowsMenu.Add(new CopyCollectionsCommand());
				initWindowsMenu.Add(new ImportSqlDatabaseMenuItem());
				initWindowsMenu.Add(new NewCollectionCommand
				{
					IsVisible = true
				});
				if (this.Server.GClass133_0.method_13())
				{
					initWindowsMenu.Add(new NewViewCommand());
				}

				initWindowsMenu.Add(new NewGridFsBucketCommand());
				initWindowsMenu.Add(new CreateFunctionCommand());
			}

			initWindowsMenu.Add(new NewUserCommand());
			if (this.Server.GClass133_0.method_4() && !this.IsReadOnly2)
			{
				initWindowsMenu.Add(new NewRoleCommand());
			}
		}

		// Open, writable databases get the standard items; otherwise only the shell tool is added.
		if (this.isOpen && !this.IsReadOnly2)
		{
			MenuEntryFactory.AddStandardMenuItems(initWindowsMenu, false);
		}
		else
		{
			initWindowsMenu.Add(new ShellTool2
			{
				IsVisible = true
			});
		}

		initWindowsMenu.Add(new NewConnectionCommand
		{
			IsVisible = true
		});
		MongoUtilitiesCommand utilitiesCommand = new MongoUtilitiesCommand(new MenuCommand[0])
		{
			IsVisible = true
		};
		initWindowsMenu.Add(utilitiesCommand);
		// In the utilities submenu, dump and top are offered only when connected; restore is
		// always offered.
		if (this.isOpen)
		{
			utilitiesCommand.GClass228_0.Add(new MongoDumpTool());
		}

		utilitiesCommand.GClass228_0.Add(new MongoRestoreTool());
		if (this.isOpen)
		{
			utilitiesCommand.GClass228_0.Add(new MongoTopTool());
		}

		return initWindowsMenu;
	}

	private void UpdateState()
	{
		this.name = this.properties.GetName();
		// Short-circuit keeps imethod_35 from being called on a null configuration.
		this.isOpen = (this.configuration != null && this.configuration.imethod_35());
	}

	private ICollectionStore BuildCollectionNode(CollectionOptions options)
	{
		return new CollectionNode(this.database, options, this);
	}

	private void AddCollectionNode(ICollectionStore collection)
	{
		// The duplicate check runs before the visibility filter, so a hidden read-only node can
		// still throw. Nodes that are filtered out never reach the list, though, so they cannot be
		// found by later checks.
		if (this.collections.FindByName(collection.Title) != null)
		{
			throw new CollectionExistsException(collection.Title);
		}

		if (this.showReadOnlyItems || !collection.IsReadOnly)
		{
			this.collectionsFolder.AddChild(collection);
			this.collections.Add(collection);
		}
	}

	private void AddViewNode(ICollectionHandle view)
	{
		if (this.views.FindByName(view.Title) != null)
		{
			throw new ViewExistsException(view.Title);
		}

		// Same rule as AddCollectionNode: read-only views are kept only when showReadOnlyItems is
		// set.
		if (this.showReadOnlyItems || !view.IsReadOnly)
		{
			this.viewsFolder.AddChild(view);
			this.views.Add(view);
		}
	}

	public override bool IsVisible
	{
		get
		{
			// Always false for this node, whatever the connection state.
			return false;
		}
	}

	/// <summary>
	/// Item factory for Synchronize; it applies AddCollectionNode's rules, so a duplicate title
	/// throws during synchronization.
	/// </summary>
	private ICollectionStore CreateCollectionNode(CollectionOptions options)
	{
		CollectionNode collectionNode = new CollectionNode(this.database, options, this);
		this.AddCollectionNode(collectionNode);
		return collectionNode;
	}

	private IStorageProvider CreateGridFsBucketNode(GridFsBucket bucket)
	{
		// Item factory for Synchronize, adding directly with no duplicate check; the user, role
		// and function factories below work the same way.
		GridFsBucketNode bucketNode = new GridFsBucketNode(bucket, this);
		this.gridFsBuckets.Add(bucketNode);
		this.gridFsBucketsFolder.AddChild(bucketNode);
		return bucketNode;
	}

	private IFilterHandle CreateUserNode(UserBase user)
	{
		UserItem userNode = new UserItem(user, this);
		this.usersFolder.AddChild(userNode);
		this.users.Add(userNode);
		return userNode;
	}

	private IEntityCriteria CreateRoleNode(RoleDefinition role)
	{
		RoleNode roleNode = new RoleNode(role, this);
		this.rolesFolder.AddChild(roleNode);
		this.roles.Add(roleNode);
		return roleNode;
	}

	private IDocumentRef CreateFunctionNode(FunctionProperties function)
	{
		FunctionScriptNode functionNode = new FunctionScriptNode(function, this);
		this.functionsFolder.AddChild(functionNode);
		this.functions.Add(functionNode);
		return functionNode;
	}

	private ICollectionHandle CreateViewNode(ViewProperties view)
	{
		// Item factory for Synchronize; it applies AddViewNode's duplicate and read-only rules.
		ViewNode viewNode = new ViewNode(this.database, view, this);
		this.AddViewNode(viewNode);
		return viewNode;
	}
}
