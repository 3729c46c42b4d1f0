/*
 * Sends collection-level commands to a database through the IDatabase engine given at
 * construction. These create a collection with options built for the server's version, rename one,
 * drop one, and change its validation rules with collMod. The engine is checked for null once in
 * the constructor, so the command methods use it without further checks.
 */
using MongoDB.Driver;
using System;
using System.Collections.Generic;

internal class CollectionCommands : IDocumentSink
{
    #region constructors
    private readonly IDatabase _databaseEngine;
    internal CollectionCommands(IDatabase mongoDatabaseEngine)
    {
        if(mongoDatabaseEngine==null)
        {
            throw new ArgumentNullException("mongoDatabaseEngine");
        }
        this._databaseEngine = mongoDatabaseEngine;
    }
    #endregion

    #region IDocumentSink members
    public void AddDocument(CollectionOptions createArgs)
    {
        // The builder is given the server version so the options it produces match what that
        // server accepts. The collection name comes from the same CollectionOptions object.
        CollectionScriptBuilder builder = new CollectionScriptBuilder(this._databaseEngine.ServerVersion());
        var options = builder.BuildOptions(createArgs);
        this._databaseEngine.RunStringCommand("create", createArgs.GetName(), options);
    }
    public void RenameCollection(ICollectionStore collection, string newName, bool dropTarget)
    {
        // The target namespace is "<database>.<newName>", built from the engine's database name;
        // for example, database "shop" and newName "archive" give "shop.archive". dropTarget is
        // passed through as a BSON boolean.
        MongoDB.Bson.BsonDocument cmdArgs = new MongoDB.Bson.BsonDocument(new System.Collections.Generic.Dictionary<string, MongoDB.Bson.BsonValue>()
        {
            { "renameCollection",new MongoDB.Bson.BsonString(collection.DatabaseName)},
            { "to",new MongoDB.Bson.BsonString(string.Format("{0}.{1}",this._databaseEngine.DatabaseName(),newName))},
            { "dropTarget",new MongoDB.Bson.BsonBoolean(dropTarget)}
        });
        // The command runs through the collection's owner rather than through _databaseEngine.
        collection.Owner().Interface130_0.imethod_19(cmdArgs);
    }
    public void SetDocumentName(string collectionName)
    {
        // Only a MongoCommandException can be caught here, and only one exact message is
        // swallowed. Exceptions of any other type pass straight out.
        try
        {
            this._databaseEngine.RunStringCommand("drop", collectionName);
        }
        catch (MongoCommandException ex)
        {
            //we will ignore situation where collection not exists
            if (ex.ErrorMessage != "ns not found")
            {
                throw;
            }
        }
    }
    public void ChangeValidation(ICollectionStore collection, MongoDB.Bson.BsonDocument validator, LocaleOption validationLevel, ChangeType validationAction)
    {
        // The level and action enum values are turned into their command strings by the
        // converters, then placed in the collMod document next to the validator as given.
        MongoDB.Bson.BsonDocument cmdArgs = new MongoDB.Bson.BsonDocument(new System.Collections.Generic.Dictionary<string, MongoDB.Bson.BsonValue>()
        {
            { "collMod",new MongoDB.Bson.BsonString(collection.Title)},
            { "validator",validator},
            { "validationLevel",new MongoDB.Bson.BsonString(ValidationLevelConverter.ToModeName(validationLevel))},
            { "validationAction",new MongoDB.Bson.BsonString(LogLevelConverter.ToLevelName(validationAction))}
        });
        this._databaseEngine.RunCommand(cmdArgs);
    }
    #endregion
}
