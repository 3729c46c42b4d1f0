/*
 * Owned tree node built around one MongoDB collection of BsonDocument, which it returns through
 * the driver's MongoCollection type. It also returns pages of IRecordEntry, and stats and options
 * as raw BsonDocuments. It declares insert, save, remove-by-id, find-and-modify, count and
 * field-update calls, each keyed by a BsonValue id or a field name.
 */
using MongoDB.Bson;
using MongoDB.Driver;

internal interface ICollectionStore : ITreeNode, IOwned
{
	MongoCollection<BsonDocument> GetCollection();

	ItemCollection5<IRecordEntry> GetPages();

	void SetCollectionName(string name);

	IRecordEntry CreatePage(IndexModel index);

	void RemoveIndex(string name);

	BsonDocument GetStats(bool scale, bool verbose);

	BsonDocument GetOptions();

	void InsertDocument(BsonDocument document);

	void SaveDocument(BsonDocument document);

	void RemoveById(BsonValue id);

	BsonDocument FindAndModify(BsonValue id, string field, BsonValue value);

	long CountMatching(string field, BsonValue value);

	/// <summary>
	/// Same as CountMatching except for the extra BsonDocument filter argument.
	/// </summary>
	long CountMatchingWithFilter(string field, BsonValue value, BsonDocument filter);

	void UpdateField(BsonValue id, string field, bool unset);

	long CountFields(string field);

	/// <summary>
	/// Counts by field name and a filter document, with no value argument, unlike
	/// CountMatchingWithFilter.
	/// </summary>
	long CountFiltered(string field, BsonDocument filter);

	string DatabaseName
	{
		get;
	}

	CollectionOptions ConnectionInfo
	{
		get;
	}
}
