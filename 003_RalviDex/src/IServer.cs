using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// A registered server in the explorer tree (ServerNode): its properties, cluster facts, child
/// containers and the server-level commands run through its session.
/// </summary>
public interface IServer : IItem, IPaintHandler, IPaintSource
{
	ServerProperties Properties { get; }

	ClusterInfo ClusterInfo { get; }

	ServerVersion ServerVersion { get; }

	ItemCollection2<IMongoRepository> Databases { get; }

	ItemCollection2<IEntityNode> Collections { get; }

	ItemCollection2<IListNode> Users { get; }

	bool IsConnected { get; }

	IMongoRepository AddDatabase(string name);

	void RemoveDatabase(string name);

	void UpdateProperties(ServerProperties properties);

	IMongoRepository CreateDatabaseNode(string name);

	IEntityNode AddCollection(ReplicaMember member);

	void RemoveCollection(IEntityNode node);

	void RenameCollection(IEntityNode node, ReplicaMember member);

	void RemoveUser(IndexInfo user);

	BsonDocument GetServerStatus();

	BsonDocument RunDatabaseCommand(BsonDocument command);

	BsonDocument RunAdminCommand(BsonDocument command);

	IDatabaseEngine GetDatabase(string name);

	string GetShellArguments(bool useConnectionUri);

	bool IsBalancerStopped();

	string[] GetDatabaseNames();

	int[] GetVersionNumbers();

	ICollection<ItemSetting> GetUsers();
}
