/*
 * Per-database contract over MongoDB driver types. Collections are fetched untyped or typed,
 * commands return BsonDocument results, and document edits name their collection by string. Field
 * updates come in three scopes: one document by id, every document, or the documents matching a
 * query document. GridFS files are created, uploaded, downloaded and deleted within a named
 * bucket.
 */
using System.IO;
using System.Runtime.CompilerServices;

using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;

public interface IDatabase
{
	MongoCollection<BsonDocument> GetCollection(string name);

	MongoCollection<T> GetCollection2<T>(string name);

	bool CollectionExists(string name);

	void DropCollection(string name);

	/// <summary>
	/// The command helpers differ by value type, int or string, or they take a prebuilt
	/// BsonDocument or CommandDocument.
	/// </summary>
	BsonDocument RunIntCommand(string command, int value);

	BsonDocument RunStringCommand(string command, string value);

	BsonDocument RunStringCommand(string command, string value, BsonDocument options);

	BsonDocument RunCommand(BsonDocument command);

	BsonDocument ExecuteCommand(CommandDocument command);

	BsonDocument GetCurrentOp();

	void SaveDocument(string collectionName, BsonDocument document);

	void RemoveDocumentById(string collectionName, BsonValue id);

	void InsertDocument(string collectionName, BsonDocument document);

	BsonDocument SetDocumentField(string collectionName, BsonValue id, string field, BsonValue value);

	/// <summary>
	/// Bulk set and unset calls return a long count. The single-document forms return nothing,
	/// except SetDocumentField, which returns a BsonDocument.
	/// </summary>
	long SetFieldForAll(string collectionName, string field, BsonValue value);

	long SetFieldWhere(string collectionName, string field, BsonValue value, BsonDocument query);

	void UnsetDocumentField(string collectionName, BsonValue id, string field);

	long UnsetFieldForAll(string collectionName, string field);

	long UnsetFieldWhere(string collectionName, string field, BsonDocument query);

	void PullArrayValue(string collectionName, BsonValue id, string field, BsonValue value);

	MongoGridFSStream CreateGridFsStream(string bucketName, string fileName, MongoGridFSCreateOptions options);

	/// <summary>
	/// The returned BsonObjectId is a BsonValue, so it can be passed as the id to DeleteGridFsFile
	/// or DownloadGridFsFile.
	/// </summary>
	BsonObjectId UploadGridFsFile(string bucketName, string localFileName, string remoteFileName, string contentType = "");

	void DeleteGridFsFile(string bucketName, BsonValue id);

	void DownloadGridFsFile(string bucketName, BsonValue id, Stream destination);

	[SpecialName]
	string DatabaseName();

	[SpecialName]
	ProtocolVersion ServerVersion();
}
