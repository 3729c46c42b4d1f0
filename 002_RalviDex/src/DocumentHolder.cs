/// <summary>
/// Holds one MongoDB BsonDocument, which is null until SetDocument is called from inside the
/// assembly.
/// </summary>
internal sealed class DocumentHolder : NamedItem4
{
    private MongoDB.Bson.BsonDocument ConnectCommand;
    public DocumentHolder()
    {
    }

    public MongoDB.Bson.BsonDocument GetDocument()
    {
        return ConnectCommand;
    }
    internal void SetDocument(MongoDB.Bson.BsonDocument value)
    {
        ConnectCommand = value;
    }
}
