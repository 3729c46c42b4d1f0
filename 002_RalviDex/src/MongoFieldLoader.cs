using System;
using System.Collections.Generic;
using System.Text;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Linq;
using System.Threading.Tasks;

// Internal Classes
//------------------------------------------------------------------------------------------------------------------------
#region Internal Classes

/// <summary>
/// The Documents Query Client.
/// </summary>
internal sealed class MongoFieldLoader : IDocumentSource2
{
    /// <summary>
    /// The list of fields when enumerating the document's fields.
    /// </summary>
    private List<String> _FieldsList;

    /// <summary>
    /// The editor that provides the collection.
    /// </summary>
    private readonly IUserEditor _UserEditor;

    /// <summary>
    /// The filter.
    /// </summary>
    private readonly BsonDocument _Filter;

    /// <summary>
    /// The Projection.
    /// </summary>
    private readonly BsonDocument _Projection;

    /// <summary>
    /// The Sorting.
    /// </summary>
    private readonly BsonDocument _Sorting;

    /// <summary>
    /// The Limit.
    /// </summary>
    private readonly int _Limit;

    /// <summary>
    /// The Skip
    /// </summary>
    private readonly int _Skip;

    /// <summary>
    /// The collection handle, used when no editor is given.
    /// </summary>
    private readonly ICollectionHandle _CollectionHandle;

    /// <summary>
    /// Constructor
    /// </summary>
    internal MongoFieldLoader(IUserEditor editor)
    {
        _UserEditor = editor;
    }

    /// <summary>
    /// Constructor for using a collection handle.
    /// </summary>
    internal MongoFieldLoader(ICollectionHandle collectionHandle)
    {
        _CollectionHandle = collectionHandle;
    }

    /// <summary>
    /// Public Constructor
    /// </summary>
    public MongoFieldLoader(IUserEditor editor, BsonDocument filter, BsonDocument projection, BsonDocument sorting, int limit, int skip)
        : this(editor)
    {
        _Filter = filter;
        _Projection = projection;
        _Sorting = sorting;
        _Limit = limit;
        _Skip = skip;
    }

    /// <summary>
    /// Public Constructor for using a collection handle.
    /// </summary>
    public MongoFieldLoader(ICollectionHandle collectionHandle, BsonDocument filter, BsonDocument projection, BsonDocument sorting, int limit, int skip)
        : this(collectionHandle)
    {
        _Filter = filter;
        _Projection = projection;
        _Sorting = sorting;
        _Limit = limit;
        _Skip = skip;
    }

    /// <summary>
    /// Enumerates the documents of the query.
    /// </summary>
    public IEnumerable<BsonDocument> GetDocuments()
    {
        return this.EnumerateDocuments(_Limit, _Skip);
    }

    /// <summary>
    /// Enumerates the documents of the query with the given limit and skip.
    /// </summary>
    private IEnumerable<BsonDocument> EnumerateDocuments(int limit, int skip)
    {
        // An editor, when given, always wins over the collection handle; the handle is only used
        // when the editor is null.
        IMongoCollection<BsonDocument> mongoCollection = _UserEditor != null ? _UserEditor.GetCollection() : _CollectionHandle.GetMongoCollection();
        // A null filter queries the whole collection through an empty filter.
        IFindFluent<BsonDocument, BsonDocument> findFluent = (_Filter != null) ? mongoCollection.Find(FilterFactory.FromDocument(_Filter)) : mongoCollection.Find(FilterFactory.Empty());

        if (_Projection != null)
        {
            // Project returns a new fluent object, so the result is assigned back to keep the
            // projection.
            findFluent = findFluent.Project(_Projection);
        }

        if (_Sorting != null)
        {
            findFluent.Sort(_Sorting);
        }

        // Zero or a negative limit means no limit is applied.
        if (limit > 0)
        {
            findFluent.Limit(limit);
        }

        // Zero or a negative skip means no documents are skipped.
        if (skip > 0)
        {
            findFluent.Skip(skip);
        }

        // The query runs lazily, only as the caller enumerates the result.
        return findFluent.ToEnumerable<BsonDocument>();
    }

    /// <summary>
    /// Gets the fields async.
    /// </summary>
    public async Task<IEnumerable<String>> GetNamesAsync()
    {
        // Runs the field collection on a worker task, because it may enumerate up to a thousand
        // documents.
        return await Task.Factory.StartNew(GetFieldList);
    }

    /// <summary>
    /// Sets the field names.
    /// </summary>
    public void SetNames(IEnumerable<String> fieldList)
    {
        _FieldsList = new List<String>(fieldList);
    }

    /// <summary>
    /// Collects the field names of the queried documents.
    /// </summary>
    private IEnumerable<String> GetFieldList()
    {
        // Fields the projection keeps go in the required list, and fields it excludes go in the
        // remove list.
        List<String> reqFieldList = new List<String>();
        List<String> removeList = new List<string>();
        // 1. Get list of columns.
        if (_Projection != null)
        {
            foreach (BsonElement element in _Projection)
            {
                // Only a boolean false or an Int32 zero counts as an exclusion; any other value,
                // such as a double zero, counts as an inclusion.
                if ((element.Value.IsBoolean && (bool)element.Value == false)
                    || (element.Value.IsInt32 && (int)element.Value == 0))
                {
                    removeList.Add(element.Name);
                }
                else
                {
                    reqFieldList.Add(element.Name);
                }
            }

            // With a pure inclusion projection, the field names are known without reading any
            // documents.
            if (removeList.Count == 0)
            {
                // no columns were excluded, so the fixed field goes first unless it is already in the required field list.
                if (!reqFieldList.Contains(StringLookup.GetString(-1399715747)))
                {
                    reqFieldList.Insert(0, StringLookup.GetString(-1399715747));
                }

                return reqFieldList;
            }
        }

        // we will enumerate documents to collect their field names.

        int limit = 1000;

        // Reads at most 1000 documents, or fewer when the query has a smaller positive limit. For
        // example, a limit of 50 reads 50 and a limit of 0 reads 1000.
        if (_Limit > 0 && _Limit < limit)
        {
            limit = _Limit;
        }

        // The skip stays the same so the sampled documents match what the query returns.
        List<String> fieldList = new List<String>(BsonConverter.GetFieldPaths(EnumerateDocuments(limit, _Skip), 3000));

        // Remove First.
        foreach (String fieldName in removeList)
        {
            // Excluded fields are removed before the required fields are added, so a name in both
            // lists stays in the result.
            fieldList.Remove(fieldName);
        }

        // Add these only if not already added.
        foreach (String fieldName in reqFieldList)
        {
            // Required fields missing from the sampled documents are still appended at the end,
            // without duplicates.
            if (!fieldList.Contains(fieldName))
            {
                fieldList.Add(fieldName);
            }
        }

        return fieldList;
    }
}

#endregion Internal Classes
