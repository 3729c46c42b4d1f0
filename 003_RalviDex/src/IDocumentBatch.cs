/*
 * Declares a holder for a List of BsonDocument that LoadDocuments fills and Documents reads back.
 * It also carries an IsLoaded flag that callers can set, an IToggleControl refresh action,
 * read-only connection flags and modes, and a StateChanged subscription pair that takes
 * ModelEventHandler.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal interface IDocumentBatch
{
	void LoadDocuments(List<BsonDocument> documents);

	[System.Runtime.CompilerServices.SpecialName]
	List<BsonDocument> Documents();

	[System.Runtime.CompilerServices.SpecialName]
	bool IsLoaded();

	/// <summary>
	/// The loaded flag has its own setter, so callers can change it apart from calling
	/// LoadDocuments.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void SetIsLoaded(bool value);

	[System.Runtime.CompilerServices.SpecialName]
	IToggleControl RefreshAction();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasSsl();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasAuthentication();

	[System.Runtime.CompilerServices.SpecialName]
	bool HasCompression();

	[System.Runtime.CompilerServices.SpecialName]
	AuthenticationMode AuthMode();

	/// <summary>
	/// ConnectionType is typed DateTimeFormat and ReadPreference is typed FieldOrder; callers get
	/// these types as declared.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	DateTimeFormat ConnectionType();

	[System.Runtime.CompilerServices.SpecialName]
	FieldOrder ReadPreference();

	[System.Runtime.CompilerServices.SpecialName]
	void AddStateChanged(ModelEventHandler handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveStateChanged(ModelEventHandler handler);
}
