using MongoDB.Bson;

/// <summary>
/// Opens the export wizard for a database, a collection or a loaded result (NamedResultWriter).
/// </summary>
internal interface IEventBus
{
	void RegisterDatabase(IMongoStore propertyToProcess);

	void RegisterCollection(IDocumentStore propertyToProcess);

	void RegisterDatabaseWithOptions(IMongoStore propertyToProcess, BsonDocument query, BsonDocument fields, BsonDocument sort);

	void RegisterCollectionWithOptions(IDocumentStore propertyToProcess, BsonDocument query, BsonDocument fields, BsonDocument sort);

	void Submit(IDocumentLoader operationResultsToProcess);

	string Name { get; set; }
}
