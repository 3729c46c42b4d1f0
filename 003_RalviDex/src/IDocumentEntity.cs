using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// A registered server in the tree (ServerNode.cs): its connection profile, server facts, its
/// databases, replica-set members and shards, and the commands run on its admin database. The
/// node lists (ItemCollection2 over ITreeNode) are not here: the built ItemCollection2 is over IItem.
/// </summary>
internal interface IDocumentEntity : ITreeNode, IProcessorController, IEventSourceProvider
{
	ConnectionProfile Document { get; }

	ServerInfo Metadata { get; }

	ProtocolVersion ServerVersion { get; }

	void ApplySettings(ConnectionProfile properties);

	bool IsConnected();

	IDatabaseSession GetEntry(string name);

	IDatabaseSession GetEntryByKey(string name);

	void RemoveEntityName(string name);

	IMappingEntry FindLinkedEntity(ReplicaSetMember member);

	void UnlinkEntity(IMappingEntry entry);

	void UpdateLinkedEntity(IMappingEntry entry, ReplicaSetMember member);

	BsonDocument MergeBsonDocument(BsonDocument command);

	BsonDocument ApplyBsonDocument(BsonDocument command);

	IDatabase GetSubEntity(string name);

	string[] GetKeyNames();

	int[] GetKeyPositions();
}
