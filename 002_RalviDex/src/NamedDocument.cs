/*
 * Pairs a string name with a BsonDocument; the constructor routes both through the setters, which
 * store the values as given, so either can be replaced later.
 */
using MongoDB.Bson;

/// <summary>
/// A document with a name.
/// </summary>
internal sealed class NamedDocument
{
    private string _DocId;

    private BsonDocument _Document;

    public NamedDocument(string docId, BsonDocument document)
    {
        this.SetName(docId);
        this.SetDocument(document);
    }

    public string GetName()
    {
        return _DocId;
    }

    public void SetName(string value)
    {
        _DocId = value;
    }

    public BsonDocument GetDocument()
    {
        return _Document;
    }

    public void SetDocument(BsonDocument value)
    {
        _Document = value;
    }
}
