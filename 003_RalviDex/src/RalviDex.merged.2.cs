using ReadPreferenceMode = MongoDB.Driver.ReadPreferenceMode;
internal class RoleDefinition : NamedItem, System.ICloneable {
    /// <summary>
    /// Kept in the order they were added, because IsEqualTo compares the two lists position by
    /// position.
    /// </summary>
    private System.Collections.Generic.List<Privilege> privileges;
    private System.Collections.Generic.List<RoleReference> roles;
    internal RoleDefinition(string name) : base(name) {
        // Both lists start empty and are never replaced after this, so CopyFrom and the
        // serializers can rely on them being non-null.
        SetPrivileges(new System.Collections.Generic.List<Privilege>());
        SetRoles(new System.Collections.Generic.List<RoleReference>());
    }
    /// <summary>
    /// Builds a new instance with the same name and then deep-copies both lists through CopyFrom,
    /// so editing the copy's privileges or roles leaves this instance unchanged.
    /// </summary>
    public object Clone() {
        RoleDefinition copy = new RoleDefinition(GetName());
        copy.CopyFrom(this);
        return copy;
    }
    /// <summary>
    /// Equality is order-sensitive: the same privileges in a different order compare as unequal.
    /// The cast throws InvalidCastException when item is a different NamedItem subtype.
    /// </summary>
    public override bool IsEqualTo(NamedItem item) {
        RoleDefinition other = (RoleDefinition)item;
        bool equal = base.IsEqualTo(item);
        if (equal) {
            // Counts are compared first, so the loop can index both lists without going out of
            // range.
            equal = GetPrivileges().Count == other.GetPrivileges().Count;
            for (int i = 0; equal && i < GetPrivileges().Count; i++) {
                if (!GetPrivileges()[i].IsSameAs(other.GetPrivileges()[i])) {
                    equal = false;
                }
            }
        }
        // Roles are checked only if the base data and every privilege already matched.
        if (equal) {
            equal = GetRoles().Count == other.GetRoles().Count;
            for (int i = 0; equal && i < GetRoles().Count; i++) {
                if (!GetRoles()[i].IsSameAs(other.GetRoles()[i])) {
                    equal = false;
                }
            }
        }
        return equal;
    }
    public override void CopyFrom(NamedItem item) {
        // Clearing before adding lets CopyFrom be called repeatedly on the same target without
        // entries piling up. Each element goes through its copy constructor, so the two
        // definitions share no Privilege or RoleReference objects.
        RoleDefinition source = (RoleDefinition)item;
        base.CopyFrom(item);
        GetPrivileges().Clear();
        foreach (Privilege privilege in source.GetPrivileges()) {
            GetPrivileges().Add(new Privilege(privilege));
        }
        GetRoles().Clear();
        foreach (RoleReference role in source.GetRoles()) {
            GetRoles().Add(new RoleReference(role));
        }
    }
    /// <summary>
    /// Adds the two arrays to a document the caller has already started, so the role's other fields
    /// come from elsewhere.
    /// </summary>
    internal void AppendTo(MongoDB.Bson.BsonDocument document) {
        document.Add("privileges", BuildPrivileges());
        document.Add("roles", BuildRoles());
    }
    /// <summary>
    /// Each privilege becomes { resource: {...}, actions: [...] }. For example, a Collection
    /// privilege on database "shop" and collection "orders" with action "find" gives { resource: {
    /// db: "shop", collection: "orders" }, actions: ["find"] }.
    /// </summary>
    private MongoDB.Bson.BsonArray BuildPrivileges() {
        MongoDB.Bson.BsonArray result = new MongoDB.Bson.BsonArray();
        foreach (Privilege privilege in GetPrivileges()) {
            MongoDB.Bson.BsonDocument resource = new MongoDB.Bson.BsonDocument();
            switch (privilege.GetResourceKind()) {
            case PrivilegeResourceType.Collection:
                resource.Add("db", privilege.GetDatabase());
                resource.Add("collection", privilege.GetCollection());
                break;
            case PrivilegeResourceType.Cluster:
                resource.Add("cluster", true);
                break;
            case PrivilegeResourceType.AnyResource:
                resource.Add("anyResource", true);
                break;
            // Any resource kind beyond the three handled here stops serialization of the whole
            // array.
            default:
                throw new System.ArgumentOutOfRangeException();
            }
            MongoDB.Bson.BsonArray actions = new MongoDB.Bson.BsonArray(privilege.GetActions());
            MongoDB.Bson.BsonDocument entry = new MongoDB.Bson.BsonDocument(){{ "resource", resource }, { "actions", actions }};
            result.Add(entry);
        }
        return result;
    }
    /// <summary>
    /// Each reference becomes { role, db }, in list order.
    /// </summary>
    private MongoDB.Bson.BsonValue BuildRoles() {
        MongoDB.Bson.BsonArray result = new MongoDB.Bson.BsonArray();
        foreach (RoleReference role in GetRoles()) {
            MongoDB.Bson.BsonDocument entry = new MongoDB.Bson.BsonDocument();
            entry.Add("role", role.GetRole());
            entry.Add("db", role.GetDatabase());
            result.Add(entry);
        }
        return result;
    }
    internal System.Collections.Generic.List<Privilege> GetPrivileges() {
        return privileges;
    }
    private void SetPrivileges(System.Collections.Generic.List<Privilege> value) {
        privileges = value;
    }
    internal System.Collections.Generic.List<RoleReference> GetRoles() {
        return roles;
    }
    private void SetRoles(System.Collections.Generic.List<RoleReference> value) {
        roles = value;
    }
}
internal class RolesNode : DatabaseItemNode {
    /// <summary>
    /// Static, so every RolesNode shares one bitmap, loaded on the first Icon read.
    /// </summary>
    private static System.Drawing.Bitmap icon;
    internal RolesNode(IMongoRepository session) : base("roles", session) {
    }
    /// <summary>
    /// The folder node has no editable settings of its own.
    /// </summary>
    public override NamedItem GetSettings() {
        return null;
    }
    protected override InitWindowsMenu BuildMenu() {
        return new InitWindowsMenu(new MenuCommand[]{new NewRoleCommand(), new DisconnectMenuItem(){IsVisible = true}, new RefreshMenuItem(), new NewConnectionCommand(){IsVisible = true}, new ShellTool2(){IsVisible = true}, new FileManagerTool(), new MapReduceEditorTool()});
    }
    public override string Title {
        get {
            return "Roles";
        }
    }
    public override System.Drawing.Image Icon {
        get {
            if (icon == null) {
                icon = IconResources.GetRolesFolderIcon();
            }
            return icon;
        }
    }
}
/// <summary>
/// Two pairs of mappings: display text with spaces for the UI, and names without spaces for the
/// driver. The two forms cannot be swapped. "Secondary preferred" passed to FromDriverName matches
/// nothing and falls back to Primary.
/// </summary>
internal static class ReadPreferenceConverter {
    internal static string ToDisplayName(ReadPreferenceMode mode) {
        switch (mode) {
        case ReadPreferenceMode.Primary:
            return "Primary";
        case ReadPreferenceMode.PrimaryPreferred:
            return "Primary preferred";
        case ReadPreferenceMode.Secondary:
            return "Secondary";
        case ReadPreferenceMode.SecondaryPreferred:
            return "Secondary preferred";
        case ReadPreferenceMode.Nearest:
            return "Nearest";
        default:
            throw new System.ArgumentOutOfRangeException("mode");
        }
    }
    /// <summary>
    /// Matching ignores case, so "SECONDARY" gives Secondary. Any unknown text, including "primary"
    /// itself, lands in the default branch and yields Primary. A null name throws
    /// NullReferenceException from ToLowerInvariant.
    /// </summary>
    internal static ReadPreferenceMode FromDisplayName(string name) {
        switch (name.ToLowerInvariant()) {
        case "primary preferred":
            return ReadPreferenceMode.PrimaryPreferred;
        case "secondary":
            return ReadPreferenceMode.Secondary;
        case "secondary preferred":
            return ReadPreferenceMode.SecondaryPreferred;
        case "nearest":
            return ReadPreferenceMode.Nearest;
        default:
            return ReadPreferenceMode.Primary;
        }
    }
    internal static string ToDriverName(ReadPreferenceMode mode) {
        switch (mode) {
        case ReadPreferenceMode.Primary:
            return "Primary";
        case ReadPreferenceMode.PrimaryPreferred:
            return "PrimaryPreferred";
        case ReadPreferenceMode.Secondary:
            return "Secondary";
        case ReadPreferenceMode.SecondaryPreferred:
            return "SecondaryPreferred";
        case ReadPreferenceMode.Nearest:
            return "Nearest";
        default:
            throw new System.ArgumentOutOfRangeException("mode");
        }
    }
    /// <summary>
    /// Lowercasing lets "SecondaryPreferred" match "secondarypreferred". Unrecognised names default
    /// to Primary instead of throwing, while the To* methods do throw on unknown modes.
    /// </summary>
    internal static ReadPreferenceMode FromDriverName(string name) {
        switch (name.ToLowerInvariant()) {
        case "primarypreferred":
            return ReadPreferenceMode.PrimaryPreferred;
        case "secondary":
            return ReadPreferenceMode.Secondary;
        case "secondarypreferred":
            return ReadPreferenceMode.SecondaryPreferred;
        case "nearest":
            return ReadPreferenceMode.Nearest;
        default:
            return ReadPreferenceMode.Primary;
        }
    }
}
/// <summary>
/// The message is the inner exception's message, a blank line, then guidance on limiting the
/// connection to the databases the user can reach. A null innerException throws before the base
/// constructor runs, because its Message is read while the arguments are built.
/// </summary>
internal class NonAdminConnectionException : System.Exception {
    private const string AdviceFormat = "{0}\r\n\r\nNoSQL Manager advice: It seems you are connecting with a non-admin user and have no privileges to show all the server databases.\r\nIn this case you should edit your connection (Edit MongoDB Connection button in the Main Menu), select Databases on the left panel and specify databases you have access to.";
    internal NonAdminConnectionException(System.Exception innerException) : base(string.Format(AdviceFormat, innerException.Message), innerException) {
    }
}
/// <summary>
/// Collects database names, version, replica-set members and shards for one connection profile into
/// lists that callers read after Load returns. Every Load* method clears its list first, so a
/// reload replaces earlier results instead of adding to them.
/// </summary>
internal class ServerInfoLoader : IEventSource {
    /// <summary>
    /// Changed only through the compare-and-swap loops below, so handlers can be added or removed
    /// from any thread while loading runs.
    /// </summary>
    private ListenerHandler progressHandler;
    private readonly ConnectionProfile profile;
    private readonly IConfigurationNode server;
    private readonly bool loadShards;
    private readonly bool loadReplicaSet;
    private readonly System.Collections.Generic.List<NamedValue> databases;
    private readonly System.Collections.Generic.List<ReplicaSetMember> replicaSetMembers;
    private readonly System.Collections.Generic.List<ShardInfo> shards;
    private ServerInfo serverInfo;
    internal ServerInfoLoader(ConnectionProfile profile, IConfigurationNode server, bool loadShards, bool loadReplicaSet) {
        this.profile = profile;
        this.server = server;
        this.loadShards = loadShards;
        this.loadReplicaSet = loadReplicaSet;
        databases = new System.Collections.Generic.List<NamedValue>();
        replicaSetMembers = new System.Collections.Generic.List<ReplicaSetMember>();
        shards = new System.Collections.Generic.List<ShardInfo>();
        serverInfo = new ServerInfo();
    }
    /// <summary>
    /// LoadServerInfo replaces serverInfo with a fresh object, so it has to run before
    /// LoadReplicaSet. Reversing the order would discard the total count and default database that
    /// LoadReplicaSet writes. Shards are read only when they are requested and the profile's
    /// topology is ClusterKind.Custom2.
    /// </summary>
    public void Load() {
        ReportProgress("", false);
        LoadDatabases();
        ReportProgress("", false);
        LoadServerInfo();
        if (loadReplicaSet) {
            ReportProgress("", false);
            LoadReplicaSet();
        }
        if (loadShards && profile.GetSettings().GetConnectionTopology() == ClusterKind.Custom2) {
            ReportProgress("", false);
            LoadShards();
        }
    }
    internal void LoadDatabases() {
        databases.Clear();
        try {
            bool useProfileLabels;
            // Labels stored in the profile take priority. The server is asked for names only when
            // the profile has no labels.
            System.Collections.Generic.IList<string> names = (useProfileLabels = profile.GetLabels().Count != 0) ? profile.GetLabels() : server.GetDatabaseNames();
            bool hasExternal = false;
            foreach (string name in names) {
                databases.Add(new NamedValue(name));
                if (TextHelpers.IsExternalMarker(name)) {
                    hasExternal = true;
                }
            }
            // "$external" is appended only to names that come from the server, and only when none
            // of them passed TextHelpers.IsExternalMarker. For example, server names ["admin",
            // "shop"] produce three entries ending in "$external".
            if (!useProfileLabels && !hasExternal) {
                databases.Add(new NamedValue("$external"));
            }
        } catch (System.Exception ex) {
            // Rewrapped only when the profile's auth mechanism is not 0 and the error counts as
            // unauthorized or as a query error. Every other failure is rethrown unchanged with its
            // original stack.
            if (profile.GetSettings().GetAuthMechanism() != 0 && MongoErrorCodes.IsUnauthorizedOrQueryError(ex)) {
                throw new NonAdminConnectionException(ex);
            }
            throw;
        }
    }
    private void LoadServerInfo() {
        serverInfo = new ServerInfo();
        // Version parts and the label come from the server object, and the sharded flag comes from
        // the profile's topology rather than from a server query.
        serverInfo.SetVersion(new ProtocolVersion(server.GetServerVersion().Major, server.GetServerVersion().Minor, server.GetServerVersion().Build, server.GetServerVersion().Revision, server.GetVersionLabel()));
        serverInfo.SetIsShardedCluster(profile.GetSettings().GetConnectionTopology() == ClusterKind.Custom2);
    }
    /// <summary>
    /// The reader's whole result is added in one AddRange, so a swallowed error leaves the list
    /// empty after the Clear.
    /// </summary>
    private void LoadShards() {
        shards.Clear();
        ShardListReader reader = new ShardListReader(server);
        try {
            shards.AddRange(reader.GetBatches());
        } catch (MongoDB.Driver.MongoQueryException queryException) {
            if (!MongoErrorCodes.HasQueryErrorCode(queryException)) {
                throw;
            }
        } catch (MongoDB.Driver.MongoCommandException commandException) {
            if (!MongoErrorCodes.IsMongosError(commandException) && !MongoErrorCodes.IsUnauthorized(commandException)) {
                throw;
            }
        }
    }
    private void LoadReplicaSet() {
        replicaSetMembers.Clear();
        ReplicaSetStatusReader reader = new ReplicaSetStatusReader(server);
        try {
            // Members are added before the count and name are read, so an error swallowed from a
            // later call leaves the members that were already added.
            replicaSetMembers.AddRange(reader.GetMappings());
            serverInfo.SetTotalCount(reader.GetCount());
            serverInfo.SetDefaultDatabase(reader.GetName());
            // Writes back into the shared profile settings: a Group-topology profile with an empty
            // replica set name takes the name reported by the server.
            if (profile.GetSettings().GetConnectionTopology() == ClusterKind.Group && profile.GetSettings().GetReplicaSetName() == string.Empty) {
                profile.GetSettings().SetReplicaSetName(reader.GetName());
            }
        } catch (MongoDB.Driver.MongoQueryException queryException) {
            if (!MongoErrorCodes.HasQueryErrorCode(queryException)) {
                throw;
            }
        } catch (MongoDB.Driver.MongoCommandException commandException) {
            // Servers that do not support replica-set status, mongos errors and unauthorized
            // errors leave the members empty instead of failing the whole load.
            if (!MongoErrorCodes.IsReplSetUnsupported(commandException) && !MongoErrorCodes.IsMongosError(commandException) && !MongoErrorCodes.IsUnauthorized(commandException)) {
                throw;
            }
        }
    }
    private void ReportProgress(string message, bool done) {
        // Copying to a local means a handler removed on another thread between the null check and
        // the call cannot cause a null invocation.
        ListenerHandler handler = progressHandler;
        if (handler != null) {
            handler(message, done);
        }
    }
    internal System.Collections.Generic.List<NamedValue> GetDatabases() {
        return databases;
    }
    /// <summary>
    /// Returns the replica-set member list filled by LoadReplicaSet.
    /// </summary>
    internal System.Collections.Generic.List<ReplicaSetMember> GetCollections() {
        return replicaSetMembers;
    }
    internal System.Collections.Generic.List<ShardInfo> GetShards() {
        return shards;
    }
    internal ServerInfo GetServerInfo() {
        return serverInfo;
    }
    /// <summary>
    /// Standard lock-free event add: combine with the snapshot, swap only if the field still holds
    /// that snapshot, and otherwise retry with the value another thread stored.
    /// </summary>
    public void AddProgressHandler(ListenerHandler handler) {
        ListenerHandler current = progressHandler;
        ListenerHandler previous;
        do {
            previous = current;
            ListenerHandler combined = (ListenerHandler)System.Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressHandler, combined, previous);
        } while (current != previous);
    }
    /// <summary>
    /// Same retry loop as AddProgressHandler, using Delegate.Remove. Removing a handler that was
    /// never added leaves the field unchanged.
    /// </summary>
    public void RemoveProgressHandler(ListenerHandler handler) {
        ListenerHandler current = progressHandler;
        ListenerHandler previous;
        do {
            previous = current;
            ListenerHandler remaining = (ListenerHandler)System.Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange(ref progressHandler, remaining, previous);
        } while (current != previous);
    }
}
/// <summary>
/// Defaults describe an unknown server: a default ProtocolVersion, no default database, a count of
/// 0, and not sharded.
/// </summary>
internal class ServerInfo {
    private ProtocolVersion version;
    private string defaultDatabase;
    private int totalCount;
    private bool isShardedCluster;
    internal ServerInfo() {
        SetVersion(new ProtocolVersion());
        SetDefaultDatabase(string.Empty);
        SetTotalCount(0);
        SetIsShardedCluster(false);
    }
    internal ProtocolVersion GetVersion() {
        return version;
    }
    internal void SetVersion(ProtocolVersion value) {
        version = value;
    }
    internal string GetDefaultDatabase() {
        return defaultDatabase;
    }
    internal void SetDefaultDatabase(string value) {
        defaultDatabase = value;
    }
    internal int GetTotalCount() {
        return totalCount;
    }
    internal void SetTotalCount(int value) {
        totalCount = value;
    }
    internal bool GetIsShardedCluster() {
        return isShardedCluster;
    }
    internal void SetIsShardedCluster(bool value) {
        isShardedCluster = value;
    }
}
internal class ShardAddCommand : IBatchSink {
    private readonly IServer server;
    internal ShardAddCommand(IServer server) {
        if (server == null) {
            throw new System.ArgumentNullException("server");
        }
        this.server = server;
    }
    /// <summary>
    /// Builds one addShard command per shard. ShardInfo("s1", "h", 27018) with no max size sends {
    /// addShard: "h:27018", name: "s1" }. A max size of 0 or more is included, and an empty name is
    /// left out.
    /// </summary>
    public void AddBatch(ShardInfo shard) {
        MongoDB.Bson.BsonDocument command = new MongoDB.Bson.BsonDocument();
        command.Add("addShard", shard.ToAddress());
        if (shard.HasMaxSize()) {
            command.Add("maxSize", shard.GetMaxSize());
        }
        if (shard.HasName()) {
            command.Add("name", shard.GetName());
        }
        server.RunDatabaseCommand(command);
    }
    public void SetBatch(IBatchEntry entry) {
    }
}
internal class ShardListReader : IBatchSource {
    /// <summary>
    /// Used whenever a shard's host string has no port or a port that does not parse as an int.
    /// </summary>
    private const int DefaultPort = 27017;
    private readonly IConfigurationNode serverEngine;
    internal ShardListReader(IConfigurationNode serverEngine) {
        if (serverEngine == null) {
            throw new System.ArgumentNullException("serverEngine");
        }
        this.serverEngine = serverEngine;
    }
    public System.Collections.Generic.List<ShardInfo> GetBatches() {
        System.Collections.Generic.List<ShardInfo> result = new System.Collections.Generic.List<ShardInfo>();
        // Reads every document of config.shards through the server engine and converts each one to
        // a ShardInfo, in the order the cursor returns them.
        foreach (MongoDB.Bson.BsonDocument document in serverEngine.GetDatabase("config").GetCollection("shards").FindAll()) {
            result.Add(ReadShard(document));
        }
        return result;
    }
    private static ShardInfo ReadShard(MongoDB.Bson.BsonDocument document) {
        // "_id" and "host" must be BSON strings and "maxSize" must be a 64-bit integer, or the As*
        // accessors throw. A missing "maxSize" leaves the -1 set by the ShardInfo constructor.
        string name = document["_id"].AsString;
        string address = document["host"].AsString;
        string host = ParseHost(address);
        int port = ParsePort(address);
        ShardInfo shard = new ShardInfo(name, host, port);
        MongoDB.Bson.BsonValue maxSize;
        if (document.TryGetValue("maxSize", out maxSize)) {
            shard.SetMaxSize(maxSize.AsInt64);
        }
        return shard;
    }
    /// <summary>
    /// Splits at the first colon. "h:27018" gives 27018, "h" gives the default, and "h:x:1" gives
    /// the default because "x:1" is not an int.
    /// </summary>
    private static int ParsePort(string address) {
        int separator = address.IndexOf(":", System.StringComparison.InvariantCulture);
        if (separator == -1) {
            return DefaultPort;
        }
        int port;
        if (!int.TryParse(address.Substring(separator + 1), out port)) {
            port = DefaultPort;
        }
        return port;
    }
    /// <summary>
    /// Text before the first colon, or the whole address when there is none, so "h:27018" gives
    /// "h".
    /// </summary>
    private static string ParseHost(string address) {
        int separator = address.IndexOf(":", System.StringComparison.InvariantCulture);
        if (separator != -1) {
            return address.Substring(0, separator);
        }
        return address;
    }
}
/// <summary>
/// Tree node wrapping one ShardInfo. Its title, key and tooltip text all come from that shard's
/// name, host and port.
/// </summary>
internal class ShardNode : TreeItem, ITreeNode, IKeyedItem, IBatchEntry {
    private ShardInfo shard;
    private readonly IServer server;
    private static System.Drawing.Bitmap icon;
    internal ShardNode(IServer server, ShardInfo properties) : base("shard") {
        if (server == null) {
            throw new System.ArgumentNullException("server");
        }
        if (properties == null) {
            throw new System.ArgumentNullException("properties");
        }
        // Both arguments are checked before any field is set, so a constructed node always has a
        // shard and a server.
        SetBatch(properties);
        this.server = server;
    }
    public override string Title {
        get {
            return Batch().GetName();
        }
    }
    public override System.Drawing.Image Icon {
        get {
            if (icon == null) {
                icon = IconResources.GetShardIcon();
            }
            return icon;
        }
    }
    public override NamedItem GetSettings() {
        return Batch();
    }
    protected override InitWindowsMenu BuildMenu() {
        return new InitWindowsMenu(){new AddShardCommand(), new DeleteShardCommand(Title), new DisconnectMenuItem(){IsVisible = true}, new RefreshMenuItem(), new NewConnectionCommand(){IsVisible = true}, new ShellTool2(){IsVisible = true}};
    }
    protected override string ComputeDisplayName() {
        // Three CRLF-terminated lines. For example, shard s1 on h:27018 gives "Shard name: s1",
        // "Host: h", "Port: 27018".
        return string.Format("Shard name: {0}\r\nHost: {1}\r\nPort: {2}\r\n", Title, Batch().GetHost(), Batch().GetPort());
    }
    /// <summary>
    /// Key format "s1 (h:27018)". Two shards with the same name, host and port produce the same
    /// key.
    /// </summary>
    public override string GetKey() {
        return string.Format("{0} ({1}:{2})", Title, Batch().GetHost(), Batch().GetPort());
    }
    public ShardInfo Batch() {
        return shard;
    }
    private void SetBatch(ShardInfo value) {
        shard = value;
    }
    public IServer Container() {
        return server;
    }
}
internal class ShardInfo : NamedItem, System.ICloneable {
    private string host;
    private int port;
    private long maxSize;
    /// <summary>
    /// maxSize starts at -1, the value HasMaxSize treats as not set.
    /// </summary>
    internal ShardInfo(string name, string host, int port) : base(name) {
        SetHost(host);
        SetPort(port);
        SetMaxSize(-1L);
    }
    public object Clone() {
        ShardInfo copy = new ShardInfo(GetName(), GetHost(), GetPort());
        copy.CopyFrom(this);
        return copy;
    }
    public override bool IsEqualTo(NamedItem item) {
        ShardInfo other = (ShardInfo)item;
        // Compares name (through the base), host, port and max size. The cast throws for other
        // NamedItem types.
        return base.IsEqualTo(item) && GetHost() == other.GetHost() && GetPort() == other.GetPort() && GetMaxSize() == other.GetMaxSize();
    }
    public override void CopyFrom(NamedItem item) {
        ShardInfo source = (ShardInfo)item;
        base.CopyFrom(item);
        SetHost(source.GetHost());
        SetPort(source.GetPort());
        SetMaxSize(source.GetMaxSize());
    }
    public bool HasName() {
        // An empty name counts as no name, and ShardAddCommand then omits the name field.
        return GetName() != string.Empty;
    }
    public string GetHost() {
        return host;
    }
    private void SetHost(string value) {
        host = value;
    }
    public int GetPort() {
        return port;
    }
    private void SetPort(int value) {
        port = value;
    }
    public long GetMaxSize() {
        return maxSize;
    }
    public void SetMaxSize(long value) {
        maxSize = value;
    }
    public bool HasMaxSize() {
        // Zero counts as a set size. Only negative values mean absent.
        return GetMaxSize() >= 0L;
    }
    public string ToAddress() {
        // Invariant culture keeps the port digits free of culture-specific formatting, producing
        // "host:port".
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}", GetHost(), GetPort());
    }
}
internal class ShardsNode : TreeItem, IKeyedItem {
    private static System.Drawing.Bitmap icon;
    private readonly IServer server;
    internal ShardsNode(IServer server) : base("shards") {
        if (server == null) {
            throw new System.ArgumentNullException("server");
        }
        this.server = server;
    }
    public override NamedItem GetSettings() {
        return null;
    }
    protected override InitWindowsMenu BuildMenu() {
        return new InitWindowsMenu(new MenuCommand[]{new AddShardCommand(), new DisconnectMenuItem(){IsVisible = true}, new RefreshMenuItem()}){new ShellTool2(){IsVisible = true}, new NewConnectionCommand(){IsVisible = true}};
    }
    protected override string ComputeDisplayName() {
        // When the cluster is not sharded, the base display text is shown instead of a shard list.
        if (!server.ClusterInfo.GetIsSharded()) {
            return base.ComputeDisplayName();
        }
        string text = string.Empty;
        // Joins one three-line block per entry in server.Users, with CRLF only between blocks, so
        // the last block has no trailing line break.
        foreach (IBatchEntry entry in server.Users) {
            if (text != string.Empty) {
                text += "\r\n";
            }
            text += string.Format("Shard name: {0}\r\nHost: {1}\r\nPort: {2}", entry.Title, entry.Batch().GetHost(), entry.Batch().GetPort());
        }
        return text;
    }
    public override string Title {
        get {
            return "Shards";
        }
    }
    public override System.Drawing.Image Icon {
        get {
            if (icon == null) {
                icon = IconResources.GetShardFolderIcon();
            }
            return icon;
        }
    }
    public IServer Container() {
        return server;
    }
}
internal static class LogLevelConverter {
    /// <summary>
    /// Only Warn and Error have names. Any other ChangeType falls out of the switch and throws.
    /// </summary>
    internal static string ToLevelName(ChangeType value) {
        switch (value) {
        case ChangeType.Warn:
            return "warn";
        case ChangeType.Error:
            return "error";
        }
        throw new System.ArgumentOutOfRangeException("value", value, null);
    }
    /// <summary>
    /// Matching is case-sensitive: "Error" throws, and only "error" and "warn" are accepted.
    /// </summary>
    internal static ChangeType FromLevelName(string value) {
        switch (value) {
        case "error":
            return ChangeType.Error;
        case "warn":
            return ChangeType.Warn;
        default:
            throw new System.ArgumentOutOfRangeException("value", value, null);
        }
    }
    internal static string FormatLevel(ChangeType value) {
        return ToLevelName(value);
    }
    internal static ChangeType ParseLevel(string value) {
        return FromLevelName(value);
    }
    /// <summary>
    /// Returns the shared static array rather than a copy, so writing into it changes the list for
    /// every caller.
    /// </summary>
    internal static string[] GetLevelNames() {
        return LevelNames;
    }
    /// <summary>
    /// Built from FormatLevel so the offered names always match what the parser accepts, in the
    /// order ["error", "warn"].
    /// </summary>
    private static readonly string[] LevelNames = new string[]{FormatLevel(ChangeType.Error), FormatLevel(ChangeType.Warn)};
}
internal static class ValidationLevelConverter {
    internal static string ToModeName(LocaleOption value) {
        switch (value) {
        case LocaleOption.Off:
            return "off";
        case LocaleOption.Strict:
            return "strict";
        case LocaleOption.Moderate:
            return "moderate";
        default:
            throw new System.ArgumentOutOfRangeException("value", value, null);
        }
    }
    /// <summary>
    /// Case-sensitive, unlike ReadPreferenceConverter. "Strict" throws, and only lowercase "off",
    /// "strict" and "moderate" parse.
    /// </summary>
    internal static LocaleOption FromModeName(string value) {
        switch (value) {
        case "off":
            return LocaleOption.Off;
        case "strict":
            return LocaleOption.Strict;
        case "moderate":
            return LocaleOption.Moderate;
        default:
            throw new System.ArgumentOutOfRangeException("value", value, null);
        }
    }
    internal static string FormatMode(LocaleOption value) {
        return ToModeName(value);
    }
    internal static LocaleOption ParseMode(string value) {
        return FromModeName(value);
    }
    internal static string[] GetModeNames() {
        return ModeNames;
    }
    /// <summary>
    /// Evaluates to ["off", "strict", "moderate"], one name for each mode that ToModeName handles.
    /// </summary>
    private static readonly string[] ModeNames = new string[]{FormatMode(LocaleOption.Off), FormatMode(LocaleOption.Strict), FormatMode(LocaleOption.Moderate)};
}
internal class IndexScriptBuilder {
    internal IndexScriptBuilder() {
    }
    /// <summary>
    /// Produces a shell script of the form db.&lt;collection&gt;.createIndex(, keys JSON, options
    /// JSON ), with CRLF after the opening parenthesis and after the keys. The collection name is
    /// inserted as given, without quoting.
    /// </summary>
    internal string BuildScript(IndexModel index, string collectionName, ProtocolVersion version) {
        BsonConverter converter = new BsonConverter();
        string keys = converter.ToJson(BuildKeys(index));
        string options = converter.ToJson(BuildOptions(index, version));
        return string.Format("db.{0}.createIndex(\r\n{1},\r\n{2})", collectionName, keys, options);
    }
    internal static MongoDB.Driver.IndexKeysDocument BuildKeys(IndexModel index) {
        MongoDB.Driver.IndexKeysDocument keys = new MongoDB.Driver.IndexKeysDocument();
        // Keys are added in the order Keys() yields them, which sets the field order of a compound
        // index.
        foreach (BsonElementEntry entry in index.Keys()) {
            keys.Add(entry.GetName(), entry.GetValue());
        }
        return keys;
    }
    /// <summary>
    /// Each option is added only when it has a value, so an index with no settings produces an
    /// empty options document.
    /// </summary>
    internal static MongoDB.Driver.IndexOptionsDocument BuildOptions(IndexModel index, ProtocolVersion version) {
        MongoDB.Driver.IndexOptionsDocument options = new MongoDB.Driver.IndexOptionsDocument();
        // An empty name is left out of the options.
        if (index.Name() != string.Empty) {
            options.Add("name", index.Name());
        }
        if (index.Background()) {
            options.Add("background", true);
        }
        if (index.Sparse()) {
            options.Add("unique", true);
            if (index.Unique()) {
                options.Add("dropDups", true);
            }
        }
        if (index.Enabled()) {
            options.Add("sparse", true);
        }
        if (index.Limit() != 0) {
            options.Add("v", index.Limit());
        }
        // Text-index language settings are written only when non-empty, and weights only when
        // present.
        if (index.TextOptions().DefaultLanguage() != string.Empty) {
            options.Add("default_language", index.TextOptions().DefaultLanguage());
        }
        if (index.TextOptions().LanguageOverride() != string.Empty) {
            options.Add("language_override", index.TextOptions().LanguageOverride());
        }
        if (index.TextOptions().Weights() != null) {
            options.Add("weights", index.TextOptions().Weights());
        }
        if (index.ExpireAfter().HasBucketSize()) {
            options.Add("bucketSize", index.ExpireAfter().BucketSize());
        }
        // Each geo option is written only when its Has* check reports a value.
        if (index.GeoOptions().HasBits()) {
            options.Add("bits", index.GeoOptions().Bits());
        }
        if (index.GeoOptions().HasMin()) {
            options.Add("min", index.GeoOptions().Min());
        }
        if (index.GeoOptions().HasMax()) {
            options.Add("max", index.GeoOptions().Max());
        }
        // The partial filter is written only when the version check passes and the filter document
        // has at least one element; otherwise it is left out.
        if (version.IsAtLeast3_2() && index.Raw().ElementCount != 0) {
            options.Add("partialFilterExpression", index.Raw());
        }
        return options;
    }
}
