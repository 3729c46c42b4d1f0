/*
 * Serves one in-memory BsonDocument as a document source, and its field names come from that
 * single document alone.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

class SingleDocumentSource : IDocumentSource
{
    private readonly BsonDocument _document;

    internal SingleDocumentSource(BsonDocument document)
    {
        this._document = document;
    }

    public IEnumerable<BsonDocument> GetDocuments()
    {
        // With no null check, a null document is yielded as one null element.
        yield return this._document;
    }
    public async Task<IEnumerable<string>> GetDocumentNamesAsync()
    {
        return await BsonConverter.GetFieldPathsAsync(new List<BsonDocument>(){this._document}, 1000);
    }
    public void SetDocumentNames(IEnumerable<string> fields)
    {
    }
}
