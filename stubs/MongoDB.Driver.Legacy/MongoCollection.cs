// Stand-in for the legacy MongoDB driver API (MongoCollection, MongoCollection<T>, FindAndModify), written
// from the program's callers; hands on to MongoDB.Driver 2.30.0.
using System;
using System.Collections.Generic;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Driver.Linq;

namespace MongoDB.Driver
{
	[Flags]
	public enum UpdateFlags { None = 0, Upsert = 1, Multi = 2 }

	[Flags]
	public enum QueryFlags { None = 0, TailableCursor = 2, SlaveOk = 4, NoCursorTimeout = 16, AwaitData = 32, Exhaust = 64, Partial = 128 }

	public enum FindAndModifyDocumentVersion { Original, Modified }

	public class FindAndModifyArgs
	{
		public IMongoQuery Query { get; set; }
		public IMongoSortBy SortBy { get; set; }
		public IMongoFields Fields { get; set; }
		public IMongoUpdate Update { get; set; }
		public bool Upsert { get; set; }
		public FindAndModifyDocumentVersion VersionReturned { get; set; }
	}

	public class FindAndRemoveArgs
	{
		public IMongoQuery Query { get; set; }
		public IMongoSortBy SortBy { get; set; }
		public IMongoFields Fields { get; set; }
	}

	public class FindAndModifyResult : CommandResult
	{
		public FindAndModifyResult(BsonDocument response) : base(response) { }

		// The "value" of the reply: the document before or after the change, or null when none matched.
		public BsonDocument ModifiedDocument
		{
			get
			{
				BsonValue value;
				return Response.TryGetValue("value", out value) && value.IsBsonDocument ? value.AsBsonDocument : null;
			}
		}
	}

	public abstract class MongoCollection
	{
		protected MongoCollection(MongoDatabase database, string name, MongoCollectionSettings settings)
		{
			Database = database;
			Name = name;
			Settings = settings;
		}

		public MongoDatabase Database { get; private set; }
		public string Name { get; private set; }
		public string FullName { get { return Database.Name + "." + Name; } }
		public MongoCollectionSettings Settings { get; private set; }

		internal IMongoCollection<T> Typed<T>()
		{
			return Database.Inner.GetCollection<T>(Name, Settings);
		}

		internal IMongoCollection<BsonDocument> Raw
		{
			get { return Typed<BsonDocument>(); }
		}

		public long Count()
		{
			return Count(null);
		}

		public long Count(IMongoQuery query)
		{
			return Raw.Count(LegacyConvert.ToDocument(query));
		}

		// An update whose first name starts with '$' applies operators; any other document replaces.
		public WriteConcernResult Update(IMongoQuery query, IMongoUpdate update, UpdateFlags flags)
		{
			var filter = LegacyConvert.ToDocument(query);
			var document = LegacyConvert.ToDocument(update);
			bool upsert = (flags & UpdateFlags.Upsert) != 0;
			if (document.ElementCount > 0 && document.GetElement(0).Name.StartsWith("$"))
			{
				var options = new UpdateOptions { IsUpsert = upsert };
				var result = (flags & UpdateFlags.Multi) != 0 ? Raw.UpdateMany(filter, document, options) : Raw.UpdateOne(filter, document, options);
				return MakeResult(result.MatchedCount, result.UpsertedId);
			}
			var replaced = Raw.ReplaceOne(filter, document, new ReplaceOptions { IsUpsert = upsert });
			return MakeResult(replaced.MatchedCount, replaced.UpsertedId);
		}

		internal static WriteConcernResult MakeResult(long matched, BsonValue upsertedId)
		{
			var response = new BsonDocument { { "ok", 1 }, { "n", upsertedId != null ? 1 : matched }, { "updatedExisting", matched > 0 } };
			if (upsertedId != null) response.Add("upserted", upsertedId);
			return new WriteConcernResult(response);
		}

		public WriteConcernResult Remove(IMongoQuery query)
		{
			var result = Raw.DeleteMany(LegacyConvert.ToDocument(query));
			return new WriteConcernResult(new BsonDocument { { "ok", 1 }, { "n", result.DeletedCount } });
		}

		public FindAndModifyResult FindAndModify(FindAndModifyArgs args)
		{
			var command = new BsonDocument { { "findAndModify", Name }, { "query", LegacyConvert.ToDocument(args.Query) } };
			if (args.SortBy != null) command.Add("sort", LegacyConvert.ToDocument(args.SortBy));
			command.Add("update", LegacyConvert.ToDocument(args.Update));
			command.Add("new", args.VersionReturned == FindAndModifyDocumentVersion.Modified);
			if (args.Fields != null) command.Add("fields", LegacyConvert.ToDocument(args.Fields));
			if (args.Upsert) command.Add("upsert", true);
			return new FindAndModifyResult(Database.RunCommandDocument(command));
		}

		public FindAndModifyResult FindAndRemove(FindAndRemoveArgs args)
		{
			var command = new BsonDocument { { "findAndModify", Name }, { "query", LegacyConvert.ToDocument(args.Query) } };
			if (args.SortBy != null) command.Add("sort", LegacyConvert.ToDocument(args.SortBy));
			command.Add("remove", true);
			if (args.Fields != null) command.Add("fields", LegacyConvert.ToDocument(args.Fields));
			return new FindAndModifyResult(Database.RunCommandDocument(command));
		}

		// createIndexes with the options merged into the index spec; the name defaults to "field_dir_...".
		public WriteConcernResult CreateIndex(IMongoIndexKeys keys, IMongoIndexOptions options)
		{
			var key = LegacyConvert.ToDocument(keys);
			var index = new BsonDocument { { "key", key } };
			var optionsDocument = LegacyConvert.ToDocument(options);
			if (!optionsDocument.Contains("name"))
			{
				index.Add("name", string.Join("_", key.Elements.Select(e => e.Name + "_" + e.Value.ToString())));
			}
			index.Merge(optionsDocument);
			var response = Database.RunCommandDocument(new BsonDocument { { "createIndexes", Name }, { "indexes", new BsonArray { index } } });
			return new WriteConcernResult(response);
		}

		public CommandResult Drop()
		{
			return Database.DropCollection(Name);
		}
	}

	public class MongoCollection<TDefaultDocument> : MongoCollection
	{
		public MongoCollection(MongoDatabase database, string name, MongoCollectionSettings settings)
			: base(database, name, settings)
		{
		}

		public MongoCursor<TDefaultDocument> FindAll()
		{
			return new MongoCursor<TDefaultDocument>(this, null);
		}

		public MongoCursor<TDefaultDocument> Find(IMongoQuery query)
		{
			return new MongoCursor<TDefaultDocument>(this, query);
		}

		public TDefaultDocument FindOne(IMongoQuery query)
		{
			return Find(query).SetLimit(-1).FirstOrDefault();
		}

		public TDefaultDocument FindOneById(BsonValue id)
		{
			return FindOne(new QueryDocument("_id", id));
		}

		// The driver gives a BsonDocument without _id a new ObjectId, as the legacy Insert did.
		public WriteConcernResult Insert(TDefaultDocument document)
		{
			Typed<TDefaultDocument>().InsertOne(document);
			return new WriteConcernResult(new BsonDocument { { "ok", 1 }, { "n", 0 } });
		}

		public IEnumerable<WriteConcernResult> InsertBatch(IEnumerable<TDefaultDocument> documents)
		{
			var list = documents.ToList();
			if (list.Count > 0)
			{
				Typed<TDefaultDocument>().InsertMany(list);
			}
			return new[] { new WriteConcernResult(new BsonDocument { { "ok", 1 }, { "n", 0 } }) };
		}

		// Replaces (upserting) by _id when the document has one, else inserts it.
		public WriteConcernResult Save(TDefaultDocument document)
		{
			var bson = LegacyConvert.Plain(document as BsonDocument) ?? document.ToBsonDocument(typeof(TDefaultDocument));
			BsonValue id;
			if (!bson.TryGetValue("_id", out id) || id.IsBsonNull || (id.IsObjectId && id.AsObjectId == ObjectId.Empty))
			{
				return Insert(document);
			}
			var result = Raw.ReplaceOne(new BsonDocument("_id", id), bson, new ReplaceOptions { IsUpsert = true });
			return MakeResult(result.MatchedCount, result.UpsertedId);
		}

		// LINQ over the collection, handed to the driver's own provider.
		public IMongoQueryable<TDefaultDocument> AsQueryable()
		{
			return Typed<TDefaultDocument>().AsQueryable();
		}
	}
}
