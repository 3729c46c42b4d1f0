// Stand-in for the legacy MongoDB driver API (query, update, sort, fields, index and command documents),
// written from the program's callers; hands on to MongoDB.Driver 2.30.0.
using System.Collections.Generic;
using MongoDB.Bson;

namespace MongoDB.Driver
{
	public interface IMongoQuery : IConvertibleToBsonDocument { }
	public interface IMongoUpdate : IConvertibleToBsonDocument { }
	public interface IMongoFields : IConvertibleToBsonDocument { }
	public interface IMongoSortBy : IConvertibleToBsonDocument { }
	public interface IMongoIndexKeys : IConvertibleToBsonDocument { }
	public interface IMongoIndexOptions : IConvertibleToBsonDocument { }
	public interface IMongoCommand : IConvertibleToBsonDocument { }

	public class QueryDocument : BsonDocument, IMongoQuery
	{
		public QueryDocument() { }
		public QueryDocument(BsonDocument document) : base(document) { }
		public QueryDocument(string name, BsonValue value) : base(name, value) { }
		public QueryDocument(IEnumerable<BsonElement> elements) : base(elements) { }
	}

	public class CommandDocument : QueryDocument, IMongoCommand
	{
		public CommandDocument() { }
		public CommandDocument(BsonDocument document) : base(document) { }
		public CommandDocument(string name, BsonValue value) : base(name, value) { }
		public CommandDocument(IEnumerable<BsonElement> elements) : base(elements) { }
	}

	public class FieldsDocument : BsonDocument, IMongoFields
	{
		public FieldsDocument() { }
		public FieldsDocument(BsonDocument document) : base(document) { }
		public FieldsDocument(string name, BsonValue value) : base(name, value) { }
		public FieldsDocument(IEnumerable<BsonElement> elements) : base(elements) { }
	}

	public class SortByDocument : BsonDocument, IMongoSortBy
	{
		public SortByDocument() { }
		public SortByDocument(BsonDocument document) : base(document) { }
		public SortByDocument(string name, BsonValue value) : base(name, value) { }
		public SortByDocument(IEnumerable<BsonElement> elements) : base(elements) { }
	}

	public class IndexKeysDocument : BsonDocument, IMongoIndexKeys
	{
		public IndexKeysDocument() { }
		public IndexKeysDocument(BsonDocument document) : base(document) { }
		public IndexKeysDocument(string name, BsonValue value) : base(name, value) { }
	}

	public class IndexOptionsDocument : BsonDocument, IMongoIndexOptions
	{
		public IndexOptionsDocument() { }
		public IndexOptionsDocument(BsonDocument document) : base(document) { }
		public IndexOptionsDocument(string name, BsonValue value) : base(name, value) { }
	}

	// A command's reply: Ok and ErrorMessage are read from the server's response document.
	public class CommandResult
	{
		public CommandResult(BsonDocument response) { Response = response ?? new BsonDocument(); }
		public BsonDocument Response { get; private set; }
		public bool Ok
		{
			get { BsonValue ok; return Response.TryGetValue("ok", out ok) && ok.ToBoolean(); }
		}
		public string ErrorMessage
		{
			get
			{
				BsonValue message;
				if (Ok) return null;
				return Response.TryGetValue("errmsg", out message) && !message.IsBsonNull ? message.ToString() : "Unknown error";
			}
		}
	}

	internal static class LegacyConvert
	{
		// Null builders (Query.Null, SortBy.Null) mean an empty document.
		public static BsonDocument ToDocument(IConvertibleToBsonDocument value)
		{
			return value == null ? new BsonDocument() : Plain(value.ToBsonDocument());
		}

		// The driver serializes by actual type, so subclasses (QueryDocument...) are copied into a BsonDocument.
		public static BsonDocument Plain(BsonDocument document)
		{
			return document == null || document.GetType() == typeof(BsonDocument) ? document : new BsonDocument(document.Elements);
		}
	}
}
