/*
 * Wraps one MongoDB database from the legacy driver behind IDatabase, offering collection access,
 * raw commands, single-document and bulk field updates, and GridFS file transfer. The constructor
 * reads the database name and server version once and caches them for the two accessors. Command
 * and findAndModify paths pass their results through WrapperException.ThrowOnError, so
 * server-reported failures surface as exceptions, while bulk updates return the affected-document
 * count. Collection and GridFS handles are built from the stored database on every call rather
 * than kept.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;
using System;
using System.IO;
using System.Linq;

public class MongoDatabaseWrapper : IDatabase
{
	private readonly MongoDatabase database;

	internal MongoDatabaseWrapper(MongoDatabase mongoDatabase)
	{
		database = mongoDatabase;
		databaseName = database.Name;
		// Prefers the primary; when there is none, it takes the first instance in state Connected.
		// LINQ First throws InvalidOperationException if no instance is connected, so construction
		// fails instead of leaving the version unset.
		MongoServerInstance instance = database.Server.Primary ?? database.Server.Instances.First((MongoServerInstance serverInstance) => serverInstance.State == MongoServerState.Connected);
		// The version is read from that instance's build info only here, so later ServerVersion
		// calls do not contact the server.
		serverVersion = new ProtocolVersion(instance.BuildInfo.Version);
	}

	private string databaseName; public string DatabaseName() => databaseName;

	private ProtocolVersion serverVersion; public ProtocolVersion ServerVersion() => serverVersion;

	/// <summary>
	/// New settings are built on each call with GuidRepresentation set to Unspecified, and every
	/// method below that touches a collection goes through here.
	/// </summary>
	public MongoCollection<BsonDocument> GetCollection(string collectionName)
	{
		MongoCollectionSettings mongoCollectionSettings = new MongoCollectionSettings
		{
			GuidRepresentation = GuidRepresentation.Unspecified
		};
		return database.GetCollection(collectionName, mongoCollectionSettings);
	}

	/// <summary>
	/// Uses the same settings as GetCollection, but maps documents to T instead of BsonDocument.
	/// </summary>
	public MongoCollection<T> GetCollection2<T>(string collectionName)
	{
		MongoCollectionSettings mongoCollectionSettings = new MongoCollectionSettings
		{
			GuidRepresentation = GuidRepresentation.Unspecified
		};
		return database.GetCollection<T>(collectionName, mongoCollectionSettings);
	}

	public bool CollectionExists(string collectionName)
	{
		return database.CollectionExists(collectionName);
	}

	public void DropCollection(string collectionName)
	{
		database.DropCollection(collectionName);
	}

	public BsonDocument RunIntCommand(string commandName, int value)
	{
		CommandDocument commandDocument = new CommandDocument(commandName, value);
		return ExecuteCommand(commandDocument);
	}

	public BsonDocument RunStringCommand(string commandName, string value)
	{
		return RunStringCommand(commandName, value, null);
	}

	/// <summary>
	/// The command name becomes the first element, with value as its argument; the server reads the
	/// first key as the command.
	/// </summary>
	public BsonDocument RunStringCommand(string commandName, string value, BsonDocument extraOptions)
	{
		CommandDocument commandDocument = new CommandDocument(commandName, value);
		if (extraOptions != null)
		{
			// Extra options are merged after the name element, so the command name stays first; a
			// null document sends the bare command.
			commandDocument.Merge(extraOptions);
		}
		return ExecuteCommand(commandDocument);
	}

	public BsonDocument RunCommand(BsonDocument command)
	{
		CommandDocument commandDocument = new CommandDocument(command);
		return ExecuteCommand(commandDocument);
	}

	/// <summary>
	/// All Run*Command overloads end here: the response is returned only when ThrowOnError finds no
	/// error message and Ok is true.
	/// </summary>
	public BsonDocument ExecuteCommand(CommandDocument command)
	{
		MongoDB.Driver.CommandResult commandResult = database.RunCommand(command);
		WrapperException.ThrowOnError(commandResult);
		return commandResult.Response;
	}

	public BsonDocument GetCurrentOp()
	{
		return database.GetCurrentOp();
	}

	/// <summary>
	/// Matches by _id without upsert and asks for the post-update version. The document returned
	/// already holds the new field value.
	/// </summary>
	public BsonDocument SetDocumentField(string collectionName, BsonValue id, string fieldName, BsonValue value)
	{
		FindAndModifyArgs findAndModifyArgs = new FindAndModifyArgs
		{
			Query = Query.EQ("_id", id),
			SortBy = SortBy.Null
		};
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Set(fieldName, value);
		findAndModifyArgs.Update = updateBuilder;
		findAndModifyArgs.VersionReturned = FindAndModifyDocumentVersion.Modified;
		findAndModifyArgs.Upsert = false;
		FindAndModifyResult findAndModifyResult = GetCollection(collectionName).FindAndModify(findAndModifyArgs);
		WrapperException.ThrowOnError(findAndModifyResult);
		// A null modified document means no document with that _id exists. Without this check the
		// caller would receive null silently.
		if (findAndModifyResult.ModifiedDocument == null)
		{
			throw new WrapperException("Command doesn't add an element to the document.");
		}
		return findAndModifyResult.ModifiedDocument;
	}

	/// <summary>
	/// Query.Null matches every document, and Multi applies the $set to all of them rather than
	/// just the first. Returns the server's DocumentsAffected count, so an empty collection yields
	/// 0.
	/// </summary>
	public long SetFieldForAll(string collectionName, string fieldName, BsonValue value)
	{
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Set(fieldName, value);
		return GetCollection(collectionName).Update(Query.Null, updateBuilder, UpdateFlags.Multi).DocumentsAffected;
	}

	/// <summary>
	/// The raw filter document is wrapped as a query unchanged, so it must already be a valid query
	/// document.
	/// </summary>
	public long SetFieldWhere(string collectionName, string fieldName, BsonValue value, BsonDocument filter)
	{
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Set(fieldName, value);
		return GetCollection(collectionName).Update(Query.Create(filter), updateBuilder, UpdateFlags.Multi).DocumentsAffected;
	}

	/// <summary>
	/// Same findAndModify pattern as SetDocumentField but with $unset, and it throws when no
	/// document has this _id.
	/// </summary>
	public void UnsetDocumentField(string collectionName, BsonValue id, string fieldName)
	{
		FindAndModifyArgs findAndModifyArgs = new FindAndModifyArgs
		{
			Query = Query.EQ("_id", id),
			SortBy = SortBy.Null
		};
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Unset(fieldName);
		findAndModifyArgs.Update = updateBuilder;
		findAndModifyArgs.VersionReturned = FindAndModifyDocumentVersion.Modified;
		findAndModifyArgs.Upsert = false;
		FindAndModifyResult findAndModifyResult = GetCollection(collectionName).FindAndModify(findAndModifyArgs);
		WrapperException.ThrowOnError(findAndModifyResult);
		if (findAndModifyResult.ModifiedDocument == null)
		{
			throw new WrapperException("Command doesn't remove an element from the document.");
		}
	}

	public long UnsetFieldForAll(string collectionName, string fieldName)
	{
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Unset(fieldName);
		return GetCollection(collectionName).Update(Query.Null, updateBuilder, UpdateFlags.Multi).DocumentsAffected;
	}

	public long UnsetFieldWhere(string collectionName, string fieldName, BsonDocument filter)
	{
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Unset(fieldName);
		return GetCollection(collectionName).Update(Query.Create(filter), updateBuilder, UpdateFlags.Multi).DocumentsAffected;
	}

	/// <summary>
	/// $pull removes every element of the array field that equals value, within the single document
	/// with this _id.
	/// </summary>
	public void PullArrayValue(string collectionName, BsonValue id, string fieldName, BsonValue value)
	{
		FindAndModifyArgs findAndModifyArgs = new FindAndModifyArgs
		{
			Query = Query.EQ("_id", id),
			SortBy = SortBy.Null
		};
		UpdateBuilder updateBuilder = new UpdateBuilder();
		updateBuilder.Pull(fieldName, value);
		findAndModifyArgs.Update = updateBuilder;
		findAndModifyArgs.VersionReturned = FindAndModifyDocumentVersion.Modified;
		findAndModifyArgs.Upsert = false;
		FindAndModifyResult findAndModifyResult = GetCollection(collectionName).FindAndModify(findAndModifyArgs);
		WrapperException.ThrowOnError(findAndModifyResult);
		if (findAndModifyResult.ModifiedDocument == null)
		{
			throw new WrapperException("Command doesn't add an element to the document.");
		}
	}

	/// <summary>
	/// Save inserts the document when it has no matching _id and otherwise replaces the stored one,
	/// unlike InsertDocument below.
	/// </summary>
	public void SaveDocument(string collectionName, BsonDocument document)
	{
		GetCollection(collectionName).Save(document);
	}

	public void RemoveDocumentById(string collectionName, BsonValue id)
	{
		FindAndRemoveArgs findAndRemoveArgs = new FindAndRemoveArgs
		{
			Query = Query.EQ("_id", id)
		};
		GetCollection(collectionName).FindAndRemove(findAndRemoveArgs);
	}

	public void InsertDocument(string collectionName, BsonDocument document)
	{
		GetCollection(collectionName).Insert(document);
	}

	public MongoGridFSStream CreateGridFsStream(string collectionName, string remoteFileName, MongoGridFSCreateOptions createOptions)
	{
		return GetGridFs(collectionName).Create(remoteFileName, createOptions);
	}

	/// <summary>
	/// The local file is opened read-only and closed by the using block once the upload finishes.
	/// The returned id must be an ObjectId, because AsObjectId throws for any other BSON type.
	/// </summary>
	public BsonObjectId UploadGridFsFile(string collectionName, string localFileName, string remoteFileName, string contentType = "")
	{
		using (FileStream stream = new FileStream(localFileName, FileMode.Open, FileAccess.Read))
		{
			MongoGridFS mongoGridFS = GetGridFs(collectionName);
			MongoGridFSFileInfo mongoGridFSFileInfo;
			// An empty content type uploads with the driver defaults; any other value, null
			// included, goes into the create options.
			if (contentType != string.Empty)
			{
				MongoGridFSCreateOptions mongoGridFSCreateOptions = new MongoGridFSCreateOptions
				{
					ContentType = contentType
				};
				mongoGridFSFileInfo = mongoGridFS.Upload(stream, remoteFileName, mongoGridFSCreateOptions);
			}
			else
			{
				mongoGridFSFileInfo = mongoGridFS.Upload(stream, remoteFileName);
			}
			return mongoGridFSFileInfo.Id.AsObjectId;
		}
	}

	public void DeleteGridFsFile(string collectionName, BsonValue id)
	{
		GetGridFs(collectionName).DeleteById(id);
	}

	public void DownloadGridFsFile(string collectionName, BsonValue id, Stream destination)
	{
		GetGridFs(collectionName).Download(destination, Query.EQ("_id", id));
	}

	/// <summary>
	/// Maps a files collection name to its GridFS root by removing the 6-character ".files" suffix,
	/// so "fs.files" becomes "fs". Names without that suffix, such as "fs", pass through unchanged.
	/// </summary>
	private static string GetGridFsRoot(string collectionName)
	{
		if (!collectionName.EndsWith(".files"))
		{
			return collectionName;
		}
		return collectionName.Substring(0, collectionName.Length - 6);
	}

	/// <summary>
	/// Each call creates a GridFS handle on this database with the derived root, so "photos" and
	/// "photos.files" reach the same bucket.
	/// </summary>
	private MongoGridFS GetGridFs(string collectionName)
	{
		MongoGridFSSettings mongoGridFSSettings = new MongoGridFSSettings
		{
			Root = GetGridFsRoot(collectionName)
		};
		return new MongoGridFS(database.Server, database.Name, mongoGridFSSettings);
	}
}
