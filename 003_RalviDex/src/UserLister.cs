/*
 * Lists shards by reading every document in the config database's shards collection and turning
 * each one into an IndexInfo. "_id" gives the name, "host" is split at the first colon, and
 * "maxSize" is copied only when present.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

internal class UserLister : IListProvider
{
	internal UserLister(IServerSession serverEngine)
	{
		if (serverEngine == null)
		{
			throw new ArgumentNullException("serverEngine");
		}
		session = serverEngine;
	}

	public List<IndexInfo> ListShards()
	{
		List<IndexInfo> list = new List<IndexInfo>();
		foreach (BsonDocument bsonDocument in session.GetDatabase("config").GetCollection("shards").FindAll())
		{
			list.Add(ParseShard(bsonDocument));
		}
		return list;
	}

	private static IndexInfo ParseShard(BsonDocument document)
	{
		string name = document["_id"].AsString;
		string address = document["host"].AsString;
		string host = ParseHost(address);
		int port = ParsePort(address);
		IndexInfo result = new IndexInfo(name, host, port);
		BsonValue bsonValue;
		if (document.TryGetValue("maxSize", out bsonValue))
		{
			result.SetMaxSize(bsonValue.AsInt64);
		}
		return result;
	}

	/// <summary>
	/// The port falls back to 27017 when there is no colon or the text after it does not parse. For
	/// example, "db1:27018" gives 27018, while "db1" and "db1:x" give 27017.
	/// </summary>
	private static int ParsePort(string address)
	{
		int num = address.IndexOf(":", StringComparison.InvariantCulture);
		if (num == -1)
		{
			return 27017;
		}
		int result;
		if (!int.TryParse(address.Substring(num + 1), out result))
		{
			result = 27017;
		}
		return result;
	}

	private static string ParseHost(string address)
	{
		int num = address.IndexOf(":", StringComparison.InvariantCulture);
		if (num != -1)
		{
			return address.Substring(0, num);
		}
		return address;
	}

	private readonly IServerSession session;
}
