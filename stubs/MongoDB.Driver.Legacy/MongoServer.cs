// Stand-in for the legacy MongoDB driver API (MongoServer, MongoServerInstance, MongoDatabase, MongoUser),
// written from the program's callers; hands on to MongoDB.Driver 2.30.0.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using MongoDB.Bson;
using MongoDB.Driver.Core.Clusters;
using MongoDB.Driver.Core.Servers;

namespace MongoDB.Driver
{
	public enum MongoServerState { Disconnected, Connecting, Connected, ConnectedToSubset, Disconnecting }

	public static class MongoClientExtensions
	{
		// The legacy entry point: a MongoServer over an existing client.
		public static MongoServer GetServer(this MongoClient client)
		{
			return new MongoServer(client);
		}
	}

	public class MongoServer
	{
		public MongoServer(IMongoClient client)
		{
			if (client == null) throw new ArgumentNullException("client");
			Client = client;
		}

		public IMongoClient Client { get; private set; }

		// Opens a connection (the driver otherwise connects on first use).
		public void Connect()
		{
			Client.GetDatabase("admin").RunCommand<BsonDocument>(new BsonDocument("ping", 1));
		}

		public MongoDatabase GetDatabase(string databaseName)
		{
			return new MongoDatabase(this, databaseName, null);
		}

		public MongoServerInstance[] Instances
		{
			get
			{
				var servers = Client.Cluster.Description.Servers;
				if (!servers.Any(s => s.State == ServerState.Connected))
				{
					Connect();
					servers = Client.Cluster.Description.Servers;
				}
				return servers.Select(s => new MongoServerInstance(this, s)).ToArray();
			}
		}

		// The instance that takes writes: a replica set's primary, or the standalone/mongos server.
		public MongoServerInstance Primary
		{
			get { return Instances.FirstOrDefault(i => i.IsPrimary); }
		}
	}

	public class MongoServerBuildInfo
	{
		public MongoServerBuildInfo(BsonDocument response)
		{
			VersionString = response.GetValue("version", "0.0.0").AsString;
			var parts = VersionString.Split('-')[0].Split('.').Select(p => { int n; return int.TryParse(p, out n) ? n : 0; }).ToList();
			while (parts.Count < 4) parts.Add(0);
			Version = new Version(parts[0], parts[1], parts[2], parts[3]);
		}

		public string VersionString { get; private set; }
		public Version Version { get; private set; }
	}

	public class MongoServerInstance
	{
		private readonly MongoServer server;
		private readonly ServerDescription description;
		private MongoServerBuildInfo buildInfo;

		internal MongoServerInstance(MongoServer server, ServerDescription description)
		{
			this.server = server;
			this.description = description;
		}

		public MongoServerState State
		{
			get { return description.State == ServerState.Connected ? MongoServerState.Connected : MongoServerState.Disconnected; }
		}

		public bool IsPrimary
		{
			get
			{
				var type = description.Type;
				return description.State == ServerState.Connected
					&& (type == ServerType.ReplicaSetPrimary || type == ServerType.Standalone || type == ServerType.ShardRouter || type == ServerType.LoadBalanced);
			}
		}

		public MongoServerBuildInfo BuildInfo
		{
			get
			{
				if (buildInfo == null)
				{
					buildInfo = new MongoServerBuildInfo(server.Client.GetDatabase("admin").RunCommand<BsonDocument>(new BsonDocument("buildInfo", 1)));
				}
				return buildInfo;
			}
		}
	}

	public class MongoDatabase
	{
		public MongoDatabase(MongoServer server, string name, MongoDatabaseSettings settings)
		{
			Server = server;
			Name = name;
			Settings = settings;
		}

		public MongoServer Server { get; private set; }
		public string Name { get; private set; }
		public MongoDatabaseSettings Settings { get; private set; }

		internal IMongoDatabase Inner
		{
			get { return Server.Client.GetDatabase(Name, Settings); }
		}

		public MongoCollection<BsonDocument> GetCollection(string collectionName)
		{
			return new MongoCollection<BsonDocument>(this, collectionName, null);
		}

		public MongoCollection<BsonDocument> GetCollection(string collectionName, MongoCollectionSettings settings)
		{
			return new MongoCollection<BsonDocument>(this, collectionName, settings);
		}

		public MongoCollection<T> GetCollection<T>(string collectionName)
		{
			return new MongoCollection<T>(this, collectionName, null);
		}

		public MongoCollection<T> GetCollection<T>(string collectionName, MongoCollectionSettings settings)
		{
			return new MongoCollection<T>(this, collectionName, settings);
		}

		public bool CollectionExists(string collectionName)
		{
			var options = new ListCollectionNamesOptions { Filter = new BsonDocument("name", collectionName) };
			return Inner.ListCollectionNames(options).Any();
		}

		// A missing collection is no error (the reply says "ns not found").
		public CommandResult DropCollection(string collectionName)
		{
			try
			{
				return RunCommand(new CommandDocument("drop", collectionName));
			}
			catch (MongoCommandException e) when (e.Code == 26 || e.ErrorMessage == "ns not found")
			{
				return new CommandResult(e.Result);
			}
		}

		// Failed commands throw MongoCommandException (from MongoDB.Driver).
		public CommandResult RunCommand(IMongoCommand command)
		{
			return new CommandResult(RunCommandDocument(command.ToBsonDocument()));
		}

		internal BsonDocument RunCommandDocument(BsonDocument command)
		{
			return Inner.RunCommand<BsonDocument>(new BsonDocumentCommand<BsonDocument>(LegacyConvert.Plain(command)));
		}

		// The operations in progress ({inprog: [...]}), asked of the admin database.
		public BsonDocument GetCurrentOp()
		{
			return Server.Client.GetDatabase("admin").RunCommand<BsonDocument>(new BsonDocument("currentOp", 1));
		}
	}

	public static class MongoUser
	{
		// The pre-SCRAM password digest: hex MD5 of "user:mongo:password".
		public static string HashPassword(string username, string password)
		{
			using (var md5 = MD5.Create())
			{
				var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(username + ":mongo:" + password));
				return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
			}
		}
	}
}
