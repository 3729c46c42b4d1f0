/// <summary>
/// Holds input either as a list of BSON documents or as a source string, depending on which
/// constructor ran. The other field keeps its default: null for the list, empty for the string.
/// </summary>
internal sealed class DocumentSource2
{
    internal DocumentSource2(System.Collections.Generic.List<MongoDB.Bson.BsonDocument> documents)
    {
        // Null is rejected only at construction; SetDocuments and SetSource accept null later.
        SetDocuments(documents ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399404355)));
    }

    internal DocumentSource2(string source)
    {
        SetSource(source ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399404352)));
    }

    internal System.Collections.Generic.List<MongoDB.Bson.BsonDocument> GetDocuments()
    {
        return documents;
    }

    internal void SetDocuments(System.Collections.Generic.List<MongoDB.Bson.BsonDocument> value)
    {
        documents = value;
    }

    internal string GetSource()
    {
        return source;
    }

    internal void SetSource(string value)
    {
        source = value;
    }

    private System.Collections.Generic.List<MongoDB.Bson.BsonDocument> documents;
    private string source = string.Empty;
}
