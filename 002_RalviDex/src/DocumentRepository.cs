/*
 * Reads BsonDocument records from collections that IMongoStore resolves by name. It can fetch all
 * documents, one by id, or an asynchronous filtered, sorted and paged set. The constructor rejects
 * null arguments with ArgumentNullException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed class DocumentRepository : IPageQuery2
{
    private readonly IDocumentEntry entry;
    private readonly IMongoStore store;

    internal DocumentRepository(IDocumentEntry entry, IMongoStore store)
    {
      if (entry == null)
        throw new ArgumentNullException(StringLookup.GetString(-1399441447));
      if (store == null)
        throw new ArgumentNullException(StringLookup.GetString(-1399441428));
      this.entry = entry;
      this.store = store;
    }

    public IEnumerable<BsonDocument> FindDocuments(string collectionName)
    {
      // The empty filter matches every document, and results are read as the returned sequence is
      // enumerated.
      return store.GetCollection(collectionName).Find(FilterFactory.Empty()).ToEnumerable(new CancellationToken());
    }

    public BsonDocument FindById(string collectionName, BsonObjectId id)
    {
      // FirstOrDefault yields null when no document has this id.
      return store.GetCollection(collectionName).Find(FilterFactory.ById(id)).FirstOrDefault(new CancellationToken());
    }

    public async Task<IEnumerable<BsonDocument>> FindDocuments(string collectionName, BsonDocument filter, BsonDocument sort, int limit, int skip, CancellationToken cancellationToken)
    {
      IMongoCollection<BsonDocument> collection = store.GetCollection(collectionName);
      // A null or empty filter or sort counts as absent. Limit and skip apply only when positive,
      // so 0 or a negative value means no limit or no skip.
      IFindFluent<BsonDocument, BsonDocument> query = filter != null && filter.ElementCount != 0
        ? collection.Find(FilterFactory.FromDocument(filter))
        : collection.Find(FilterFactory.Empty());
      if (sort != null && sort.ElementCount != 0)
        query.Sort(sort);
      if (limit > 0)
        query.Limit(limit);
      if (skip > 0)
        query.Skip(skip);
      // The token covers only opening the cursor; later batches are fetched during enumeration
      // with a default token.
      IAsyncCursor<BsonDocument> cursor = await query.ToCursorAsync(cancellationToken);
      return cursor.ToEnumerable(new CancellationToken());
    }
}
