/*
 * Serves a fixed sequence of BSON documents as a document source, returning it as given and
 * deriving names from it with BsonConverter.GetFieldPathsAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

internal sealed class DocumentBatchReader : IDocumentSource2
{
    private readonly IEnumerable<BsonDocument> _enumerable;

    internal DocumentBatchReader(IEnumerable<BsonDocument> enumerable)
    {
        _enumerable = enumerable;
    }

    public IEnumerable<BsonDocument> GetDocuments()
    {
        return _enumerable;
    }

    public async Task<IEnumerable<string>> GetNamesAsync()
    {
        var list = await BsonConverter.GetFieldPathsAsync(_enumerable, 1000);
        return list;
    }

    /// <summary>
    /// Names passed in here are ignored.
    /// </summary>
    public void SetNames(IEnumerable<string> names)
    {
    }
}
