/*
 * Represents one database in an explorer tree. It keeps a folder node and a matching lookup cache
 * for each kind of object (collections, GridFS buckets, users, roles, functions, views) and fills
 * them from loaders. Loading runs in two steps: CreateLoader builds a DatabaseLoadTask, and
 * LoadChildren, when given that same task, takes its session and engine, recomputes the connected
 * flag and adds folders and children. CreateQuery and QueryChildren pair up the same way to
 * synchronize the caches against a DatabaseObjectLoader. Most create, drop and update methods send
 * a command through the shared engine before touching the tree and cache, so a command that throws
 * leaves both unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using MongoDB.Bson;
using RalviDex.Class;

internal class DatabaseNode : ExplorerNode, IMongoRepository, IItem, IPaintHandler, IPaintSource
{
    /// <summary>
    /// Name read from the connection properties by SetupDatabase. It is returned as Title, and both
    /// IsReadOnly and IsLoaded test it with TextHelpers.IsExternalMarker.
    /// </summary>
    private string database;
    /// <summary>
    /// True only if, at the last SetupDatabase, the session was non-null and reported itself
    /// connected. The IsEnabled setter can also change it. It is exposed as IsEnabled and
    /// IsConnected and drives the icon, the menu and the statistics text.
    /// </summary>
    private bool collectionsLoaded;
    /// <summary>
    /// Each folder node below is paired with an ItemCollection2 cache. Every add and remove path
    /// updates both, so FindByName lookups match what the tree shows.
    /// </summary>
    private readonly CollectionsNode collectionsNode;
    private readonly ItemCollection2<IMongoStore> collectionsCache;
    private readonly GridFsBucketsNode gridFSBucketsNode;
    private readonly ItemCollection2<ISession2> gridFSBucketsCache;
    private readonly UsersNode usersNode;
    private readonly ItemCollection2<IUserNode> usersCache;
    /// <summary>
    /// Holds the role children, which are FunctionNode2 instances built from DatabaseRef values.
    /// </summary>
    private readonly FunctionsFolder rolesNode;
    private readonly ItemCollection2<IDatabaseSource> rolesCache;
    /// <summary>
    /// Holds FunctionNode children built from ServerFunction values.
    /// </summary>
    private readonly FunctionsCategory functionsNode;
    private readonly ItemCollection2<IEntityBinding> functionsCache;
    private readonly ViewsFolderNode viewsNode;
    private readonly ItemCollection2<IDocumentStore> viewsCache;
    private readonly ConnectionProperties properties;
    private readonly IServer serverNode;
    /// <summary>
    /// When true, AddCollectionNode and AddViewNode add every node. When false, they skip any node
    /// whose IsLoaded is true, leaving it out of both tree and cache.
    /// </summary>
    private readonly bool onDemand;
    /// <summary>
    /// Passed to both DatabaseLoadTask and DatabaseObjectLoader.
    /// </summary>
    private readonly bool loadObjectsFromJson;
    /// <summary>
    /// Copied into collectionsNode.IsSelected when LoadChildren adds the collections folder.
    /// </summary>
    private readonly bool addDefaultNodes;
    /// <summary>
    /// Both are null until LoadChildren runs. Every method that sends a server command uses
    /// mongoCommand, so LoadChildren must have run first.
    /// </summary>
    private IServerSession session;
    private IDatabaseEngine mongoCommand;
    /// <summary>
    /// Most recent loader from CreateLoader. LoadChildren acts only on this exact instance.
    /// </summary>
    private DatabaseLoadTask mongoDatabase;
    private DatabaseObjectLoader objectLoader;
    /// <summary>
    /// Static, so all database nodes share one bitmap of each kind. Each is loaded on the first
    /// Icon read that needs it.
    /// </summary>
    private static Bitmap _databaseLoadedImage;
    private static Bitmap _databaseNotLoadedImage;

    /// <summary>
    /// Rejects a null properties or server, then creates every folder and cache empty. Because
    /// session is still null, SetupDatabase sets the name and leaves collectionsLoaded false.
    /// </summary>
    internal DatabaseNode(ConnectionProperties properties, IServer server, bool onDemand, bool loadObjectsFromJson, bool addDefaultNodes)
        : base("database")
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
        serverNode = server;
        this.onDemand = onDemand;
        this.loadObjectsFromJson = loadObjectsFromJson;
        this.addDefaultNodes = addDefaultNodes;
        this.collectionsNode = new CollectionsNode(this);
        this.collectionsCache = new ItemCollection2<IMongoStore>();
        this.gridFSBucketsNode = new GridFsBucketsNode(this);
        this.gridFSBucketsCache = new ItemCollection2<ISession2>();
        this.usersNode = new UsersNode(this);
        this.usersCache = new ItemCollection2<IUserNode>();
        this.rolesNode = new FunctionsFolder(this);
        this.rolesCache = new ItemCollection2<IDatabaseSource>();
        this.functionsNode = new FunctionsCategory(this);
        this.functionsCache = new ItemCollection2<IEntityBinding>();
        this.viewsNode = new ViewsFolderNode(this);
        this.viewsCache = new ItemCollection2<IDocumentStore>();
        SetupDatabase();
    }

    /// <summary>
    /// Starts from the base state. It turns on highlighting, with an empty message, only when the
    /// base did not highlight, the node is connected and the context reports this node available.
    /// </summary>
    public override MessageInfo GetItemState(ActionContext context)
    {
        MessageInfo state = base.GetItemState(context);
        if (!state.IsHighlighted() && this.collectionsLoaded && context.IsAvailable(this))
        {
            state.SetMessage(string.Empty);
            state.SetHighlighted(true);
        }
        return state;
    }

    public override EntityBase GetScriptObject()
    {
        return this.properties;
    }

    /// <summary>
    /// Each call builds a new loader from the server settings and the current name, replacing the
    /// previous one. Earlier loaders are then ignored by LoadChildren.
    /// </summary>
    IMessageRouter IPaintHandler.CreateLoader()
    {
        this.mongoDatabase = new DatabaseLoadTask(Server.Properties.Settings, database, loadObjectsFromJson);
        return this.mongoDatabase;
    }

    /// <summary>
    /// Builds the child tree from a finished loader. It takes session and engine from the loader,
    /// recomputes the connected flag and returns early if not connected. It then adds folders and
    /// their children, gated by read-only state and server version.
    /// </summary>
    void IPaintHandler.LoadChildren(IMessageRouter linkedIdentifier)
    {
        // A loader other than the latest one, such as one superseded by a newer CreateLoader call,
        // is ignored.
        if (linkedIdentifier != this.mongoDatabase)
        {
            return;
        }
        this.session = mongoDatabase.GetSession();
        this.mongoCommand = mongoDatabase.GetEngine();
        // Must follow the session assignment so collectionsLoaded reflects the new session.
        this.SetupDatabase();
        if (!this.collectionsLoaded)
        {
            return;
        }
        // For a read-only database, collections, buckets, functions and views are skipped, and the
        // roles block below is skipped too. Only the users folder is added.
        if (!IsReadOnly)
        {
            this.collectionsNode.IsSelected = addDefaultNodes;
            this.AddChild(this.collectionsNode);
            foreach (CollectionInfo current in mongoDatabase.GetCollections())
            {
                CollectionNode collectionNode = new CollectionNode(this.mongoCommand, current, this);
                // AddCollectionNode throws CollectionExistsException on a duplicate title, which
                // stops the rest of the load.
                this.AddCollectionNode(collectionNode);
            }
            this.AddChild(this.gridFSBucketsNode);
            foreach (GridFsBucketInfo current2 in mongoDatabase.GetGridFsBuckets())
            {
                GridFsBucketNode gridFsBucketNode = new GridFsBucketNode(current2, this);
                this.gridFSBucketsNode.AddChild(gridFsBucketNode);
                this.gridFSBucketsCache.Add(gridFsBucketNode);
            }
            this.AddChild(this.functionsNode);
            foreach (ServerFunction current3 in mongoDatabase.GetFunctions())
            {
                FunctionNode functionNode = new FunctionNode(current3, this);
                this.functionsNode.AddChild(functionNode);
                this.functionsCache.Add(functionNode);
            }
            // The views folder and its children are added only when the server version passes
            // IsAtLeast3_2_9.
            if (this.serverNode.ServerVersion.IsAtLeast3_2_9())
            {
                this.AddChild(this.viewsNode);
                foreach (ViewProperties current4 in mongoDatabase.GetViews())
                {
                    ViewNode viewNode = new ViewNode(this.mongoCommand, current4, this);
                    this.AddViewNode(viewNode);
                }
            }
        }
        // Users are added whether or not the database is read-only.
        this.AddChild(this.usersNode);
        foreach (UserDefinition current5 in mongoDatabase.GetUsers())
        {
            UserNode userNode = new UserNode(current5, this);
            this.usersNode.AddChild(userNode);
            this.usersCache.Add(userNode);
        }
        // Roles need IsAtLeast2_6 and a writable database.
        if (this.serverNode.ServerVersion.IsAtLeast2_6() && !this.IsReadOnly)
        {
            this.AddChild(this.rolesNode);
            foreach (DatabaseRef current6 in mongoDatabase.GetRoles())
            {
                FunctionNode2 roleNode = new FunctionNode2(current6, this);
                this.rolesNode.AddChild(roleNode);
                this.rolesCache.Add(roleNode);
            }
        }
    }

    /// <summary>
    /// Disconnects the session, empties every folder and cache, then removes the folders themselves
    /// from this node. The session and engine fields are kept. SetupDatabase then recomputes the
    /// connected flag from the disconnected session.
    /// </summary>
    void IPaintHandler.Refresh()
    {
        this.session.Disconnect();
        this.collectionsNode.Clear();
        this.collectionsCache.Clear();
        this.gridFSBucketsNode.Clear();
        this.gridFSBucketsCache.Clear();
        this.usersNode.Clear();
        this.usersCache.Clear();
        this.rolesNode.Clear();
        this.rolesCache.Clear();
        this.functionsNode.Clear();
        this.functionsCache.Clear();
        this.viewsNode.Clear();
        this.viewsCache.Clear();
        this.Clear();
        this.SetupDatabase();
    }

    bool IPaintHandler.IsConnected
    {
        get
        {
            return this.collectionsLoaded;
        }
    }

    /// <summary>
    /// Builds a new object loader over the current engine, replacing the previous one.
    /// QueryChildren accepts only the latest.
    /// </summary>
    IEventNotifier IPaintSource.CreateQuery()
    {
        this.objectLoader = new DatabaseObjectLoader(this.mongoCommand, this.loadObjectsFromJson);
        return this.objectLoader;
    }

    /// <summary>
    /// Runs Synchronize on each cache against the loader's lists and concatenates the resulting
    /// settings in a fixed order: collections, buckets, users, roles, functions, views. Unlike
    /// LoadChildren, it applies no version or read-only checks, so views and roles are always
    /// queried.
    /// </summary>
    IEnumerable<ItemSetting> IPaintSource.QueryChildren(IEventNotifier notifier)
    {
        List<ItemSetting> settings = new List<ItemSetting>();
        // A notifier that is not the latest loader gets an empty list.
        if (notifier != this.objectLoader)
        {
            return settings;
        }
        // Each factory method builds the node and also adds it to its folder and cache itself. For
        // collections and views, that goes through the duplicate and onDemand rules.
        ICollection<ItemSetting> collectionSettings = this.collectionsCache.Synchronize<CollectionInfo>(this.objectLoader.GetCollections(), this.collectionsNode, new ItemFactory<IMongoStore, CollectionInfo>(this.CreateCollectionItem));
        settings.AddRange(collectionSettings);
        ICollection<ItemSetting> bucketSettings = this.gridFSBucketsCache.Synchronize<GridFsBucketInfo>(this.objectLoader.GetGridFsBuckets(), this.gridFSBucketsNode, new ItemFactory<ISession2, GridFsBucketInfo>(this.CreateGridFsBucketItem));
        settings.AddRange(bucketSettings);
        ICollection<ItemSetting> userSettings = this.usersCache.Synchronize<UserDefinition>(this.objectLoader.GetUsers(), this.usersNode, new ItemFactory<IUserNode, UserDefinition>(this.CreateUserItem));
        settings.AddRange(userSettings);
        ICollection<ItemSetting> roleSettings = this.rolesCache.Synchronize<DatabaseRef>(this.objectLoader.GetRoles(), this.rolesNode, new ItemFactory<IDatabaseSource, DatabaseRef>(this.CreateRoleItem));
        settings.AddRange(roleSettings);
        ICollection<ItemSetting> functionSettings = this.functionsCache.Synchronize<ServerFunction>(this.objectLoader.GetFunctions(), this.functionsNode, new ItemFactory<IEntityBinding, ServerFunction>(this.CreateFunctionItem));
        settings.AddRange(functionSettings);
        ICollection<ItemSetting> viewSettings = this.viewsCache.Synchronize<ViewProperties>(this.objectLoader.GetViews(), this.viewsNode, new ItemFactory<IDocumentStore, ViewProperties>(this.CreateViewItem));
        settings.AddRange(viewSettings);
        return settings;
    }

    /// <summary>
    /// Sends the given document as a database command through the engine and returns the server's
    /// reply.
    /// </summary>
    public BsonDocument Transform(BsonDocument bsonDocument_0)
    {
        return this.mongoCommand.RunDocumentCommand(bsonDocument_0);
    }

    /// <summary>
    /// Returns the engine's current-operation document.
    /// </summary>
    public BsonDocument CreateDocument()
    {
        return this.mongoCommand.GetCurrentOp();
    }

    /// <summary>
    /// Creates the collection on the server first, then adds a node. If the title is already
    /// cached, AddCollectionNode throws after the server call has run. With onDemand false, a node
    /// whose IsLoaded is true is returned but not added.
    /// </summary>
    public IMongoStore OpenCollection(CollectionInfo collection)
    {
        CollectionCommands collectionCommands = new CollectionCommands(this.mongoCommand);
        collectionCommands.CreateCollection(collection);
        IMongoStore collectionNode = this.CreateCollectionNode(collection);
        this.AddCollectionNode(collectionNode);
        return collectionNode;
    }

    /// <summary>
    /// Changes only the tree and cache; no server command is sent. DropCollection calls this after
    /// its drop.
    /// </summary>
    public void CloseCollection(IMongoStore collectionNode)
    {
        this.collectionsNode.RemoveChild(collectionNode);
        this.collectionsCache.Remove(collectionNode);
    }

    /// <summary>
    /// Adds a node for a collection without any server call. It follows the same duplicate and
    /// onDemand rules as OpenCollection.
    /// </summary>
    public IMongoStore GetCollection(CollectionInfo collection)
    {
        IMongoStore collectionNode = this.CreateCollectionNode(collection);
        this.AddCollectionNode(collectionNode);
        return collectionNode;
    }

    /// <summary>
    /// Returns a typed driver collection straight from the engine; the tree is not touched.
    /// </summary>
    public MongoDB.Driver.MongoCollection<T> GetCollection<T>(string collectionName)
    {
        return this.mongoCommand.GetCollection<T>(collectionName);
    }

    /// <summary>
    /// Renames on the server with both arguments, then renames the node. If the server call throws,
    /// the node keeps its old title.
    /// </summary>
    public void UpdateCollection(IMongoStore collectionNode, string string_2, bool bool_5)
    {
        CollectionCommands collectionCommands = new CollectionCommands(this.mongoCommand);
        collectionCommands.RenameCollection(collectionNode, string_2, bool_5);
        collectionNode.Rename(string_2);
    }

    /// <summary>
    /// Sends the option change to the server, then copies the same three values into the node's
    /// Options so the node matches without reloading.
    /// </summary>
    public void InsertRecord(IMongoStore collectionNode, BsonDocument bsonDocument_0, CollectionType enum25_0, CollectionLocation enum24_0)
    {
        CollectionCommands collectionCommands = new CollectionCommands(this.mongoCommand);
        collectionCommands.ModifyCollection(collectionNode, bsonDocument_0, enum25_0, enum24_0);
        collectionNode.Options.ExtraOptions = bsonDocument_0;
        collectionNode.Options.Direction = enum25_0;
        collectionNode.Options.Kind = enum24_0;
    }

    /// <summary>
    /// Creates the view on the server, then adds a ViewNode. A duplicate title makes AddViewNode
    /// throw ViewExistsException after the server call.
    /// </summary>
    public IDocumentStore OpenDatabase(ViewProperties view)
    {
        ViewWriter viewWriter = new ViewWriter(this.mongoCommand);
        viewWriter.Create(view);
        ViewNode viewNode = new ViewNode(this.mongoCommand, view, this);
        this.AddViewNode(viewNode);
        return viewNode;
    }

    /// <summary>
    /// Drops the view by its title on the server, then removes it from the views folder and cache
    /// through RemoveUser.
    /// </summary>
    public void CloseDatabase(IDocumentStore viewNode)
    {
        ViewWriter viewWriter = new ViewWriter(this.mongoCommand);
        viewWriter.Drop(viewNode.Title);
        this.RemoveUser(viewNode);
    }

    /// <summary>
    /// Removes a view node from the views folder and cache only, with no server command.
    /// </summary>
    public void RemoveUser(IDocumentStore viewNode)
    {
        this.viewsNode.RemoveChild(viewNode);
        this.viewsCache.Remove(viewNode);
    }

    /// <summary>
    /// Drops on the server by title first, then removes the node and cache entry.
    /// </summary>
    public void DropCollection(IMongoStore collectionNode)
    {
        CollectionCommands collectionCommands = new CollectionCommands(this.mongoCommand);
        collectionCommands.DropCollection(collectionNode.Title);
        this.CloseCollection(collectionNode);
    }

    /// <summary>
    /// Forwards both arguments unchanged to the engine's DeleteGridFsFile.
    /// </summary>
    void IMongoRepository.SetField(string string_2, BsonValue bsonValue_0)
    {
        this.mongoCommand.DeleteGridFsFile(string_2, bsonValue_0);
    }

    /// <summary>
    /// Forwards to DownloadGridFsFile, which writes the file content into stream_0.
    /// </summary>
    void IMongoRepository.SetFileField(string string_2, BsonValue bsonValue_0, Stream stream_0)
    {
        this.mongoCommand.DownloadGridFsFile(string_2, bsonValue_0, stream_0);
    }

    /// <summary>
    /// Uploads through the engine and returns the id the engine reports for the new file.
    /// </summary>
    public BsonObjectId InsertFile(string fileName, string database, string collection, string local = "")
    {
        return this.mongoCommand.UploadGridFsFile(fileName, database, collection, local);
    }

    /// <summary>
    /// Builds a new DocumentRepository over this node and the engine for each call.
    /// </summary>
    IEnumerable<BsonDocument> IMongoRepository.FindDocuments(string string_2)
    {
        DocumentRepository documentReader = new DocumentRepository(this, this.mongoCommand);
        return documentReader.FindAll(string_2);
    }

    BsonDocument IMongoRepository.FindById(string string_2, BsonObjectId objectId_0)
    {
        DocumentRepository documentReader = new DocumentRepository(this, this.mongoCommand);
        return documentReader.FindById(string_2, objectId_0);
    }

    /// <summary>
    /// Creates the user on the server, then adds a UserNode to the users folder and cache. Unlike
    /// collections and views, no duplicate-title check is made.
    /// </summary>
    IUserNode IMongoRepository.OpenIndex(UserDefinition user)
    {
        UserCommandHandler userCommandHandler = new UserCommandHandler(this.mongoCommand);
        userCommandHandler.CreateUser(user);
        UserNode userNode = new UserNode(user, this);
        this.usersNode.AddChild(userNode);
        this.usersCache.Add(userNode);
        return userNode;
    }

    /// <summary>
    /// Drops the user on the server before removing the node and cache entry.
    /// </summary>
    void IMongoRepository.CloseIndex(IUserNode userNode)
    {
        UserCommandHandler userCommandHandler = new UserCommandHandler(this.mongoCommand);
        userCommandHandler.DropUser(userNode);
        this.usersNode.RemoveChild(userNode);
        this.usersCache.Remove(userNode);
    }

    /// <summary>
    /// Updates the user on the server first, then refreshes the node's definition.
    /// </summary>
    void IMongoRepository.RebuildIndex(IUserNode userNode, UserDefinition user)
    {
        UserCommandHandler userCommandHandler = new UserCommandHandler(this.mongoCommand);
        userCommandHandler.UpdateUser(userNode, user);
        userNode.UpdateDefinition(user);
    }

    /// <summary>
    /// Adds the function on the server, then appends a FunctionNode to the functions folder and
    /// cache.
    /// </summary>
    public IEntityBinding OpenBinding(ServerFunction function)
    {
        FunctionWriter functionWriter = new FunctionWriter(this.mongoCommand);
        functionWriter.Add(function);
        FunctionNode functionNode = new FunctionNode(function, this);
        this.functionsNode.AddChild(functionNode);
        this.functionsCache.Add(functionNode);
        return functionNode;
    }

    /// <summary>
    /// Deletes on the server, then removes the node and cache entry.
    /// </summary>
    public void CloseBinding(IEntityBinding functionNode)
    {
        FunctionWriter functionWriter = new FunctionWriter(this.mongoCommand);
        functionWriter.Delete(functionNode);
        this.functionsNode.RemoveChild(functionNode);
        this.functionsCache.Remove(functionNode);
    }

    /// <summary>
    /// Updates on the server, then rebinds the node to the new definition.
    /// </summary>
    public void UpdateBinding(IEntityBinding functionNode, ServerFunction function)
    {
        FunctionWriter functionWriter = new FunctionWriter(this.mongoCommand);
        functionWriter.Update(functionNode, function);
        functionNode.Bind(function);
    }

    /// <summary>
    /// Sends FunctionEditor.Add with a null second argument, then adds a FunctionNode2 to the roles
    /// folder and cache.
    /// </summary>
    public IDatabaseSource OpenView(DatabaseRef role)
    {
        FunctionEditor functionEditor = new FunctionEditor(this.mongoCommand);
        functionEditor.Add(role, null);
        FunctionNode2 roleNode = new FunctionNode2(role, this);
        this.rolesNode.AddChild(roleNode);
        this.rolesCache.Add(roleNode);
        return roleNode;
    }

    /// <summary>
    /// Sends FunctionEditor.Update and rebinds the node to the given role. The tree and cache
    /// membership stay the same.
    /// </summary>
    public void CloseView(IDatabaseSource roleNode, DatabaseRef role)
    {
        FunctionEditor functionEditor = new FunctionEditor(this.mongoCommand);
        functionEditor.Update(roleNode, role, null);
        roleNode.Bind(role);
    }

    /// <summary>
    /// Sends FunctionEditor.Delete, then removes the node from the roles folder and cache.
    /// </summary>
    public void UpdateView(IDatabaseSource roleNode)
    {
        FunctionEditor functionEditor = new FunctionEditor(this.mongoCommand);
        functionEditor.Delete(roleNode, null);
        this.rolesNode.RemoveChild(roleNode);
        this.rolesCache.Remove(roleNode);
    }

    /// <summary>
    /// Registers a bucket locally only; no server command is sent. Its files and chunks collections
    /// must already be in the collections cache, and its name must not already be in the bucket
    /// cache, or an ApplicationException is thrown.
    /// </summary>
    ISession2 IMongoRepository.OpenSession(GridFsBucketInfo bucket)
    {
        if (this.collectionsCache.FindByName(bucket.GetFilesCollectionName()) == null)
        {
            throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", bucket.GetFilesCollectionName()));
        }
        if (this.collectionsCache.FindByName(bucket.GetChunksCollectionName()) == null)
        {
            throw new ApplicationException(string.Format("Collection '{0}' doesn't exist!", bucket.GetChunksCollectionName()));
        }
        if (this.gridFSBucketsCache.FindByName(bucket.GetName()) != null)
        {
            throw new ApplicationException(string.Format("GridFS bucket '{0}' already exists!", bucket.GetName()));
        }
        GridFsBucketNode gridFsBucketNode = new GridFsBucketNode(bucket, this);
        this.gridFSBucketsCache.Add(gridFsBucketNode);
        this.gridFSBucketsNode.AddChild(gridFsBucketNode);
        return gridFsBucketNode;
    }

    /// <summary>
    /// Removes the bucket node from the folder and cache only.
    /// </summary>
    public void CloseSession(ISession2 bucketNode)
    {
        this.gridFSBucketsNode.RemoveChild(bucketNode);
        this.gridFSBucketsCache.Remove(bucketNode);
    }

    /// <summary>
    /// Builds multi-line text that always starts with the name. When connected, it adds the local
    /// collection count and then runs dbStats, so each call sends a server command. Each statistic
    /// line appears only if its field is present in the reply. Sizes pass through
    /// StringHelper.FormatSize, and counts through ToLongValue.
    /// </summary>
    protected override string ComputeTitle()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.AppendFormat("Database name: {0}", this.Title);
        if (this.IsEnabled)
        {
            // The count comes from the local cache, so collections skipped by AddCollectionNode
            // are not counted here. The server's own collections figure follows below.
            stringBuilder.AppendFormat("\r\nNumber of collections: {0}\r\n", this.Collections.Count());
            BsonDocument stats = this.mongoCommand.RunIntCommand("dbStats", 1);
            BsonConverter converter = new BsonConverter();
            BsonValue dbBsonValue;
            if (stats.TryGetValue("db", out dbBsonValue))
            {
                stringBuilder.AppendFormat("Database name: {0}\r\n", converter.FormatValue(dbBsonValue));
            }
            BsonValue collectionsBsonValue;
            if (stats.TryGetValue("collections", out collectionsBsonValue))
            {
                stringBuilder.AppendFormat("Number of collections: {0}\r\n", BsonConverter.ToLongValue(collectionsBsonValue));
            }
            BsonValue objectsBsonValue;
            if (stats.TryGetValue("objects", out objectsBsonValue))
            {
                stringBuilder.AppendFormat("Number of objects: {0}\r\n", BsonConverter.ToLongValue(objectsBsonValue));
            }
            BsonValue dataSizeBsonValue;
            if (stats.TryGetValue("dataSize", out dataSizeBsonValue))
            {
                stringBuilder.AppendFormat("Data size: {0}\r\n", StringHelper.FormatSize(BsonConverter.ToLongValue(dataSizeBsonValue)));
            }
            BsonValue storageSizeBsonValue;
            if (stats.TryGetValue("storageSize", out storageSizeBsonValue))
            {
                stringBuilder.AppendFormat("Storage size: {0}\r\n", StringHelper.FormatSize(BsonConverter.ToLongValue(storageSizeBsonValue)));
            }
            BsonValue indexesBsonValue;
            if (stats.TryGetValue("indexes", out indexesBsonValue))
            {
                stringBuilder.AppendFormat("Number of indexes: {0}\r\n", BsonConverter.ToLongValue(indexesBsonValue));
            }
            BsonValue indexSizeBsonValue;
            if (stats.TryGetValue("indexSize", out indexSizeBsonValue))
            {
                stringBuilder.AppendFormat("Indexes size: {0}\r\n", StringHelper.FormatSize(BsonConverter.ToLongValue(indexSizeBsonValue)));
            }
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Refreshing is offered only while connected.
    /// </summary>
    protected override bool IsRefreshable()
    {
        return this.IsEnabled;
    }

    ConnectionProperties IMongoRepository.Metadata
    {
        get
        {
            return properties;
        }
    }

    /// <summary>
    /// Uses the same external-marker test on the name as IsLoaded.
    /// </summary>
    public bool IsReadOnly
    {
        get
        {
            return TextHelpers.IsExternalMarker(database);
        }
    }

    public ItemCollection2<IMongoStore> Collections
    {
        get
        {
            return this.collectionsCache;
        }
    }

    public ItemCollection2<ISession2> Sessions
    {
        get
        {
            return this.gridFSBucketsCache;
        }
    }

    public ItemCollection2<IUserNode> Indexes
    {
        get
        {
            return this.usersCache;
        }
    }

    public ItemCollection2<IDatabaseSource> Databases
    {
        get
        {
            return this.rolesCache;
        }
    }

    public ItemCollection2<IEntityBinding> Bindings
    {
        get
        {
            return this.functionsCache;
        }
    }

    public ItemCollection2<IDocumentStore> Views
    {
        get
        {
            return this.viewsCache;
        }
    }

    public IServer Server
    {
        get
        {
            return this.serverNode;
        }
    }

    /// <summary>
    /// The setter changes the flag without touching the session. The next SetupDatabase call
    /// recomputes it from the session.
    /// </summary>
    public bool IsEnabled
    {
        get
        {
            return this.collectionsLoaded;
        }
        set
        {
            this.collectionsLoaded = value;
        }
    }

    public override string Title
    {
        get
        {
            return this.database;
        }
    }

    /// <summary>
    /// Same test as IsReadOnly. GetItems and AddCollectionNode read IsLoaded on this node and on
    /// child nodes.
    /// </summary>
    public override bool IsLoaded
    {
        get
        {
            return TextHelpers.IsExternalMarker(this.database);
        }
    }

    /// <summary>
    /// Chooses the active or inactive icon from the connected flag, loading each shared bitmap only
    /// once.
    /// </summary>
    public override Image Icon
    {
        get
        {
            if (this.collectionsLoaded)
            {
                if (_databaseLoadedImage == null)
                {
                    _databaseLoadedImage = ResourceImages.GetDatabaseActiveIcon();
                }
                return _databaseLoadedImage;
            }
            if (_databaseNotLoadedImage == null)
            {
                _databaseNotLoadedImage = ResourceImages.GetDatabaseIcon();
            }
            return _databaseNotLoadedImage;
        }
    }

    /// <summary>
    /// Builds the context menu from the current state. Connection, read-only, IsLoaded and server
    /// version each decide whether items are added, so the menu is rebuilt on each call rather than
    /// cached.
    /// </summary>
    protected override ItemCollection3 GetItems()
    {
        ItemCollection3 items = new ItemCollection3();
        // The connection item receives the connected flag so it can reflect the current state.
        items.Add(FeatureBuilder.CreateConnectionItem(this.collectionsLoaded, true, true));
        if (this.collectionsLoaded)
        {
            items.Add(new RefreshCommand());
        }
        items.Add(new ReadOnlyToggleItem
        {
            BeginGroup = true
        });
        // Group and stats items depend only on the name's external-marker test, not on the
        // connection.
        if (!this.IsLoaded)
        {
            items.Add(new DatabaseGroup(this.Title));
            items.Add(new ShowStatsItem(this.Title));
        }
        if (this.collectionsLoaded)
        {
            if (!this.IsReadOnly)
            {
                items.Add(new RefreshItem());
                items.Add(new ImportSqlDatabaseCommand());
                items.Add(new ExpandItem
                {
                    BeginGroup = true
                });
                // ImportItem uses the same 3.2.9 version gate as the views folder.
                if (Server.ServerVersion.IsAtLeast3_2_9())
                {
                    items.Add(new ImportItem());
                }
                items.Add(new CollapseItem());
                items.Add(new DefaultCommand());
            }
            items.Add(new PropertiesItem());
            if (Server.ServerVersion.IsAtLeast2_6() && !this.IsReadOnly)
            {
                items.Add(new ExportItem());
            }
        }
        // Connected, writable databases get the standard item set; all others get a ListCommand in
        // its own group instead.
        if (this.collectionsLoaded && !this.IsReadOnly)
        {
            FeatureBuilder.AddStandardItems(items, false);
        }
        else
        {
            items.Add(new ListCommand
            {
                BeginGroup = true
            });
        }
        items.Add(new ExpandFeature
        {
            BeginGroup = true
        });
        // The roles submenu always contains BuiltInRoleItem. OpenItem and AdminRoleItem are added
        // only while connected.
        RolesItem rolesItem = new RolesItem(new ActionContext[0])
        {
            BeginGroup = true
        };
        items.Add(rolesItem);
        if (this.collectionsLoaded)
        {
            rolesItem.Items.Add(new OpenItem());
        }
        rolesItem.Items.Add(new BuiltInRoleItem());
        if (this.collectionsLoaded)
        {
            rolesItem.Items.Add(new AdminRoleItem());
        }
        return items;
    }

    /// <summary>
    /// Called by the constructor, LoadChildren and Refresh. It rereads the name and recomputes the
    /// connected flag, which is true only for a non-null session that reports itself connected.
    /// </summary>
    private void SetupDatabase()
    {
        this.database = properties.GetName();
        this.collectionsLoaded = (session != null && session.IsConnected());
    }

    private IMongoStore CreateCollectionNode(CollectionInfo collection)
    {
        return new CollectionNode(this.mongoCommand, collection, this);
    }

    /// <summary>
    /// A title already in the cache always throws, whatever onDemand is. After that, the node is
    /// added only when onDemand is true or the node's IsLoaded is false. For example, with onDemand
    /// false and IsLoaded true, nothing is added, yet callers still return the node.
    /// </summary>
    private void AddCollectionNode(IMongoStore collectionNode)
    {
        if (this.collectionsCache.FindByName(collectionNode.Title) != null)
        {
            throw new CollectionExistsException(collectionNode.Title);
        }
        if (this.onDemand || !collectionNode.IsLoaded)
        {
            this.collectionsNode.AddChild(collectionNode);
            this.collectionsCache.Add(collectionNode);
        }
    }

    /// <summary>
    /// Same rules as AddCollectionNode, applied to views and throwing ViewExistsException.
    /// </summary>
    private void AddViewNode(IDocumentStore viewNode)
    {
        if (this.viewsCache.FindByName(viewNode.Title) != null)
        {
            throw new ViewExistsException(viewNode.Title);
        }
        if (this.onDemand || !viewNode.IsLoaded)
        {
            this.viewsNode.AddChild(viewNode);
            this.viewsCache.Add(viewNode);
        }
    }

    /// <summary>
    /// Always false for this node.
    /// </summary>
    public override bool IsVisible
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Factory for the collection Synchronize; it goes through the duplicate and onDemand rules.
    /// </summary>
    private IMongoStore CreateCollectionItem(CollectionInfo collection)
    {
        CollectionNode collectionNode = new CollectionNode(this.mongoCommand, collection, this);
        this.AddCollectionNode(collectionNode);
        return collectionNode;
    }

    /// <summary>
    /// Adds to the cache and folder with no duplicate check, unlike OpenSession.
    /// </summary>
    private ISession2 CreateGridFsBucketItem(GridFsBucketInfo gridFSBucket)
    {
        GridFsBucketNode gridFsBucketNode = new GridFsBucketNode(gridFSBucket, this);
        this.gridFSBucketsCache.Add(gridFsBucketNode);
        this.gridFSBucketsNode.AddChild(gridFsBucketNode);
        return gridFsBucketNode;
    }

    private IUserNode CreateUserItem(UserDefinition user)
    {
        UserNode userNode = new UserNode(user, this);
        this.usersNode.AddChild(userNode);
        this.usersCache.Add(userNode);
        return userNode;
    }

    private IDatabaseSource CreateRoleItem(DatabaseRef role)
    {
        FunctionNode2 roleNode = new FunctionNode2(role, this);
        this.rolesNode.AddChild(roleNode);
        this.rolesCache.Add(roleNode);
        return roleNode;
    }

    private IEntityBinding CreateFunctionItem(ServerFunction function)
    {
        FunctionNode functionNode = new FunctionNode(function, this);
        this.functionsNode.AddChild(functionNode);
        this.functionsCache.Add(functionNode);
        return functionNode;
    }

    private IDocumentStore CreateViewItem(ViewProperties view)
    {
        ViewNode viewNode = new ViewNode(this.mongoCommand, view, this);
        this.AddViewNode(viewNode);
        return viewNode;
    }
}
