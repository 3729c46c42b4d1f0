/*
 * Immutable pair of a query's documents and its text output, read by the LINQ view model after a
 * run. The text must not be null; the document list may be null.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

internal class QueryResult
{
    private readonly IList<BsonDocument> documents;

    private readonly string resultText;

    internal QueryResult(IList<BsonDocument> documents, string resultText)
    {
        if (resultText == null)
        {
            throw new ArgumentNullException("resultText");
        }

        // Stores the caller's list reference as given rather than a copy.
        this.documents = documents;
        this.resultText = resultText;
    }

    internal IList<BsonDocument> Documents()
    {
        return this.documents;
    }

    public string ResultText()
    {
        return this.resultText;
    }
}
