/*
 * Creates and drops indexes on a named collection through the injected engine. To create one, it
 * converts the IndexModel into a keys document and an options document; the options depend on the
 * server version. To drop one, it sends a raw deleteIndexes command.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;


class IndexCommands : IStringWriter
{
    private readonly IDatabaseEngine databaseEngine;
    internal IndexCommands(IDatabaseEngine engine)
    {
        if (engine == null)
        {
            throw new ArgumentNullException("databaseEngine");
        }
        databaseEngine = engine;
    }
    public void CreateIndex2(string collectionName, IndexModel index)
    {
        MongoDB.Driver.IndexKeysDocument indexKeysDocument = IndexConverter.BuildKeys(index);
        MongoDB.Driver.IndexOptionsDocument indexOptionsDocument = IndexConverter.BuildOptions(index, databaseEngine.Version);
        // The collection is looked up by name, and the driver's CreateIndex gets the keys and the
        // options together.
        databaseEngine.GetCollection(collectionName).CreateIndex(indexKeysDocument, indexOptionsDocument);
    }
    public void DropIndex(IMongoStore collection, string indexName)
    {
        // deleteIndexes takes the collection title and the name of the one index to remove.
        BsonDocument bsonDocument = new BsonDocument { { "deleteIndexes", collection.Title }, { "index", indexName } };
        databaseEngine.RunDocumentCommand(bsonDocument);
    }
}
