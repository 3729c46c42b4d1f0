/*
 * Stores named functions as JavaScript in one MongoDB collection and deletes them by id.
 * AddHandler inserts and throws if the name already exists; HandleWith replaces and throws if it
 * doesn't. Both go through Save, which first looks up the document by the function name.
 */
using System;
using MongoDB.Bson;
using MongoDB.Driver;

internal sealed class MongoDocumentWriter : IDocumentHandler
{
    private readonly IMongoStore2 _store;

    internal MongoDocumentWriter(IMongoStore2 store)
    {
        if (store == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440979));
        }
        _store = store;
    }

    public void Handle(IBindable6 item)
    {
        _store.GetCollection(StringLookup.GetString(-1399440976)).DeleteOne(FilterFactory.ById(item.GetTooltip()));
    }

    public void HandleWith(IBindable6 item, TaggedItem function)
    {
        // The item argument is not used; the function's name alone picks the document.
        Save(function, false);
    }

    public void AddHandler(TaggedItem function)
    {
        Save(function, true);
    }

    private void Save(TaggedItem function, bool isNew)
    {
        IMongoCollection<BsonDocument> collection = _store.GetCollection(StringLookup.GetString(-1399440976));
        BsonDocument document = collection.Find(FilterFactory.ById(function.GetName())).FirstOrDefault();
        if (isNew && document != null)
        {
            throw new TemplateFailureException(function.GetName());
        }
        if (!isNew && document == null)
        {
            throw new ProviderException(function.GetName());
        }
        if (isNew)
        {
            document = new BsonDocument(StringLookup.GetString(-1399715747), function.GetName());
        }
        document[StringLookup.GetString(-1399669281)] = new BsonJavaScript(function.GetTagValue());
        if (isNew)
        {
            collection.InsertOne(document);
            return;
        }
        // Filters on the id of the loaded document, so the stored record is overwritten as a
        // whole.
        collection.ReplaceOne(FilterFactory.ById(document), document);
    }
}
