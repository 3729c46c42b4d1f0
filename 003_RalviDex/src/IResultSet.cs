/*
 * Holds a list of result documents that can be set, cleared and read. It answers status queries
 * (empty, has next, complete, valid), reports format settings, a name and a count, and offers two
 * handler subscriptions.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IResultSet
{
	void SetDocuments(IList<BsonDocument> documents);

	void Clear();

	[SpecialName]
	IList<BsonDocument> GetDocuments();

	[SpecialName]
	bool IsEmpty();

	/// <summary>
	/// The empty state has its own setter, so it can be written without passing any documents.
	/// </summary>
	[SpecialName]
	void SetEmpty(bool empty);

	[SpecialName]
	IDocument GetReader();

	[SpecialName]
	bool HasNext();

	[SpecialName]
	bool IsComplete();

	[SpecialName]
	bool IsValid();

	[SpecialName]
	UuidRepresentation GetMode();

	[SpecialName]
	DateTimeFormat GetReadMode();

	[SpecialName]
	FieldsOrder GetLevel();

	[SpecialName]
	string GetName();

	[SpecialName]
	int GetCount();

	[SpecialName]
	void AddHandler(StateHandler handler);

	[SpecialName]
	void RemoveHandler(StateHandler handler);

	[SpecialName]
	void AddNextHandler(LayoutHandler handler);

	[SpecialName]
	void RemoveNextHandler(LayoutHandler handler);
}
