using MongoDB.Bson;

/// <summary>
/// The edit-document dialog AppBootstrap registers (EditDocumentForm): edits or duplicates a
/// document as JSON and hands back the result. Written from EditDocumentForm's members; the other
/// naming's workspace interface of the same name is IDocumentEditor5 (IDocumentEditor.cs).
/// </summary>
internal interface IDocumentEditor
{
	/// <summary>
	/// True when the user confirmed a valid document (with the same _id when not duplicating).
	/// </summary>
	bool EditDocument(BsonDocument document, bool duplicate);

	void SetFont(string fontName, int fontSize);

	BsonDocument GetResultDocument();
}
