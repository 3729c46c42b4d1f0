/*
 * Runs collection-level administrative commands against one MongoDB database through the injected
 * engine: create, rename, drop and modify. Create takes its options document from
 * CollectionScriptBuilder, which also builds the create script, so both use the same options.
 * Rename goes to the server's admin command because its target is a namespace qualified with the
 * database name.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using System;


class CollectionCommands : ISimpleLinker
{
    private readonly IDatabaseEngine databaseEngine;
    internal CollectionCommands(IDatabaseEngine engine)
    {
        // Every command method relies on the engine, so a null one is rejected here.
        if (engine == null)
        {
            throw new ArgumentNullException("mongoDatabaseEngine");
        }
        databaseEngine = engine;
    }
    public void CreateCollection(CollectionInfo collection)
    {
        // The builder gets the server version so that options newer than the server are left out.
        CollectionScriptBuilder builder = new CollectionScriptBuilder(databaseEngine.Version);
        BsonDocument bsonDocument = builder.BuildOptions(collection);
        databaseEngine.RunCommandWithArgs("create", collection.GetName(), bsonDocument);
    }
    public void RenameCollection(IMongoStore collection, string newName, bool dropTarget)
    {
        // The target is qualified with the engine's database name, e.g. database "shop" and
        // newName "orders" give "shop.orders".
        BsonDocument bsonDocument = new BsonDocument { { "renameCollection", new BsonString(collection.Title2) }, { "to", new BsonString(string.Format("{0}.{1}", databaseEngine.DatabaseName, newName)) }, { "dropTarget", new BsonBoolean(dropTarget) } };
        collection.GetDatabase.Server.RunAdminCommand(bsonDocument);
    }
    public void DropCollection(string collectionName)
    {
        try
        {
            databaseEngine.RunStringCommand("drop", collectionName);
        }
        catch (MongoCommandException ex)
        {
            // A drop of a collection that is not there counts as success; only the "ns not found"
            // error is swallowed and any other command failure is rethrown.
            if (ex.ErrorMessage != "ns not found")
            {
                throw;
            }
        }
    }
    public void ModifyCollection(IMongoStore collection, BsonDocument validator, CollectionType validationLevel, CollectionLocation validationAction)
    {
        // The mappers turn the enum values into the names the collMod command expects.
        BsonDocument bsonDocument = new BsonDocument { { "collMod", new BsonString(collection.Title) }, { "validator", validator }, { "validationLevel", ValidationLevelMapper.ToName(validationLevel) }, { "validationAction", ValidationActionMapper.ToName(validationAction) } };
        databaseEngine.RunDocumentCommand(bsonDocument);
    }
}
