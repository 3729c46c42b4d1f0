/*
 * Combines five base interfaces for a connected server. It looks up users and databases as
 * IDocumentEntry, and creates role views that AddRole and SetRolePrivilege accept. It runs plain
 * and admin commands that return BsonDocument results. OpenStore returns an IMongoStore2, and
 * other members return database names, version numbers and named collections of users, roles and
 * collections.
 */
using MongoDB.Bson;
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;

#nullable enable

internal interface IUserStore : INodeCollection, INodeBase, Account, IFieldProvider, IIndexProvider {
    /// <summary>
    /// The name is string? and so may be null, unlike every other string parameter here.
    /// </summary>
    IDocumentEntry GetUserRoles(string? name);
    void RemoveUser(string name);
    void UpdateSettings(ServerProfile settings);
    IDocumentEntry GetDatabase(string name);
    /// <summary>
    /// Returns the INodeView2 type that AddRole and SetRolePrivilege take.
    /// </summary>
    INodeView2 CreateView(DocumentQuery query);
    void AddRole(INodeView2 role);
    void SetRolePrivilege(INodeView2 role, DocumentQuery query);
    void ApplySnapshot(SnapshotRecord record);

    ICollection<Change> GetAllDocuments();

    BsonDocument GetServerStatus();
    BsonDocument RunCommand(BsonDocument command);
    BsonDocument RunAdminCommand(BsonDocument command);

    IMongoStore2 OpenStore(string connection);
    string ExecuteQuery(ExprKindChecker checker, ProductVersion version);

    bool IsConnected();

    string[] GetDatabaseNames();
    /// <summary>
    /// Returned as an int array rather than as the ProductVersion that other members use.
    /// </summary>
    int[] GetVersionNumbers();

    ServerProfile GetConnection();

    ExportSettings2 GetSettings();

    ProductVersion GetLogger();

    NamedItemCollection2<IDocumentEntry> GetUsers();

    NamedItemCollection2<INodeView2> GetRoles();

    NamedItemCollection2<ISessionContext> GetCollections();
}
