/*
 * Wraps an in-memory list of BSON documents as a document source. Field names are computed by
 * BsonConverter from the documents, with 1000 passed along.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

internal class DocumentBatch : IDocumentSource
{
    private readonly List<BsonDocument> documents;

    internal DocumentBatch(List<BsonDocument> documents)
    {
        this.documents = documents;
    }

    public IEnumerable<BsonDocument> GetDocuments()
    {
        return this.documents;
    }

    public async Task<IEnumerable<string>> GetDocumentNamesAsync()
    {
        return await BsonConverter.GetFieldPathsAsync(documents, 1000);
    }

    /// <summary>
    /// Supplied names are not stored; GetDocumentNamesAsync always recomputes them from the
    /// documents.
    /// </summary>
    public void SetDocumentNames(IEnumerable<string> resultList)
    {
    }
}
