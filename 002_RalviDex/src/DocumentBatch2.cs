/*
 * Presents one BsonDocument as a document source. Enumerating yields that document once, and field
 * names come from BsonConverter applied to a one-element list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MongoDB.Bson;

internal sealed class DocumentBatch2 : IDocumentSource2 {
    private readonly BsonDocument document;

    internal DocumentBatch2(BsonDocument document) {
        this.document = document;
    }

    public IEnumerable<BsonDocument> GetDocuments() {
        yield return document;
    }

    public async Task<IEnumerable<string>> GetNamesAsync() {
        return await BsonConverter.GetFieldPathsAsync(new List<BsonDocument> { document }, 1000);
    }

    /// <summary>
    /// Names given here are discarded, so GetNamesAsync always derives them from the document.
    /// </summary>
    public void SetNames(IEnumerable<string> names) {
    }
}
