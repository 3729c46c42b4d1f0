using System.IO;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;

/// <summary>
/// One database of a connected server (MongoDatabaseAdapter): collections, commands, single-field
/// updates and GridFS files.
/// </summary>
public interface IDatabaseEngine
{
	MongoCollection<BsonDocument> GetCollection(string name);

	MongoCollection<T> GetCollection<T>(string name);

	bool CollectionExists(string name);

	void DropCollection(string name);

	BsonDocument RunIntCommand(string commandName, int value);

	BsonDocument RunStringCommand(string commandName, string value);

	BsonDocument RunCommandWithArgs(string commandName, string value, BsonDocument options);

	BsonDocument RunDocumentCommand(BsonDocument command);

	BsonDocument ExecuteCommand(CommandDocument commandDocument);

	BsonDocument GetCurrentOp();

	BsonDocument FindAndAddElement(string collectionName, BsonValue id, string path, BsonValue value);

	long SetFieldInAll(string collectionName, string path, BsonValue value);

	long SetFieldWhere(string collectionName, string path, BsonValue value, BsonDocument query);

	void PullElement(string collectionName, BsonValue id, string path);

	long UnsetFieldInAll(string collectionName, string path);

	long UnsetFieldWhere(string collectionName, string path, BsonDocument query);

	void PushElement(string collectionName, BsonValue id, string path, BsonValue value);

	void Save2(string collectionName, BsonDocument document);

	void RemoveDocument(string collectionName, BsonValue id);

	void InsertDocument(string collectionName, BsonDocument document);

	MongoGridFSStream CreateGridFsFile(string collectionName, string remoteFileName, MongoGridFSCreateOptions options);

	BsonObjectId UploadGridFsFile(string collectionName, string localFile, string remoteFileName, string contentType = "");

	void DeleteGridFsFile(string collectionName, BsonValue id);

	void DownloadGridFsFile(string collectionName, BsonValue id, Stream stream);

	string DatabaseName { get; }

	ServerVersion Version { get; }
}
