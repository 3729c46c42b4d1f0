/*
 * Implements IDatabaseEngine over a legacy-driver MongoDatabase by turning collection, command,
 * document-edit and GridFS requests into driver calls. The Run*Command methods wrap their input in
 * a CommandDocument and all end in ExecuteCommand, which throws CommandFailedException on an error
 * reply. Edits to one document use FindAndModify matched by _id, without upsert, and throw when no
 * document matched. Bulk edits use Update with the Multi flag and return the affected count.
 * Collection and GridFS handles are built afresh on each call, so the adapter keeps only the
 * database, its name and the server version read at construction.
 */
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;
using System.IO;
using System.Linq;

internal class MongoDatabaseAdapter : IDatabaseEngine {
    private string _name;
    private ServerVersion _serverVersion;
    private readonly MongoDatabase _database;

    internal MongoDatabaseAdapter(MongoDatabase database) {
        _database = database;
        DatabaseName = _database.Name;
        // Prefers the primary. Otherwise it takes the first connected instance, and First throws
        // InvalidOperationException if no instance is connected.
        var server = _database.Server.Primary ?? _database.Server.Instances.First(m => m.State == MongoServerState.Connected);
        Version = new ServerVersion(server.BuildInfo.Version);
    }

    public MongoCollection<BsonDocument> GetCollection(string name) {
        MongoCollectionSettings settings = new MongoCollectionSettings();
        // These explicit settings override the database's GuidRepresentation for this collection
        // handle, and a new settings object is built on every call.
        settings.GuidRepresentation = GuidRepresentation.Unspecified;
        return _database.GetCollection(name, settings);
    }

    public MongoCollection<T> GetCollection<T>(string name) {
        MongoCollectionSettings settings = new MongoCollectionSettings();
        // Same Guid setting as GetCollection above.
        settings.GuidRepresentation = GuidRepresentation.Unspecified;
        return _database.GetCollection<T>(name, settings);
    }

    public bool CollectionExists(string name) {
        return _database.CollectionExists(name);
    }

    public void DropCollection(string name) {
        _database.DropCollection(name);
    }

    public BsonDocument RunIntCommand(string commandName, int value) {
        // Produces a one-element command; for example, RunIntCommand("ping", 1) sends { ping: 1 }.
        var command = new CommandDocument(commandName, value);
        return ExecuteCommand(command);
    }

    public BsonDocument RunStringCommand(string commandName, string value) {
        return RunCommandWithArgs(commandName, value, null);
    }

    public BsonDocument RunCommandWithArgs(string commandName, string value, BsonDocument options) {
        var command = new CommandDocument(commandName, value);
        // Merge keeps existing elements, so the command name stays first and an option with the
        // command's own name does not replace its value. Null options send the bare command.
        if (options != null) {
            command.Merge(options);
        }
        return ExecuteCommand(command);
    }

    public BsonDocument RunDocumentCommand(BsonDocument command) {
        var commandDocument = new CommandDocument(command);
        return ExecuteCommand(commandDocument);
    }

    public BsonDocument ExecuteCommand(CommandDocument commandDocument) {
        var result = _database.RunCommand(commandDocument);
        // Every Run*Command path ends here, so an error message or a false Ok in the reply becomes
        // a CommandFailedException before the response is returned.
        CommandFailedException.ThrowIfFailed(result);
        return result.Response;
    }

    public BsonDocument GetCurrentOp() {
        return _database.GetCurrentOp();
    }

    public BsonDocument FindAndAddElement(string collectionName, BsonValue id, string path, BsonValue value) {
        FindAndModifyArgs args = new FindAndModifyArgs();

        args.Query = BsonFilterFactory.EQ("_id", id);
        args.SortBy = SortHelper.NaturalOrder();
        var update = new UpdateBuilder();
        update.Set(path, value);
        args.Update = update;

        // Asking for the modified version makes the returned document show the new value. With
        // Upsert off, a missing id leaves ModifiedDocument null, which the check below turns into
        // an exception. A dotted path such as "a.b" with value 5 creates { a: { b: 5 } } if the
        // field is absent.
        args.VersionReturned = FindAndModifyDocumentVersion.Modified;
        args.Upsert = false;
        var result = GetCollection(collectionName).FindAndModify(args);
        CommandFailedException.ThrowIfFailed(result);

        if (result.ModifiedDocument == null) {
            throw new CommandFailedException("Command doesn't add an element to the document.");
        }
        return result.ModifiedDocument;
    }

    public long SetFieldInAll(string collectionName, string path, BsonValue value) {
        UpdateBuilder update = new UpdateBuilder();

        update.Set(path, value);

        // An empty filter matches every document, and Multi makes the update touch all of them
        // rather than just the first match.
        var result = GetCollection(collectionName).Update(
            BsonFilterFactory.Empty(),
            update,
            UpdateFlags.Multi);

        return result.DocumentsAffected;
    }

    public long SetFieldWhere(string collectionName, string path, BsonValue value, BsonDocument query) {
        UpdateBuilder update = new UpdateBuilder();

        update.Set(path, value);

        // The caller's query document becomes the filter, and as in SetFieldInAll the return value
        // is the count reported for the update.
        var result = GetCollection(collectionName).Update(BsonFilterFactory.FromDocument(query),
            update,
            UpdateFlags.Multi);

        return result.DocumentsAffected;
    }

    public void PullElement(string collectionName, BsonValue id, string path) {
        FindAndModifyArgs args = new FindAndModifyArgs {
            Query = BsonFilterFactory.EQ("_id", id),
            SortBy = SortHelper.NaturalOrder()
        };

        var update = new UpdateBuilder();
        // $unset on a field the document lacks still matches, so only a missing id makes
        // ModifiedDocument null below.
        update.Unset(path);
        args.Update = update;

        args.VersionReturned = FindAndModifyDocumentVersion.Modified;
        args.Upsert = false;
        var result = GetCollection(collectionName).FindAndModify(args);
        CommandFailedException.ThrowIfFailed(result);

        if (result.ModifiedDocument == null) {
            throw new CommandFailedException("Command doesn't remove an element from the document.");
        }
    }

    public long UnsetFieldInAll(string collectionName, string path) {
        UpdateBuilder update = new UpdateBuilder();

        update.Unset(path);

        // This is the same all-documents Multi update as SetFieldInAll, but it removes the field
        // instead of setting it.
        var result = GetCollection(collectionName).Update(
            BsonFilterFactory.Empty(),
            update,
            UpdateFlags.Multi);

        return result.DocumentsAffected;
    }

    public long UnsetFieldWhere(string collectionName, string path, BsonDocument query) {
        UpdateBuilder update = new UpdateBuilder();

        update.Unset(path);

        var result = GetCollection(collectionName).Update(BsonFilterFactory.FromDocument(query),
            update,
            UpdateFlags.Multi);

        return result.DocumentsAffected;
    }

    /// <summary>
    /// Pulls value out of the array at path (the second step of removing an array item). Throws when
    /// no document has the id. The server rejects the update, raising ThrowIfFailed, if path holds a
    /// non-array.
    /// </summary>
    public void PushElement(string collectionName, BsonValue id, string path, BsonValue value) {
        FindAndModifyArgs args = new FindAndModifyArgs();

        args.Query = BsonFilterFactory.EQ("_id", id);
        args.SortBy = SortHelper.NaturalOrder();
        var update = new UpdateBuilder();
        update.Pull(path, value);
        args.Update = update;

        args.VersionReturned = FindAndModifyDocumentVersion.Modified;
        args.Upsert = false;
        var result = GetCollection(collectionName).FindAndModify(args);
        CommandFailedException.ThrowIfFailed(result);

        if (result.ModifiedDocument == null) {
            throw new CommandFailedException("Command doesn't add an element to the document.");
        }
    }

    public void Save2(string collectionName, BsonDocument document) {
        // Save inserts the document, or replaces the stored one that has the same _id.
        GetCollection(collectionName).Save(document);
    }

    public void RemoveDocument(string collectionName, BsonValue id) {
        FindAndRemoveArgs args = new FindAndRemoveArgs();
        args.Query = BsonFilterFactory.EQ("_id", id);

        // The FindAndRemove result isn't inspected, so an id with no matching document goes
        // unreported.
        GetCollection(collectionName).FindAndRemove(args);
    }

    public void InsertDocument(string collectionName, BsonDocument document) {
        GetCollection(collectionName).Insert(document);
    }

    public MongoGridFSStream CreateGridFsFile(string collectionName, string remoteFileName, MongoGridFSCreateOptions options) {
        return GetGridFS(collectionName).Create(remoteFileName, options);
    }

    public BsonObjectId UploadGridFsFile(string collectionName, string localFile, string remoteFileName, string contentType = "") {
        // The local file is opened read-only and is closed by the using block even if the upload
        // throws.
        using(FileStream stream = new FileStream(localFile, FileMode.Open, FileAccess.Read)) {
            var gridFS = GetGridFS(collectionName);
            // An empty contentType, the default, uploads without create options. A null
            // contentType is not equal to string.Empty, so it is passed on as a null ContentType.
            if(contentType != string.Empty) {
                var options = new MongoGridFSCreateOptions { ContentType = contentType };
                var gridFSFile = gridFS.Upload(stream, remoteFileName, options);
                // AsObjectId throws if the stored id is not an ObjectId.
                return (BsonObjectId)gridFSFile.Id.AsObjectId;
            }
            else {
                var gridFSFile = gridFS.Upload(stream, remoteFileName);
                return (BsonObjectId)gridFSFile.Id.AsObjectId;
            }
        }
    }

    public void DeleteGridFsFile(string collectionName, BsonValue id) {
        GetGridFS(collectionName).DeleteById(id);
    }

    public void DownloadGridFsFile(string collectionName, BsonValue id, Stream stream) {
        GetGridFS(collectionName).Download(stream, BsonFilterFactory.EQ("_id", id));
    }

    private static string GetRoot(string collectionName) {
        if(!collectionName.EndsWith(".files")) {
            return collectionName;
        }
        // Strips the six-character ".files" suffix to get the GridFS root, so "fs.files" becomes
        // "fs". Names without the suffix, such as "fs.chunks", are returned unchanged.
        return collectionName.Substring(0, collectionName.Length - 6);
    }

    private MongoGridFS GetGridFS(string collectionName) {
        var settings = new MongoGridFSSettings { Root = GetRoot(collectionName) };
        // A new MongoGridFS is created on each call, on the same server and database name, rooted
        // at the stripped name.
        return new MongoGridFS(_database.Server, _database.Name, settings);
    }

    public string DatabaseName {
        get {
            return _name;
        }
        private set {
            _name = value;
        }
    }

    public ServerVersion Version {
        get {
            return _serverVersion;
        }
        private set {
            _serverVersion = value;
        }
    }
}
