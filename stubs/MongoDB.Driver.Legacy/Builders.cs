// Stand-in for the legacy MongoDB driver API (MongoDB.Driver.Builders), written from the program's callers;
// the documents it builds are sent through MongoDB.Driver 2.30.0.
using MongoDB.Bson;

namespace MongoDB.Driver.Builders
{
	public static class Query
	{
		// The empty query (matches every document).
		public static IMongoQuery Null { get { return null; } }

		public static IMongoQuery EQ(string name, BsonValue value)
		{
			return new QueryDocument(name, value ?? BsonNull.Value);
		}

		public static IMongoQuery Create(BsonDocument query)
		{
			return query == null ? null : new QueryDocument(query);
		}
	}

	public static class SortBy
	{
		// No sort order.
		public static IMongoSortBy Null { get { return null; } }
	}

	// Collects update operators ({$set: {...}, $unset: {...}, $pull: {...}}).
	public class UpdateBuilder : IMongoUpdate
	{
		private readonly BsonDocument document = new BsonDocument();

		public UpdateBuilder Set(string name, BsonValue value)
		{
			return Add("$set", name, value);
		}

		public UpdateBuilder Unset(string name)
		{
			return Add("$unset", name, 1);
		}

		public UpdateBuilder Push(string name, BsonValue value)
		{
			return Add("$push", name, value);
		}

		public UpdateBuilder Pull(string name, BsonValue value)
		{
			return Add("$pull", name, value);
		}

		private UpdateBuilder Add(string op, string name, BsonValue value)
		{
			BsonValue operand;
			if (!document.TryGetValue(op, out operand))
			{
				operand = new BsonDocument();
				document.Add(op, operand);
			}
			operand.AsBsonDocument[name] = value ?? BsonNull.Value;
			return this;
		}

		public BsonDocument ToBsonDocument()
		{
			return document;
		}
	}
}
