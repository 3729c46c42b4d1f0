/*
 * Builds a find with the legacy MongoDB driver's cursor API on a collection taken from either an
 * IMongoStore or an IDocumentStore. GetDocuments returns the whole result. GetNamesAsync works
 * out, in a separate task, which field paths to show: it uses the projection alone or a sample of
 * up to 1000 documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

class CommandRequest : IDocumentLoader
{
    private readonly BsonDocument _filterDocument;
    private readonly BsonDocument _fieldsDocument;
    private readonly BsonDocument _sortDocument;
    private readonly IMongoStore _collectionStore;
    private readonly IDocumentStore _collectionHandle;
    private List<string> _listFields;

    internal CommandRequest(IMongoStore collectionStore)
    {
        this._collectionStore = collectionStore;
    }
    internal CommandRequest(IDocumentStore collectionHandle)
    {
        this._collectionHandle = collectionHandle;
    }

    public CommandRequest(IMongoStore collectionStore, BsonDocument filterDocument, BsonDocument fieldsDocument, BsonDocument sortDocument) : this(collectionStore)
    {
        this._filterDocument = filterDocument;
        this._fieldsDocument = fieldsDocument;
        this._sortDocument = sortDocument;
    }
    public CommandRequest(IDocumentStore collectionHandle, BsonDocument filterDocument, BsonDocument fieldsDocument, BsonDocument sortDocument) : this(collectionHandle)
    {
        this._filterDocument = filterDocument;
        this._fieldsDocument = fieldsDocument;
        this._sortDocument = sortDocument;
    }
    public IEnumerable<BsonDocument> GetDocuments()
    {
        return this.ExecuteSync(-1);
    }
    private IEnumerable<BsonDocument> ExecuteSync(int limit)
    {
        // Each constructor sets only one of the two stores; the IMongoStore is used when present.
        var mongoCollection = this._collectionStore != null ? this._collectionStore.Collection() : this._collectionHandle.Collection();
        // A null filter matches every document through FindAll.
        var mongoCursor = this._filterDocument != null ? mongoCollection.Find(new QueryDocument((IEnumerable<BsonElement>)this._filterDocument)) : mongoCollection.FindAll();
        if (this._fieldsDocument != null)
        {
            mongoCursor = mongoCursor.SetFields(new FieldsDocument((IEnumerable<BsonElement>)this._fieldsDocument));
        }
        if (this._sortDocument != null)
        {
            mongoCursor = mongoCursor.SetSortOrder(new SortByDocument((IEnumerable<BsonElement>)this._sortDocument));
        }
        // GetDocuments passes -1, so no limit is set; CollectFieldNames passes 1000 to cap its
        // sample.
        if (limit > 0)
        {
            mongoCursor = mongoCursor.SetLimit(limit);
        }
        // The cursor is returned unenumerated, and the query is sent when the caller iterates it.
        return mongoCursor;
    }

    public async Task<IEnumerable<string>> GetNamesAsync()
    {
        return await Task<IEnumerable<string>>.Factory.StartNew(this.CollectFieldNames);
    }

    public void SetNames(IEnumerable<string> fields)
    {
        this._listFields = new List<string>(fields);
    }
    private IEnumerable<string> CollectFieldNames()
    {
        List<string> list1 = new List<string>();
        List<string> list2 = new List<string>();
        if (this._fieldsDocument != null)
        {
            foreach (BsonElement bsonElement in this._fieldsDocument)
            {
                // A projection value of false or 0 marks an excluded field; any other value counts
                // as included.
                if (bsonElement.Value.IsBoolean && !bsonElement.Value.AsBoolean || bsonElement.Value.IsInt32 && bsonElement.Value.AsInt32 == 0)
                {
                    list2.Add(bsonElement.Name);
                }
                else
                {
                    list1.Add(bsonElement.Name);
                }
            }
            // With no exclusions, the listed fields are returned with _id put first and no
            // sampling. For example, {name:1, age:1} gives _id, name, age, and an empty projection
            // gives just _id.
            if (list2.Count == 0)
            {
                if (!list1.Contains("_id"))
                {
                    list1.Insert(0, "_id");
                }
                return list1;
            }
        }
        // Otherwise, paths are sampled from the query itself, excluded fields are dropped and
        // listed fields not yet found are appended. For example, {_id:0, name:1} gives the sampled
        // paths minus _id, with name added at the end if no sample had it.
        List<string> list3 = new List<string>(BsonConverter.GetFieldPaths(this.ExecuteSync(1000), 3000));
        foreach (string str in list2)
        {
            list3.Remove(str);
        }
        foreach (string str in list1)
        {
            if (!list3.Contains(str))
            {
                list3.Add(str);
            }
        }
        return list3;
    }
}
