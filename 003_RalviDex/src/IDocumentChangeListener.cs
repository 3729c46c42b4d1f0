using MongoDB.Bson;

/// <summary>
/// Receives export requests for a collection, a collection handle, or a collection with a query,
/// projection and sort.
/// </summary>
internal interface IDocumentChangeListener
{
	void OnEntityAdded(IMongoStore nodeParam);

	void OnDocumentAdded(ICollectionHandle nodeParam);

	void OnEntityChanged(IMongoStore nodeParam, BsonDocument queryParam, BsonDocument otherOptions, BsonDocument sortParam);
}
