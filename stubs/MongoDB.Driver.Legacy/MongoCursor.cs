// Stand-in for the legacy MongoDB driver API (MongoCursor), written from the program's callers; each
// enumeration runs a find through MongoDB.Driver 2.30.0.
using System.Collections;
using System.Collections.Generic;
using MongoDB.Bson;

namespace MongoDB.Driver
{
	public abstract class MongoCursor : IEnumerable
	{
		protected MongoCursor(MongoCollection collection, IMongoQuery query)
		{
			Collection = collection;
			Query = query;
		}

		public MongoCollection Collection { get; private set; }
		public IMongoQuery Query { get; private set; }
		public IMongoFields Fields { get; protected set; }
		public IMongoSortBy SortBy { get; protected set; }
		public int Skip { get; protected set; }
		// 0: no limit; negative: one batch of at most -Limit documents.
		public int Limit { get; protected set; }
		public int BatchSize { get; protected set; }
		public QueryFlags Flags { get; protected set; }

		// The number of matching documents, skip and limit left aside.
		public long Count()
		{
			return Collection.Count(Query);
		}

		protected abstract IEnumerator GetEnumeratorCore();

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumeratorCore();
		}
	}

	public class MongoCursor<TDocument> : MongoCursor, IEnumerable<TDocument>
	{
		public MongoCursor(MongoCollection collection, IMongoQuery query) : base(collection, query) { }

		public MongoCursor<TDocument> SetBatchSize(int batchSize) { BatchSize = batchSize; return this; }
		public MongoCursor<TDocument> SetFlags(QueryFlags flags) { Flags = flags; return this; }
		public MongoCursor<TDocument> SetFields(IMongoFields fields) { Fields = fields; return this; }
		public MongoCursor<TDocument> SetSortOrder(IMongoSortBy sortBy) { SortBy = sortBy; return this; }
		public MongoCursor<TDocument> SetLimit(int limit) { Limit = limit; return this; }
		public MongoCursor<TDocument> SetSkip(int skip) { Skip = skip; return this; }

		public IEnumerator<TDocument> GetEnumerator()
		{
			var options = new FindOptions<TDocument, TDocument>
			{
				BatchSize = BatchSize > 0 ? BatchSize : (int?)null,
				NoCursorTimeout = (Flags & QueryFlags.NoCursorTimeout) != 0 ? true : (bool?)null,
				Skip = Skip > 0 ? Skip : (int?)null,
				Limit = Limit != 0 ? Limit : (int?)null,
			};
			if (Fields != null) options.Projection = new BsonDocumentProjectionDefinition<TDocument, TDocument>(LegacyConvert.ToDocument(Fields));
			if (SortBy != null) options.Sort = new BsonDocumentSortDefinition<TDocument>(LegacyConvert.ToDocument(SortBy));
			var filter = new BsonDocumentFilterDefinition<TDocument>(LegacyConvert.ToDocument(Query));
			using (var cursor = Collection.Typed<TDocument>().FindSync(filter, options))
			{
				while (cursor.MoveNext())
				{
					foreach (var document in cursor.Current)
					{
						yield return document;
					}
				}
			}
		}

		protected override IEnumerator GetEnumeratorCore()
		{
			return GetEnumerator();
		}
	}
}
