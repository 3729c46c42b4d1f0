/*
 * Dialog node that edits a BsonDocument, optionally read-only, and hands back the edited result
 * through GetResultDocument.
 */
using System.Runtime.CompilerServices;
using MongoDB.Bson;

public interface IDocumentNode : INode
{
	bool EditDocument(BsonDocument document, bool readOnly);

	void SetEditorFont(string fontName, int fontSize);

	[SpecialName]
	BsonDocument GetResultDocument();
}
