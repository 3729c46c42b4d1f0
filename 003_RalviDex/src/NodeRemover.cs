/*
 * Sends an addShard command with the shard's host:port address, adding maxSize and name only when
 * the shard has them. Change notifications are ignored.
 */
using System;
using MongoDB.Bson;

internal class NodeRemover : IListLinker
{
	internal NodeRemover(IServer server)
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.server = server;
	}

	public void AddShard(IndexInfo shard)
	{
		BsonDocument bsonDocument = new BsonDocument();
		bsonDocument.Add("addShard", shard.GetAddress());
		if (shard.HasMaxSize())
		{
			bsonDocument.Add("maxSize", shard.GetMaxSize());
		}
		if (shard.HasName())
		{
			bsonDocument.Add("name", shard.GetName());
		}
		server.RunDatabaseCommand(bsonDocument);
	}

	public void OnChanged(IListNode node)
	{
	}

	private readonly IServer server;
}
