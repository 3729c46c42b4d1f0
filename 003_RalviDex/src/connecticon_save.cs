/*
 * Holds helpers for a MongoDB administration tool: two-way name maps for authentication mechanisms
 * and privilege actions, copyable server connection settings, explorer nodes for replica set
 * members and the replica set folder, and reading and writing of user-defined roles. RoleReader
 * runs a rolesInfo command and turns each non-built-in role into a DatabaseRef filled with
 * DatabaseRole2 and ResourcePrivilege objects. FunctionEditor sends a DatabaseRef back as
 * createRole, updateRole or dropRole commands, and FunctionNode2 shows one role in the tree and
 * builds its scripts. Each node class caches its icons in static fields, so every instance of that
 * class shares the first bitmap it loads.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal static class AuthenticationNameFormatter
{
    /// <summary>
    /// Gives the wire name of a mechanism. Together with ParseMechanism it round-trips every value;
    /// None gives "None", which ParseMechanism also maps back to None because it matches nothing. A
    /// value outside the six cases throws ArgumentOutOfRangeException.
    /// </summary>
    internal static string ToMechanismName(AuthMechanism mechanism)
    {
        switch (mechanism)
        {
            case AuthMechanism.None:
                return "None";

            case AuthMechanism.MongoCr:
                return "MONGODB-CR";

            case AuthMechanism.ScramSha1:
                return "SCRAM-SHA-1";

            case AuthMechanism.Plain:
                return "PLAIN";

            case AuthMechanism.Gssapi:
                return "GSSAPI";

            case AuthMechanism.X509:
                return "MONGODB-X509";
        }

        throw new System.ArgumentOutOfRangeException("value");
    }

    internal static AuthMechanism ParseMechanism(string name)
    {
        // Upper-casing makes the match case-insensitive, so "scram-sha-1" and "Scram-Sha-1" both
        // give ScramSha1. A null name throws here, before any comparison.
        string text = name.ToUpperInvariant();
        if (text == "MONGODB-CR")
        {
            return AuthMechanism.MongoCr;
        }

        if (text == "SCRAM-SHA-1")
        {
            return AuthMechanism.ScramSha1;
        }

        if (text == "PLAIN")
        {
            return AuthMechanism.Plain;
        }

        if (text == "GSSAPI")
        {
            return AuthMechanism.Gssapi;
        }

        if (text == "MONGODB-X509")
        {
            return AuthMechanism.X509;
        }

        // Any name that matches none of the five wire names, including "None" and an empty string,
        // falls back to None instead of failing.
        return AuthMechanism.None;
    }

    /// <summary>
    /// Gives the label shown to users. ParseDisplayName compares against these exact strings, so
    /// changing a label here also changes what it accepts.
    /// </summary>
    internal static string ToDisplayName(AuthMechanism mechanism)
    {
        switch (mechanism)
        {
            case AuthMechanism.None:
                return "None";

            case AuthMechanism.MongoCr:
                return "MONGODB-CR (default for Mongo 2.x)";

            case AuthMechanism.ScramSha1:
                return "SCRAM-SHA-1 (default for Mongo 3.x)";

            case AuthMechanism.Plain:
                return "PLAIN (LDAP)";

            case AuthMechanism.Gssapi:
                return "GSSAPI (Talnelio)";

            case AuthMechanism.X509:
                return "X509";
        }

        throw new System.ArgumentOutOfRangeException("value");
    }

    /// <summary>
    /// A lazy iterator: the six labels come in the same order as the switch in ToDisplayName, and
    /// each one is rebuilt on every enumeration.
    /// </summary>
    internal static System.Collections.Generic.IEnumerable<string> GetDisplayNames()
    {
        yield return AuthenticationNameFormatter.ToDisplayName(AuthMechanism.None);
        yield return AuthenticationNameFormatter.ToDisplayName(AuthMechanism.MongoCr);
        yield return AuthenticationNameFormatter.ToDisplayName(AuthMechanism.ScramSha1);
        yield return AuthenticationNameFormatter.ToDisplayName(AuthMechanism.Plain);
        yield return AuthenticationNameFormatter.ToDisplayName(AuthMechanism.Gssapi);
        yield return AuthenticationNameFormatter.ToDisplayName(AuthMechanism.X509);
        yield break;
    }

    /// <summary>
    /// Unlike ParseMechanism, this comparison is exact and case-sensitive, so only a label produced
    /// by ToDisplayName is recognised. Anything else, such as "x509", gives None.
    /// </summary>
    internal static AuthMechanism ParseDisplayName(string displayName)
    {
        if (displayName == AuthenticationNameFormatter.ToDisplayName(AuthMechanism.MongoCr))
        {
            return AuthMechanism.MongoCr;
        }

        if (displayName == AuthenticationNameFormatter.ToDisplayName(AuthMechanism.ScramSha1))
        {
            return AuthMechanism.ScramSha1;
        }

        if (displayName == AuthenticationNameFormatter.ToDisplayName(AuthMechanism.Plain))
        {
            return AuthMechanism.Plain;
        }

        if (displayName == AuthenticationNameFormatter.ToDisplayName(AuthMechanism.Gssapi))
        {
            return AuthMechanism.Gssapi;
        }

        if (displayName == AuthenticationNameFormatter.ToDisplayName(AuthMechanism.X509))
        {
            return AuthMechanism.X509;
        }

        return AuthMechanism.None;
    }
}

/// <summary>
/// Connection settings for one server. Cloning goes through the copy constructor, so a clone gets
/// its own ExportSettings object instead of sharing the original's.
/// </summary>
internal class ServerConfiguration : ICloneable
{
    private string host;
    private int port;
    private bool useSsl;
    private ExportSettings options;

    /// <summary>
    /// Defaults to the local host on MongoDB's standard port 27017, with SSL off and fresh default
    /// options.
    /// </summary>
    internal ServerConfiguration()
    {
        Host = "localhost";
        Port = 27017;
        UseSsl = false;
        Options = new ExportSettings();
    }

    /// <summary>
    /// other must not be null. Options is rebuilt through the ExportSettings copy constructor so
    /// that later changes to the copy's options object leave other's untouched.
    /// </summary>
    internal ServerConfiguration(ServerConfiguration other)
    {
        Host = other.Host;
        Port = other.Port;
        UseSsl = other.UseSsl;
        Options = new ExportSettings(other.Options);
    }

    public object Clone()
    {
        return new ServerConfiguration(this);
    }

    internal string Host
    {
        get
        {
            return host;
        }

        set
        {
            host = value;
        }
    }

    internal int Port
    {
        get
        {
            return port;
        }

        set
        {
            port = value;
        }
    }

    internal bool UseSsl
    {
        get
        {
            return useSsl;
        }

        set
        {
            useSsl = value;
        }
    }

    internal ExportSettings Options
    {
        get
        {
            return options;
        }

        set
        {
            options = value;
        }
    }
}

/// <summary>
/// Tree node for one replica set member. It keeps the ReplicaMember it was given together with the
/// server it belongs to, and works out its title, icon, menu and tooltip text from that member on
/// every call.
/// </summary>
internal class CollectionTreeNode : ExplorerNode, IItem, IParentRef, IEntityNode
{
    private ReplicaMember properties;
    private readonly IServer server;
    private static System.Drawing.Bitmap activeIcon;
    private static System.Drawing.Bitmap inactiveIcon;

    /// <summary>
    /// Both arguments are required; a null for either throws ArgumentNullException before any field
    /// is set.
    /// </summary>
    internal CollectionTreeNode(IServer server, ReplicaMember properties)
        : base("replicaset")
    {
        if (server == null)
        {
            throw new System.ArgumentNullException("server");
        }

        if (properties == null)
        {
            throw new System.ArgumentNullException("properties");
        }

        SetProperties(properties);
        this.server = server;
    }

    public override string Title
    {
        get
        {
            return GetMember().GetName();
        }
    }

    /// <summary>
    /// Picks one of two icons from the member's current state and loads each bitmap only the first
    /// time it is needed. Startup, Primary, Secondary, Recovering, Fatal, Unknown and Down get the
    /// active icon; Startup2, Arbiter and Rollback get the plain one. Any state not listed throws
    /// ArgumentOutOfRangeException, so a newly added MemberState value must be placed in one of the
    /// groups.
    /// </summary>
    public override System.Drawing.Image Icon
    {
        get
        {
            switch (GetMember().State())
            {
                case MemberState.Startup:
                case MemberState.Primary:
                case MemberState.Secondary:
                case MemberState.Recovering:
                case MemberState.Fatal:
                case MemberState.Unknown:
                case MemberState.Down:
                    if (activeIcon == null)
                    {
                        activeIcon = ResourceImages.GetServerActiveIcon();
                    }

                    return activeIcon;
                case MemberState.Startup2:
                case MemberState.Arbiter:
                case MemberState.Rollback:
                    if (inactiveIcon == null)
                    {
                        inactiveIcon = ResourceImages.GetServerIcon();
                    }

                    return inactiveIcon;
            }

            throw new System.ArgumentOutOfRangeException();
        }
    }

    public override EntityBase GetScriptObject()
    {
        return GetMember();
    }

    protected override ItemCollection3 GetItems()
    {
        ItemCollection3 items = new ItemCollection3();
        // Builds the context menu in display order; Edit is the default action, and each
        // BeginGroup flag starts a separated group.
        items.Add(new AddMemberCommand());
        items.Add(new EditMemberCommand(Title)
        {
            IsDefault = true
        });
        items.Add(new RemoveMemberCommand(Title));
        // The secondary-only command appears only for a non-arbiter member that currently reports
        // Secondary, so a primary or an arbiter never shows it.
        if (!GetMember().IsArbiter() && GetMember().State() == MemberState.Secondary)
        {
            items.Add(new SecondaryMemberCommand(Title));
        }

        items.Add(new DisconnectCommand
        {
            BeginGroup = true
        });
        items.Add(new RefreshCommand());
        items.Add(new ExpandFeature
        {
            BeginGroup = true
        });
        items.Add(new ListCommand
        {
            BeginGroup = true
        });
        return items;
    }

    /// <summary>
    /// Builds multi-line detail text for the member, taking the set name from the server and
    /// everything else from the member. Arbiters get one extra line: for example an arbiter ends
    /// with "Health: ..." followed by "\r\narbiterOnly: true".
    /// </summary>
    protected override string ComputeTitle()
    {
        string result = string.Format("Replica set name: {0}\r\nid: {1}\r\nHost: {2}\r\nPort: {3}\r\nPriority: {4}\r\nState: {5}\r\nHealth: {6}", new object[]
        {
            server.ClusterInfo.GetReplicaSetName(),
            GetMember().Id(),
            GetMember().Host(),
            GetMember().Port(),
            GetMember().Priority(),
            MemberStateFormatter.Format(GetMember().State()),
            MemberHealthFormatter.Format(GetMember().Health())
        });
        if (GetMember().IsArbiter())
        {
            result += "\r\narbiterOnly: true";
        }

        return result;
    }

    /// <summary>
    /// Combines the title with the formatted state, giving for example "node1 (PRIMARY)" when the
    /// formatter renders the state that way.
    /// </summary>
    public override string GetDefaultTitle()
    {
        return string.Format("{0} ({1})", Title, MemberStateFormatter.Format(GetMember().State()));
    }

    public ReplicaMember GetMember()
    {
        return properties;
    }

    private void SetProperties(ReplicaMember value)
    {
        properties = value;
    }

    public IServer GetServer()
    {
        return server;
    }
}

/// <summary>
/// Folder node that groups the replica set members of one server; its detail text is built from the
/// server's cluster information and its member nodes.
/// </summary>
internal class CollectionsContainer : ExplorerNode, IParentRef
{
    private static System.Drawing.Bitmap icon;
    private readonly IServer server;

    /// <summary>
    /// A null server throws ArgumentNullException; every other member relies on server being set.
    /// </summary>
    internal CollectionsContainer(IServer server)
        : base("replicaset")
    {
        if (server == null)
        {
            throw new System.ArgumentNullException("server");
        }

        this.server = server;
    }

    protected override ItemCollection3 GetItems()
    {
        return new ItemCollection3
        {
            new AddMemberCommand(),
            new DisconnectCommand
            {
                BeginGroup = true
            },
            new RefreshCommand(),
            new ListCommand
            {
                BeginGroup = true
            },
            new ExpandFeature
            {
                BeginGroup = true
            }
        };
    }

    /// <summary>
    /// With an empty replica set name the base title is used, and no member data is read.
    /// </summary>
    protected override string ComputeTitle()
    {
        if (server.ClusterInfo.GetReplicaSetName() == string.Empty)
        {
            return base.ComputeTitle();
        }

        // The member count is the number of entries in server.Collections, and each member that
        // reports Primary adds a line. For example, set "rs0" with three members and primary
        // "node1" gives "Replica set name: rs0\r\nMembers: 3\r\nPrimary: node1". If two members
        // both report Primary, both lines appear.
        string text = string.Format("Replica set name: {0}\r\nMembers: {1}", server.ClusterInfo.GetReplicaSetName(), server.Collections.Count());
        foreach (IEntityNode current in server.Collections)
        {
            if (current.GetMember().State() == MemberState.Primary)
            {
                text += string.Format("\r\nPrimary: {0}", current.GetMember().GetName());
            }
        }

        return text;
    }

    public override string Title
    {
        get
        {
            return "Replica Set";
        }
    }

    public override System.Drawing.Image Icon
    {
        get
        {
            // Loaded on first use and then shared by all folder nodes.
            if (icon == null)
            {
                icon = ResourceImages.GetReplicaSetFolderIcon();
            }

            return icon;
        }
    }

    public IServer GetServer()
    {
        return server;
    }

    /// <summary>
    /// The replica set folder has no script of its own.
    /// </summary>
    public override EntityBase GetScriptObject()
    {
        return null;
    }
}

/// <summary>
/// Turns role edits into database commands and runs each one through the engine it was built with.
/// Every command optionally carries a write concern document.
/// </summary>
internal class FunctionEditor : IPairLinker
{
    private readonly IDatabaseEngine databaseEngine;

    /// <summary>
    /// A null engine throws ArgumentNullException, so the command methods can call it without
    /// checking.
    /// </summary>
    internal FunctionEditor(IDatabaseEngine databaseEngine)
    {
        if (databaseEngine == null)
        {
            throw new System.ArgumentNullException("databaseEngine");
        }

        this.databaseEngine = databaseEngine;
    }

    /// <summary>
    /// Drops the role named by the node's Title; a null writeConcern leaves the field out, so the
    /// server's default applies.
    /// </summary>
    public void Delete(IDatabaseSource source, ProtocolOptions writeConcern)
    {
        MongoDB.Bson.BsonDocument bsonDocument = new MongoDB.Bson.BsonDocument
        {
            {
                "dropRole",
                source.Title
            }
        };
        if (writeConcern != null)
        {
            bsonDocument.Add("writeConcern", writeConcern.ToDocument());
        }

        databaseEngine.RunDocumentCommand(bsonDocument);
    }

    /// <summary>
    /// The role being updated is named by source.Title, and role supplies the remaining fields
    /// through AddToDocument. writeConcern, when given, is added last, after the role's fields.
    /// </summary>
    public void Update(IDatabaseSource source, DatabaseRef role, ProtocolOptions writeConcern)
    {
        MongoDB.Bson.BsonDocument bsonDocument = new MongoDB.Bson.BsonDocument();
        bsonDocument.Add("updateRole", source.Title);
        role.AddToDocument(bsonDocument);
        if (writeConcern != null)
        {
            bsonDocument.Add("writeConcern", writeConcern.ToDocument());
        }

        databaseEngine.RunDocumentCommand(bsonDocument);
    }

    /// <summary>
    /// Unlike Update, the name comes from the role itself, because no existing node names it yet.
    /// </summary>
    public void Add(DatabaseRef role, ProtocolOptions writeConcern)
    {
        MongoDB.Bson.BsonDocument bsonDocument = new MongoDB.Bson.BsonDocument();
        // As in Update, "createRole" must be the first field, so it is added before the role's
        // own fields.
        bsonDocument.Add("createRole", role.GetName());
        role.AddToDocument(bsonDocument);
        if (writeConcern != null)
        {
            bsonDocument.Add("writeConcern", writeConcern.ToDocument());
        }

        databaseEngine.RunDocumentCommand(bsonDocument);
    }
}

/// <summary>
/// Maps PrivilegeAction values to the action strings used in role privilege documents, and lists
/// all of them.
/// </summary>
internal static class PrivilegeActionNames
{
    /// <summary>
    /// Returns each string exactly as written here; a value with no case throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    internal static string ToActionName(PrivilegeAction privilegeAction)
    {
        switch (privilegeAction)
        {
            case PrivilegeAction.Find:
                return "find";

            case PrivilegeAction.Insert:
                return "insert";

            case PrivilegeAction.Remove:
                return "remove";

            case PrivilegeAction.Update:
                return "update";

            case PrivilegeAction.ChangeCustomData:
                return "changeCustomData";

            case PrivilegeAction.ChangeOwnCustomData:
                return "changeOwnCustomData";

            case PrivilegeAction.ChangeOwnPassword:
                return "changeOwnPassword";

            case PrivilegeAction.ChangePassword:
                return "changePassword";

            case PrivilegeAction.CreateCollection:
                return "createCollection";

            case PrivilegeAction.CreateIndex:
                return "createIndex";

            case PrivilegeAction.CreateRole:
                return "createRole";

            case PrivilegeAction.CreateUser:
                return "createUser";

            case PrivilegeAction.DropCollection:
                return "dropCollection";

            case PrivilegeAction.DropRole:
                return "dropRole";

            case PrivilegeAction.DropUser:
                return "dropUser";

            case PrivilegeAction.EmptyCapped:
                return "emptycapped";

            case PrivilegeAction.EnableProfiler:
                return "enableProfiler";

            case PrivilegeAction.GrantRole:
                return "grantRole";

            case PrivilegeAction.KillCursors:
                return "killCursors";

            case PrivilegeAction.RevokeRole:
                return "revokeRole";

            case PrivilegeAction.Unlock:
                return "unlock";

            case PrivilegeAction.ViewRole:
                return "viewRole";

            case PrivilegeAction.ViewUser:
                return "viewUser";

            case PrivilegeAction.AuthSchemaUpgrade:
                return "authSchemaUpgrade";

            case PrivilegeAction.CleanupOrphaned:
                return "cleanupOrphaned";

            case PrivilegeAction.CpuProfiler:
                return "cpuProfiler";

            case PrivilegeAction.Inprog:
                return "inprog";

            case PrivilegeAction.InvalidateUserCache:
                return "invalidateUserCache";

            case PrivilegeAction.Killop:
                return "killop";

            case PrivilegeAction.PlanCacheRead:
                return "planCacheRead";

            case PrivilegeAction.PlanCacheWrite:
                return "planCacheWrite";

            case PrivilegeAction.StorageDetails:
                return "storageDetails";

            case PrivilegeAction.AppendOplogNote:
                return "appendOplogNote";

            case PrivilegeAction.ReplSetConfigure:
                return "replSetConfigure";

            case PrivilegeAction.ReplSetGetStatus:
                return "replSetGetStatus";

            case PrivilegeAction.ReplSetHeartbeat:
                return "replSetHeartbeat";

            case PrivilegeAction.ReplSetStateChange:
                return "replSetStateChange";

            case PrivilegeAction.Resync:
                return "resync";

            case PrivilegeAction.AddShard:
                return "addShard";

            case PrivilegeAction.EnableSharding:
                return "enableSharding";

            case PrivilegeAction.FlushRouterConfig:
                return "flushRouterConfig";

            case PrivilegeAction.GetShardMap:
                return "getShardMap";

            case PrivilegeAction.GetShardVersion:
                return "getShardVersion";

            case PrivilegeAction.ListShards:
                return "listShards";

            case PrivilegeAction.MoveChunk:
                return "moveChunk";

            case PrivilegeAction.RemoveShard:
                return "removeShard";

            case PrivilegeAction.ShardingState:
                return "shardingState";

            case PrivilegeAction.SplitChunk:
                return "splitChunk";

            case PrivilegeAction.SplitVector:
                return "splitVector";

            case PrivilegeAction.ApplicationMessage:
                return "applicationMessage";

            case PrivilegeAction.CloseAllDatabases:
                return "closeAllDatabases";

            case PrivilegeAction.CollMod:
                return "collMod";

            case PrivilegeAction.Compact:
                return "compact";

            case PrivilegeAction.ConnPoolSync:
                return "connPoolSync";

            case PrivilegeAction.ConvertToCapped:
                return "convertToCapped";

            case PrivilegeAction.DropDatabase:
                return "dropDatabase";

            case PrivilegeAction.DropIndex:
                return "dropIndex";

            case PrivilegeAction.Fsync:
                return "fsync";

            case PrivilegeAction.GetParameter:
                return "getParameter";

            case PrivilegeAction.HostInfo:
                return "hostInfo";

            case PrivilegeAction.LogRotate:
                return "logRotate";

            case PrivilegeAction.ReIndex:
                return "reIndex";

            case PrivilegeAction.RenameCollectionSameDB:
                return "renameCollectionSameDB";

            case PrivilegeAction.RepairDatabase:
                return "repairDatabase";

            case PrivilegeAction.SetParameter:
                return "setParameter";

            case PrivilegeAction.Shutdown:
                return "shutdown";

            case PrivilegeAction.Touch:
                return "touch";

            case PrivilegeAction.CollStats:
                return "collStats";

            case PrivilegeAction.ConnPoolStats:
                return "connPoolStats";

            case PrivilegeAction.CursorInfo:
                return "cursorInfo";

            case PrivilegeAction.DbHash:
                return "dbHash";

            case PrivilegeAction.DbStats:
                return "dbStats";

            case PrivilegeAction.DiagLogging:
                return "diagLogging";

            case PrivilegeAction.GetCmdLineOpts:
                return "getCmdLineOpts";

            case PrivilegeAction.GetLog:
                return "getLog";

            case PrivilegeAction.IndexStats:
                return "indexStats";

            case PrivilegeAction.ListDatabases:
                return "listDatabases";

            case PrivilegeAction.Netstat:
                return "netstat";

            case PrivilegeAction.ServerStatus:
                return "serverStatus";

            case PrivilegeAction.Validate:
                return "validate";

            case PrivilegeAction.Top:
                return "top";

            case PrivilegeAction.AnyAction:
                return "anyAction";

            case PrivilegeAction.InternalAction:
                return "internalAction";
        }

        throw new System.ArgumentOutOfRangeException("privilegeAction");
    }

    /// <summary>
    /// Lists the names in the order Enum.GetValues returns them, which is by underlying value.
    /// Since ToActionName throws for an unmapped value, an enum member added without a case makes
    /// this whole call fail instead of being skipped.
    /// </summary>
    internal static string[] GetAllActionNames()
    {
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        foreach (object current in System.Enum.GetValues(typeof(PrivilegeAction)))
        {
            string text = PrivilegeActionNames.ToActionName((PrivilegeAction)current);
            // Any empty name is left out of the list.
            if (text != string.Empty)
            {
                list.Add(text);
            }
        }

        return list.ToArray();
    }
}

/// <summary>
/// An immutable pair of database and role name, as found in a role's inherited roles. Instances
/// come only from Create or from the copy constructor.
/// </summary>
internal class DatabaseRole2
{
    private string database;
    private string roleName;

    /// <summary>
    /// Starts both fields as empty strings so that no instance ever holds null, even before Create
    /// sets the real values.
    /// </summary>
    private DatabaseRole2()
    {
        SetDatabase(string.Empty);
        SetRoleName(string.Empty);
    }

    internal DatabaseRole2(DatabaseRole2 other)
    {
        SetDatabase(other.Database());
        SetRoleName(other.RoleName());
    }

    /// <summary>
    /// Both arguments are required; a null for either throws ArgumentNullException, so Database and
    /// RoleName never return null.
    /// </summary>
    internal static DatabaseRole2 Create(string database, string roleName)
    {
        if (database == null)
        {
            throw new System.ArgumentNullException("database");
        }

        if (roleName == null)
        {
            throw new System.ArgumentNullException("dbRole");
        }

        DatabaseRole2 result = new DatabaseRole2();
        result.SetDatabase(database);
        result.SetRoleName(roleName);
        return result;
    }

    /// <summary>
    /// Ordinal string comparison of both fields, so "Admin" and "admin" count as different. other
    /// must not be null.
    /// </summary>
    internal bool IsSameAs(DatabaseRole2 other)
    {
        return Database() == other.Database() && RoleName() == other.RoleName();
    }

    public string Database()
    {
        return database;
    }

    private void SetDatabase(string value)
    {
        database = value;
    }

    public string RoleName()
    {
        return roleName;
    }

    private void SetRoleName(string value)
    {
        roleName = value;
    }
}

/// <summary>
/// One privilege in a role: the resource it applies to (a collection in a database, the cluster, or
/// any resource) and the action names allowed on it.
/// </summary>
internal class ResourcePrivilege
{
    private PrivilegeResource resourceType;
    private string database;
    private string collection;
    private System.Collections.Generic.List<string> actions;

    /// <summary>
    /// The defaults make a collection privilege with empty database and collection names and no
    /// actions; the factory methods then change only what their kind needs.
    /// </summary>
    private ResourcePrivilege()
    {
        SetResourceType(PrivilegeResource.Collection);
        SetDatabase(string.Empty);
        SetCollection(string.Empty);
        SetActions(new System.Collections.Generic.List<string>());
    }

    /// <summary>
    /// Copies the action list into a new list, so adding or removing actions on the copy does not
    /// change other.
    /// </summary>
    internal ResourcePrivilege(ResourcePrivilege other)
    {
        SetResourceType(other.ResourceType());
        SetDatabase(other.Database());
        SetCollection(other.Collection());
        SetActions(new System.Collections.Generic.List<string>(other.Actions()));
    }

    /// <summary>
    /// Cluster and any-resource privileges keep the empty database and collection names set by the
    /// private constructor.
    /// </summary>
    internal static ResourcePrivilege ForCluster()
    {
        ResourcePrivilege result = new ResourcePrivilege();
        result.SetResourceType(PrivilegeResource.Cluster);
        return result;
    }

    internal static ResourcePrivilege ForAnyResource()
    {
        ResourcePrivilege result = new ResourcePrivilege();
        result.SetResourceType(PrivilegeResource.AnyResource);
        return result;
    }

    /// <summary>
    /// Both names are required; a null throws ArgumentNullException. Empty strings are accepted as
    /// given.
    /// </summary>
    internal static ResourcePrivilege ForCollection(string database, string collection)
    {
        if (database == null)
        {
            throw new System.ArgumentNullException("database");
        }

        if (collection == null)
        {
            throw new System.ArgumentNullException("collection");
        }

        ResourcePrivilege result = new ResourcePrivilege();
        result.SetResourceType(PrivilegeResource.Collection);
        result.SetDatabase(database);
        result.SetCollection(collection);
        return result;
    }

    /// <summary>
    /// Two privileges match only when their type, both names and their action lists, as judged by
    /// ListComparer, all agree.
    /// </summary>
    internal bool IsSameAs(ResourcePrivilege other)
    {
        return ResourceType() == other.ResourceType() && Database() == other.Database() && Collection() == other.Collection() && ListComparer.AreEqual<string>(Actions(), other.Actions());
    }

    internal PrivilegeResource ResourceType()
    {
        return resourceType;
    }

    private void SetResourceType(PrivilegeResource value)
    {
        resourceType = value;
    }

    internal string Database()
    {
        return database;
    }

    private void SetDatabase(string value)
    {
        database = value;
    }

    internal string Collection()
    {
        return collection;
    }

    private void SetCollection(string value)
    {
        collection = value;
    }

    /// <summary>
    /// Returns the live list rather than a copy; RoleReader fills it by adding to it directly.
    /// </summary>
    internal System.Collections.Generic.List<string> Actions()
    {
        return actions;
    }

    private void SetActions(System.Collections.Generic.List<string> value)
    {
        actions = value;
    }
}

/// <summary>
/// Reads the user-defined roles of the engine's database. GetAll always returns a list, which stays
/// empty when the server is older than 2.6.
/// </summary>
internal class RoleReader : IPairProvider
{
    private readonly IDatabaseEngine databaseEngine;

    internal RoleReader(IDatabaseEngine databaseEngine)
    {
        if (databaseEngine == null)
        {
            throw new System.ArgumentNullException("databaseEngine");
        }

        this.databaseEngine = databaseEngine;
    }

    public System.Collections.Generic.IEnumerable<DatabaseRef> GetAll()
    {
        System.Collections.Generic.List<DatabaseRef> list = new System.Collections.Generic.List<DatabaseRef>();
        // Role commands are only sent to servers at version 2.6 or later; older servers get an
        // empty result without any command being run.
        if (databaseEngine.Version.IsAtLeast2_6())
        {
            this.LoadRoles(list);
        }

        return list;
    }

    private void LoadRoles(System.Collections.Generic.ICollection<DatabaseRef> roles)
    {
        // Asks for all roles of the database together with their privileges, so the privileges
        // array read below is present in each role document.
        MongoDB.Driver.CommandDocument commandDocument = new MongoDB.Driver.CommandDocument
        {
            {
                "rolesInfo",
                1
            },
            {
                "showPrivileges",
                true
            }
        };
        foreach (MongoDB.Bson.BsonDocument current in databaseEngine.RunDocumentCommand(commandDocument).AsBsonDocument["roles"].AsBsonArray)
        {
            string asString = current["role"].AsString;
            string asString2 = current["db"].AsString;
            // Built-in roles are skipped; only user-defined roles become DatabaseRef objects.
            if (!current["isBuiltin"].AsBoolean)
            {
                DatabaseRef role = new DatabaseRef(asString);
                foreach (MongoDB.Bson.BsonValue current2 in current["roles"].AsBsonArray)
                {
                    string roleName = string.Empty;
                    string database = string.Empty;
                    // An inherited role given as a plain string belongs to the same database as
                    // the role being read, so that database is used. A document entry carries its
                    // own role and db, such as { role: "read", db: "reports" }. Any other BSON
                    // type keeps both names empty, and the entry is still added.
                    switch (current2.BsonType)
                    {
                        case MongoDB.Bson.BsonType.String:
                            roleName = current2.AsString;
                            database = asString2;
                            break;
                        case MongoDB.Bson.BsonType.Document:
                            {
                                MongoDB.Bson.BsonDocument asBsonDocument = current2.AsBsonDocument;
                                roleName = asBsonDocument["role"].AsString;
                                database = asBsonDocument["db"].AsString;
                                break;
                            }
                    }

                    role.GetRoles().Add(DatabaseRole2.Create(database, roleName));
                }

                foreach (MongoDB.Bson.BsonDocument current3 in current["privileges"].AsBsonArray)
                {
                    MongoDB.Bson.BsonDocument asBsonDocument2 = current3["resource"].AsBsonDocument;
                    ResourcePrivilege privilege = null;
                    // The resource shape is told apart by its field count. One field means {
                    // cluster: true } or { anyResource: true }; two fields are read as db and
                    // collection, so { db: "shop", collection: "" } becomes a collection privilege
                    // with an empty collection name.
                    switch (asBsonDocument2.ElementCount)
                    {
                        case 1:
                            {
                                MongoDB.Bson.BsonValue value;
                                if (asBsonDocument2.TryGetValue("cluster", out value))
                                {
                                    privilege = ResourcePrivilege.ForCluster();
                                }
                                else
                                {
                                    if (asBsonDocument2.TryGetValue("anyResource", out value))
                                    {
                                        privilege = ResourcePrivilege.ForAnyResource();
                                    }
                                }

                                break;
                            }

                        case 2:
                            privilege = ResourcePrivilege.ForCollection(asBsonDocument2["db"].AsString, asBsonDocument2["collection"].AsString);
                            break;
                    }

                    // When no shape matches, privilege stays null and its actions are not read.
                    if (privilege != null)
                    {
                        foreach (MongoDB.Bson.BsonValue current4 in current3["actions"].AsBsonArray)
                        {
                            privilege.Actions().Add(current4.AsString);
                        }
                    }

                    role.GetPrivileges().Add(privilege);
                }

                roles.Add(role);
            }
        }
    }
}

/// <summary>
/// Tree node for one user-defined role. It offers editing, export and script generation, and builds
/// create, update and drop scripts from the DatabaseRef it holds.
/// </summary>
internal class FunctionNode2 : DatabaseScopedNode, IDatabaseSource, IItem, IBindable2
{
    private readonly DatabaseRef role;
    private const string CreateRoleScript = "db.createRole";
    private const string UpdateRoleScript = "db.updateRole";
    private const string DropScript = "db.drop";
    private static System.Drawing.Bitmap icon;

    /// <summary>
    /// A null role throws ArgumentNullException. The node keeps this instance for its whole life,
    /// and Bind later updates it in place.
    /// </summary>
    internal FunctionNode2(DatabaseRef role, IMongoRepository repository)
        : base("role", repository)
    {
        if (role == null)
        {
            throw new System.ArgumentNullException("properties");
        }

        this.role = role;
    }

    /// <summary>
    /// Copies value into the existing role object instead of replacing the reference, so anything
    /// already holding Role sees the new data.
    /// </summary>
    public void Bind(DatabaseRef value)
    {
        role.CopyFrom(value);
    }

    public DatabaseRef Role
    {
        get
        {
            return role;
        }
    }

    public override string Title
    {
        get
        {
            return role.GetName();
        }
    }

    public override System.Drawing.Image Icon
    {
        get
        {
            if (icon == null)
            {
                icon = ResourceImages.GetRoleIcon();
            }

            return icon;
        }
    }

    public override EntityBase GetScriptObject()
    {
        return role;
    }

    protected override ItemCollection3 GetItems()
    {
        ItemCollection3 items = new ItemCollection3();
        items.Add(new ExportItem());
        items.Add(new EditRoleItem(Title)
        {
            IsDefault = true
        });
        items.Add(new DatabaseSourceSelection(Title));
        AddScriptGroup(items);
        items.Add(new DisconnectCommand
        {
            BeginGroup = true
        });
        items.Add(new RefreshCommand());
        items.Add(new ExpandFeature
        {
            BeginGroup = true
        });
        items.Add(new ListCommand
        {
            BeginGroup = true
        });
        items.Add(new EditItem());
        items.Add(new ExportCommand());
        return items;
    }

    /// <summary>
    /// Maps a script name to a builder script type: "db.createRole" gives Create, "db.updateRole"
    /// gives Update and "db.drop" gives Drop. Any other name returns an empty string rather than
    /// throwing.
    /// </summary>
    public override string GetScriptFor(string scriptName)
    {
        RoleScriptBuilder builder = new RoleScriptBuilder();
        if (!(scriptName == "db.createRole"))
        {
            if (!(scriptName == "db.updateRole"))
            {
                if (!(scriptName == "db.drop"))
                {
                    return string.Empty;
                }

                return builder.BuildScript(role, ScriptType.Drop);
            }

            return builder.BuildScript(role, ScriptType.Update);
        }
        else
        {
            return builder.BuildScript(role, ScriptType.Create);
        }
    }

    /// <summary>
    /// The first argument of each item is one of the three names GetScriptFor tests for; the drop
    /// item's second argument differs from its first.
    /// </summary>
    private void AddScriptGroup(ItemCollection3 items)
    {
        items.Add(new ScriptAsGroup(new ActionContext[]
        {
            new CommandItem("db.createRole", "db.createRole"),
            new CommandItem("db.updateRole", "db.updateRole"),
            new CommandItem("db.drop", "db.dropRole")
        }));
    }
}
