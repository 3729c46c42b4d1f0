/*
 * Writes documents to a collection, with the writing placed between BeginWrite and EndWrite. It
 * has setters for a named limit, three boolean flags and a list of names, and gives access to two
 * label handles and four reader-setting editors. Nine handler subscriptions are exposed, each as
 * an Add and Remove pair with its own delegate type.
 */
using MongoDB.Bson;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public interface ICollectionWriter
{
	void BeginWrite();

	void EndWrite();

	void InsertDocuments(IEnumerable<BsonDocument> documents);

	void ApplyClassMap(WriteOptions options);

	void SetLimitValue(string name, int value);

	void SetFlagOne(bool value);

	void SetFlagTwo(bool value);

	void SetNames(IEnumerable<string> names);

	void SetFlagThree(bool value);

	/// <summary>
	/// These SpecialName members are plain methods, not properties, so callers use parentheses.
	/// </summary>
	[SpecialName]
	ILabelHandle Writer();

	[SpecialName]
	ILabelHandle WriterAlternate();

	[SpecialName]
	ITextEdit ReaderSettingsPrimary();

	[SpecialName]
	ITextEdit ReaderSettingsSecondary();

	[SpecialName]
	ITextEdit ReaderSettingsTertiary();

	[SpecialName]
	ITextEdit ReaderSettingsQuaternary();

	/// <summary>
	/// Delegate types do not follow the event names: the write handler is an InsertDocumentHandler
	/// and the close handler is a FindHandler. A subscriber must pass the type that each pair
	/// declares.
	/// </summary>
	[SpecialName]
	void AddWriteHandler(InsertDocumentHandler handler);

	[SpecialName]
	void RemoveWriteHandler(InsertDocumentHandler handler);

	[SpecialName]
	void AddFlushHandler(UpdateDocumentHandler handler);

	[SpecialName]
	void RemoveFlushHandler(UpdateDocumentHandler handler);

	[SpecialName]
	void AddCommitHandler(DeleteDocumentsHandler handler);

	[SpecialName]
	void RemoveCommitHandler(DeleteDocumentsHandler handler);

	[SpecialName]
	void AddRollbackHandler(ReplaceDocumentHandler handler);

	[SpecialName]
	void RemoveRollbackHandler(ReplaceDocumentHandler handler);

	[SpecialName]
	void AddAbortHandler(UnsetFieldHandler handler);

	[SpecialName]
	void RemoveAbortHandler(UnsetFieldHandler handler);

	[SpecialName]
	void AddRetryHandler(SetFlagHandler handler);

	[SpecialName]
	void RemoveRetryHandler(SetFlagHandler handler);

	[SpecialName]
	void AddTimeoutHandler(NameChangedHandler handler);

	[SpecialName]
	void RemoveTimeoutHandler(NameChangedHandler handler);

	[SpecialName]
	void AddDisposeHandler(FieldValueHandler handler);

	[SpecialName]
	void RemoveDisposeHandler(FieldValueHandler handler);

	[SpecialName]
	void AddCloseHandler(FindHandler handler);

	[SpecialName]
	void RemoveCloseHandler(FindHandler handler);
}
