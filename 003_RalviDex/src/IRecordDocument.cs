/*
 * Widget loaded with a database, collection, filter, projection, position and BSON document. It
 * reads and writes that document as text and shows errors. It exposes save, cancel, navigation,
 * refresh and format controls, plus a saved event subscribed through Add/Remove.
 */
using MongoDB.Bson;

internal interface IRecordDocument : IWidget
{
	void Activate();

	void Deactivate();

	void Reset();

	void Load(string database, string collection, string filter, string projection, int position, BsonDocument document);

	void ShowError(string message);

	IColumnView GetSaveButton();

	IColumnView GetCancelButton();

	IColumnView GetPreviousButton();

	IColumnView GetNextButton();

	IColumnView GetRefreshButton();

	ITaggable GetFormatBinding();

	string GetDocumentText();

	void SetDocumentText(string text);

	void AddDocumentSaved(ActionRequestedHandler handler);

	void RemoveDocumentSaved(ActionRequestedHandler handler);
}
