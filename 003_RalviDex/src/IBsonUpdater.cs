/*
 * Builds or changes BSON content. It takes whole documents, single values and field values, and
 * sets boolean flags that are keyed by a document id and a field name.
 */
using MongoDB.Bson;
using System.Runtime.CompilerServices;

internal interface IBsonUpdater
{
	void SetDocument(BsonDocument document);

	void MergeDocument(BsonDocument document);

	void SetValue(BsonValue value);

	/// <summary>
	/// Unlike the void setters, this method returns a BsonDocument built from the id, field and
	/// value it is given.
	/// </summary>
	BsonDocument BuildUpdate(BsonValue id, string field, BsonValue value);

	void SetField(string field, BsonValue value);

	void SetFieldValue(string field, BsonValue value);

	void SetOption(BsonValue id, string field, bool value);

	void SetFlag(BsonValue id, string field, bool value);

	void SetNamedFlag(BsonValue id, string field, bool value);

	[SpecialName]
	string Name();
}
