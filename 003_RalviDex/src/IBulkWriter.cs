/*
 * Stages BSON writes of several kinds: inserts, field and flag updates, removals by name, index
 * assignments and collection renames, with a Commit method beside them. It also exposes reader and
 * writer objects and write settings such as ordering, acknowledgement, batch size and UUID
 * representation. It holds replaceable IKeyRemover and IFieldSetter helpers and four handler
 * subscriptions, for completion, failure, progress and cancellation.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IBulkWriter
{
	void AddMapping(IBsonUpdater updater);

	void InsertDocument(BsonDocument document);

	void InsertDocuments(BsonDocument document);

	void InsertValues(IEnumerable<BsonValue> values);

	/// <summary>
	/// UpdateValue is the only update here that returns a BsonDocument and takes a ViewMatchMode;
	/// UpdateValues takes no mode and returns nothing.
	/// </summary>
	BsonDocument UpdateValue(BsonValue id, string field, BsonValue value, ViewMatchMode mode);

	void UpdateValues(BsonValue id, string field, BsonValue value);

	void UpdateFlag(BsonValue id, string field, bool value, ViewMatchMode mode);

	void RemoveByName(string name);

	void SetValueByName(string name, BsonValue value);

	void SetIndexes(IServer entity, IEnumerable<string> names);

	void SetIndexesWithKeys(IServer entity, ICollectionHandle handle, IEnumerable<string> names);

	void SetDocumentList(IList<BsonDocument> documents);

	void RenameCollection(string oldName, string newName);

	void Clear();

	IList<BsonDocument> GetDocuments(string name);

	void Commit();

	/// <summary>
	/// The members from here on carry SpecialName but are declared as methods, so callers invoke
	/// them with parentheses, not as properties.
	/// </summary>
	[SpecialName]
	ColorBrush GetWriter();

	[SpecialName]
	ColorBrush GetWriterAlt();

	[SpecialName]
	IDocument GetReader();

	[SpecialName]
	IDocument GetReaderAlt();

	[SpecialName]
	bool IsBulk();

	[SpecialName]
	bool IsOrdered();

	[SpecialName]
	bool IsAcknowledged();

	[SpecialName]
	UuidRepresentation GetWriteMode();

	[SpecialName]
	DateTimeFormat GetReadMode();

	[SpecialName]
	int GetBatchSize();

	[SpecialName]
	FieldsOrder GetLevel();

	[SpecialName]
	string GetName();

	[SpecialName]
	int GetCount();

	[SpecialName]
	bool HasErrors();

	[SpecialName]
	IEnumerable<string> GetNames();

	[SpecialName]
	bool HasMore();

	/// <summary>
	/// These get/set pairs let the remover and setter helpers be read and swapped; IKeyRemover and
	/// IFieldSetter each declare a single method.
	/// </summary>
	[SpecialName]
	IKeyRemover GetRemover();

	[SpecialName]
	void SetRemover(IKeyRemover remover);

	[SpecialName]
	IFieldSetter GetSetter();

	[SpecialName]
	void SetSetter(IFieldSetter setter);

	/// <summary>
	/// Each Add handler method below has a matching Remove method that takes the same delegate
	/// type.
	/// </summary>
	[SpecialName]
	void AddCompletedHandler(ApplyQueryHandler handler);

	[SpecialName]
	void RemoveCompletedHandler(ApplyQueryHandler handler);

	[SpecialName]
	void AddFailedHandler(DocumentsHandler handler);

	[SpecialName]
	void RemoveFailedHandler(DocumentsHandler handler);

	[SpecialName]
	void AddProgressHandler(NameHandler handler);

	[SpecialName]
	void RemoveProgressHandler(NameHandler handler);

	[SpecialName]
	void AddCancelHandler(CountHandler handler);

	[SpecialName]
	void RemoveCancelHandler(CountHandler handler);
}
