using System.Collections.Generic;
using MongoDB.Bson;

/// <summary>
/// Takes export options and a font, loads one or many BsonDocuments with a readOnly flag, and
/// returns its toolbar.
/// </summary>
internal interface IDocumentEditor4
{
    void ApplySettings(ExportOptions2 options);
    void SetFont(string fontName, int fontSize);
    void LoadDocuments(IEnumerable<BsonDocument> documents, bool readOnly);
    void LoadDocument(BsonDocument document, bool readOnly);
    IColumnView GetToolbar();
}
