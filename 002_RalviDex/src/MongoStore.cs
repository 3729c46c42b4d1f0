/*
 * Wraps one IMongoDatabase for the rest of the program: typed and untyped collection access,
 * collection listing and dropping, raw database commands, single-document insert and delete, and
 * GridFS file storage. Every command helper builds a BsonDocument whose first element is the
 * command name and passes it through RunDocument. GridFS calls open a new bucket on each call,
 * named from the database name with a suffix trimmed. The name is held here, while server info,
 * open state and the related store are delegated to the IPageDetails given at construction.
 */
using System;
using System.IO;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.GridFS;

internal sealed class MongoStore : IMongoStore2
{
	private string name;

	private readonly IMongoDatabase database;

	private readonly IPageDetails details;

	internal MongoStore(IMongoDatabase database, string name, IPageDetails details)
	{
		this.database = database ?? throw new ArgumentNullException(StringLookup.GetString(-1399715809));
		SetName(name ?? throw new ArgumentNullException(StringLookup.GetString(-1399715806)));
		this.details = details ?? throw new ArgumentNullException(StringLookup.GetString(-1399715787));
	}

	public IMongoCollection<BsonDocument> GetCollection(string collName)
	{
		// A fresh settings object with unspecified Guid representation is passed on each call, so
		// both overloads read Guids the same way.
		return database.GetCollection<BsonDocument>(collName, new MongoCollectionSettings
		{
			GuidRepresentation = GuidRepresentation.Unspecified
		});
	}

	public IMongoCollection<T> GetCollection<T>(string collName)
	{
		return database.GetCollection<T>(collName, new MongoCollectionSettings
		{
			GuidRepresentation = GuidRepresentation.Unspecified
		});
	}

	public bool CollectionExists(string collName)
	{
		ListCollectionNamesOptions options = new ListCollectionNamesOptions
		{
			Filter = Builders<BsonDocument>.Filter.Eq<string>(StringLookup.GetString(-1399710458), collName)
		};
		// The filter matches the looked-up field against collName, and SingleOrDefault yields null
		// when no collection matches, so the result is then false.
		return database.ListCollectionNames(options, default(CancellationToken)).SingleOrDefault(default(CancellationToken)) != null;
	}

	public void DropCollection(string dbCollection)
	{
		database.DropCollection(dbCollection, default(CancellationToken));
	}

	public BsonDocument RunCommandInt(string command, int value)
	{
		BsonDocument b = new BsonDocument(command, value);
		return RunDocument(b);
	}

	public BsonDocument RunCommandString(string command, string value)
	{
		BsonDocument b = new BsonDocument(command, value);
		return RunDocument(b);
	}

	public BsonDocument RunCommandDocument(string command, string value, BsonDocument parameters)
	{
		BsonDocument bsonDocument = new BsonDocument(command, value);
		if (parameters != null)
		{
			// Merge appends the parameters after the command element, which stays first as the
			// server requires of a command document.
			bsonDocument.Merge(parameters);
		}
		return RunDocument(bsonDocument);
	}

	public BsonDocument RunDocument(BsonDocument cmd)
	{
		return database.RunCommand<BsonDocument>(cmd, null, default(CancellationToken));
	}

	public BsonDocument GetStats()
	{
		BsonDocument cmd = new BsonDocument(StringLookup.GetString(-1399715784), 1);
		return RunDocument(cmd);
	}

	public bool DeleteDocumentById(string collName, BsonValue idVal)
	{
		DeleteResult result = GetCollection(collName).DeleteOne(FilterFactory.ById(idVal), default(CancellationToken));
		// DeleteOne removes at most one match, so false means no document had that id.
		return result.DeletedCount == 1;
	}

	public void InsertDocument(string collName, BsonDocument doc)
	{
		IMongoCollection<BsonDocument> collection = GetCollection(collName);
		collection.InsertOne(doc, null, default(CancellationToken));
	}

	public BsonObjectId InsertRecord(string dbName, string filePath, string fileName, string contentType = "")
	{
		// The stream is opened before the try, so a missing file throws before any bucket is made;
		// once it is open, finally closes it even when the upload fails.
		FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
		try
		{
			GridFSBucket gridFSBucket = GetGridFSBucket(dbName);
			GridFSUploadOptions options = new GridFSUploadOptions
			{
				ContentType = contentType
			};
			return (BsonObjectId)gridFSBucket.UploadFromStream(fileName, fileStream, options, default(CancellationToken));
		}
		finally
		{
			fileStream.Dispose();
		}
	}

	public void SetValue(string dbName, BsonValue fileId)
	{
		// Deletes the file with this id from the bucket for dbName.
		GetGridFSBucket(dbName).Delete(fileId, default(CancellationToken));
	}

	public void UploadFile(string dbName, BsonValue bsonId, Stream destination)
	{
		GetGridFSBucket(dbName).DownloadToStream(bsonId, destination, null, default(CancellationToken));
	}

	private static string GetShortDbName(string fullDbName)
	{
		if (!fullDbName.EndsWith(StringLookup.GetString(-1399715768)))
		{
			return fullDbName;
		}
		// Drops the last six characters when the name ends with the looked-up suffix; other names
		// are returned unchanged.
		return fullDbName.Substring(0, fullDbName.Length - 6);
	}

	private GridFSBucket GetGridFSBucket(string dbName)
	{
		GridFSBucketOptions gridFSBucketOptions = new GridFSBucketOptions
		{
			BucketName = GetShortDbName(dbName)
		};
		return new GridFSBucket(database, gridFSBucketOptions);
	}

	public IMongoStore2 GetDatabaseStore()
	{
		return details.GetSecondItem();
	}

	public string GetName()
	{
		return name;
	}

	private void SetName(string value)
	{
		name = value;
	}

	public ProductVersion GetServer()
	{
		return details.GetLayout();
	}

	public bool IsOpen()
	{
		return details.IsReadOnly();
	}
}
