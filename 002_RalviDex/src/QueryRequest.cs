/*
 * Holds a filter document, null until SetFilterDocument runs, and one sort-field list created with
 * the object; GetSortFields returns that same list for callers to edit.
 */
using System.Collections.Generic;
using MongoDB.Bson;

internal sealed class QueryRequest : NamedItem4
{
    private BsonDocument _filterDocument;
    private readonly IList<NamedValue2> _sortFields = new List<NamedValue2>();

    public QueryRequest()
    {
    }

    public BsonDocument GetFilterDocument()
    {
        return _filterDocument;
    }

    internal void SetFilterDocument(BsonDocument value)
    {
        _filterDocument = value;
    }

    public IList<NamedValue2> GetSortFields()
    {
        return _sortFields;
    }
}
