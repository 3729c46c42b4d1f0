/*
 * Pairs a list of BSON documents with a collection name. The name must not be null, while the list
 * is stored as given.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class DocumentBatch
{
    private readonly IList<BsonDocument> docs;
    private readonly string name;

    internal DocumentBatch(IList<BsonDocument> docs, string name)
    {
        if (name == null)
        {
            throw new System.ArgumentNullException("name");
        }

        // Kept by reference, so later changes by the caller show through GetDocuments.
        this.docs = docs;
        this.name = name;
    }

    internal IList<BsonDocument> GetDocuments()
    {
        return docs;
    }

    public string GetCollectionName()
    {
        return name;
    }
}
