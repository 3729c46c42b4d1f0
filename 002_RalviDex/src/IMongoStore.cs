/*
 * Wraps one MongoDB database for the driver. It gives typed and BsonDocument collection access,
 * checks for and drops collections, runs commands that return BsonDocument results, and deletes,
 * inserts and uploads data. GetDatabaseStore returns another IMongoStore2, so calls can chain.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;
using System.IO;

#nullable enable

internal interface IMongoStore2 {
    IMongoCollection<BsonDocument> GetCollection(string collection);
    /// <summary>
    /// The driver maps documents to T through its BSON serialization.
    /// </summary>
    IMongoCollection<T> GetCollection<T>(string collection);
    bool CollectionExists(string collection);
    void DropCollection(string collection);
    BsonDocument RunCommandInt(string collection, int count);
    BsonDocument RunCommandString(string collection, string filter);
    BsonDocument RunCommandDocument(string collection, string id, BsonDocument project);
    BsonDocument RunDocument(BsonDocument findQuery);
    BsonDocument GetStats();
    /// <summary>
    /// Returns a bool instead of throwing, so callers learn through it whether a delete took
    /// effect.
    /// </summary>
    bool DeleteDocumentById(string collection, BsonValue objectId);
    void InsertDocument(string collection, BsonDocument doc);
    BsonObjectId InsertRecord(string collection, string databaseName, string collectionName, string name);
    void SetValue(string collection, BsonValue objectId);
    /// <summary>
    /// The content comes from the given Stream for the document identified by objectId.
    /// </summary>
    void UploadFile(string collection, BsonValue objectId, Stream stream);
    IMongoStore2 GetDatabaseStore();
    string GetName();
    ProductVersion GetServer();
    bool IsOpen();
}
