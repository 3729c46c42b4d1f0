/*
 * Declares document-level and field-level operations on BSON data: insert, update and delete whole
 * documents, find one, and add, set or remove single fields. Ids are typed as BsonValue, so any
 * BSON type can act as the key. The two add calls take no id at all, and Name returns a plain
 * string.
 */
using MongoDB.Bson;

internal interface IBsonUpdater
{
	void InsertDocument(BsonDocument document);

	void UpdateDocument(BsonDocument document);

	void DeleteDocument(BsonValue id);

	BsonDocument FindDocument(BsonValue id, string field, BsonValue value);

	void AddField(string field, BsonValue value);

	void AddFieldMatching(string field, BsonValue value);

	/// <summary>
	/// The third argument is a bool, not a BsonValue, so only true or false can pass through this
	/// call.
	/// </summary>
	void SetFieldValue(BsonValue id, string field, bool flag);

	void RemoveField(BsonValue id, string field, bool flag);

	/// <summary>
	/// RemoveField and RemoveFieldMatching have the same signature, so nothing in the types keeps a
	/// caller from passing arguments meant for one to the other.
	/// </summary>
	void RemoveFieldMatching(BsonValue id, string field, bool flag);

	[System.Runtime.CompilerServices.SpecialName]
	string Name();
}
