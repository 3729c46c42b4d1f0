/*
 * Declares a query runner over BSON documents. SetUpdater plugs in an IBsonUpdater, and the
 * document and field calls here line up with its operations, though some differ in shape. Results
 * come in through SetSource, then SetDocuments for each batch, then SetStatus, while BeginQuery
 * and Detach take no arguments. It also exposes query and projection text, execute and cancel
 * controls, read-only display and connection settings, and Started, Finished, Changed and Failed
 * subscriptions.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal interface IQueryExecutor
{
	/// <summary>
	/// The IBsonUpdater given here has insert, update, delete, find, set and remove members that
	/// match the calls below.
	/// </summary>
	void SetUpdater(IBsonUpdater updater);

	void InsertDocument(BsonDocument document);

	void UpdateDocument(BsonDocument document);

	/// <summary>
	/// This call takes an enumeration of ids, while IBsonUpdater.DeleteDocument takes a single id,
	/// so one call here can name several documents.
	/// </summary>
	void DeleteDocuments(IEnumerable<BsonValue> ids);

	/// <summary>
	/// FindDocument here, and RemoveField below, add a ModeKind argument that the IBsonUpdater
	/// versions do not have.
	/// </summary>
	BsonDocument FindDocument(BsonValue id, string field, BsonValue value, ModeKind mode);

	/// <summary>
	/// The value is a BsonValue here, where IBsonUpdater.SetFieldValue takes a bool.
	/// </summary>
	void SetFieldValue(BsonValue id, string field, BsonValue value);

	void RemoveField(BsonValue id, string field, bool flag, ModeKind mode);

	/// <summary>
	/// SetSource starts a new result from the server (and the collection or view) with the
	/// projected field names; SetDocuments hands on each batch, SetStatus ends it with the error
	/// (empty on success) and a summary.
	/// </summary>
	void SetSource(IServer server, IEnumerable<string> names);

	void SetSource(IServer server, IDocumentStore store, IEnumerable<string> names);

	void SetDocuments(IList<BsonDocument> documents);

	void SetStatus(string error, string summary);

	void BeginQuery();

	void Detach();

	/// <summary>
	/// QueryText and ProjectionText return StringValue objects rather than plain strings.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	StringValue QueryText();

	[System.Runtime.CompilerServices.SpecialName]
	StringValue ProjectionText();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl ExecuteCommand();

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl CancelCommand();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasSsl();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasAuthentication();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasCompression();

	[System.Runtime.CompilerServices.SpecialName]
	AuthenticationMode AuthMode();

	[System.Runtime.CompilerServices.SpecialName]
	DateTimeFormat DateFormat();

	/// <summary>
	/// PageSize and Limit are plain ints, and the interface sets no range for either.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	int PageSize();

	[System.Runtime.CompilerServices.SpecialName]
	FieldOrder SortOrder();

	[System.Runtime.CompilerServices.SpecialName]
	string DatabaseName();

	[System.Runtime.CompilerServices.SpecialName]
	int Limit();

	[System.Runtime.CompilerServices.SpecialName]
	bool WrapText();

	/// <summary>
	/// FieldNames has the IEnumerable&lt;string&gt; type that both SetSource overloads take as
	/// names.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	IEnumerable<string> FieldNames();

	[System.Runtime.CompilerServices.SpecialName]
	bool IsEditable();

	/// <summary>
	/// The four subscription pairs each use their own delegate type, Delegate58 through Delegate61,
	/// so a handler written for one cannot be passed to another.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddStarted(Delegate58 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveStarted(Delegate58 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddFinished(Delegate59 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveFinished(Delegate59 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddChanged(Delegate60 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveChanged(Delegate60 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddFailed(Delegate61 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveFailed(Delegate61 handler);
}
