/*
 * Public store contract over a MongoDB collection of BsonDocument, covering insert, save, delete,
 * update and increment by id, plus counting and sizing by field.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System.Runtime.CompilerServices;

public interface IMongoStore : IItem, IBindable2
{
	MongoCollection<BsonDocument> Collection();

	ItemCollection2<IOwnedNode> Results();

	void Drop(string name);

	IOwnedNode Find(IndexModel index);

	void Rename(string name);

	/// <summary>
	/// Describe takes two flags, one named for details and one for indexes, and returns a
	/// BsonDocument.
	/// </summary>
	BsonDocument Describe(bool includeDetails, bool includeIndexes);

	BsonDocument Document();

	void Insert(BsonDocument document);

	void Save(BsonDocument document);

	void Delete(BsonValue id);

	BsonDocument Update(BsonValue id, string field, BsonValue value);

	/// <summary>
	/// Count and Size each have a Where variant that additionally takes a BsonDocument query.
	/// </summary>
	long Count(string field, BsonValue value);

	long CountWhere(string field, BsonValue value, BsonDocument query);

	void Increment(BsonValue id, string field, bool flag);

	long Size(string field);

	long SizeWhere(string field, BsonDocument query);

	string Title2
	{
		get;
	}

	CollectionInfo Options
	{
		get;
	}
}
