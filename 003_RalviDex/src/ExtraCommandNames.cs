/// <summary>
/// Adds internal command identifiers for database, collection, user, role, function, view, GridFS,
/// replica set, shard and utility actions to the public set it inherits, so ExtraCommandNames gives
/// access to both lists. None of these values repeats a value from CommandNames. As in the base
/// class, the casing varies: some names are lowercase and some are PascalCase.
/// </summary>
internal class ExtraCommandNames : CommandNames
{
	internal const string ServerStatusCommand = "ServerStatus";

	internal const string HttpConsoleCommand = "HttpConsole";

	internal const string TestConnectionCommand = "TestConnection";

	internal const string CopyDatabaseCommand = "CopyDatabase";

	internal const string NewDatabaseCommand = "NewDatabase";

	internal const string DeleteDatabaseCommand = "DeleteDatabase";

	internal const string FileManagerCommand = "FileManager";

	internal const string ShellCommand = "Shell";

	internal const string MapReduceEditorCommand = "MapReduceEditor";

	internal const string ExportTableDataCommand = "ExportTableData";

	internal const string OperationMonitorCommand = "OperationMonitor";

	internal const string LinqQueryCommand = "LinqQuery";

	internal const string NewTableCommand = "newtable";

	internal const string RenameTableCommand = "renametable";

	internal const string DeleteTableCommand = "deletetable";

	internal const string DuplicateTableCommand = "DuplicateTable";

	internal const string NewUserCommand = "newuser";

	internal const string DeleteUserCommand = "deleteuser";

	internal const string EditUserCommand = "edituser";

	internal const string NewGridFsBucketCommand = "newgridfsbucket";

	internal const string DeleteGridFsBucketCommand = "deletegridfsbucket";

	internal const string NewFunctionCommand = "newfunction";

	internal const string DeleteFunctionCommand = "deletefunction";

	internal const string EditFunctionCommand = "editfunction";

	internal const string NewRoleCommand = "newrole";

	internal const string DeleteRoleCommand = "deleterole";

	internal const string EditRoleCommand = "editrole";

	internal const string AddReplicaSetCommand = "addreplicaset";

	internal const string EditReplicaSetCommand = "editreplicaset";

	internal const string DeleteReplicaSetCommand = "deletereplicaset";

	internal const string SetPrimaryReplicaSetCommand = "setprimaryreplicaset";

	internal const string AddShardCommand = "addshard";

	internal const string DeleteShardCommand = "deleteshard";

	/// <summary>
	/// This value contains a space, unlike every other identifier in either class.
	/// </summary>
	internal const string MongoUtilitiesCommand = "Mongo Utilities";

	/// <summary>
	/// These three values match the names of the MongoDB command-line tools.
	/// </summary>
	internal const string MongoDumpCommand = "mongodump";

	internal const string MongoRestoreCommand = "mongorestore";

	internal const string MongoTopCommand = "mongotop";

	internal const string CopyCollectionsCommand = "CopyCollections";

	internal const string ImportFileCommand = "ImportFile";

	internal const string NewViewCommand = "newview";

	internal const string DeleteViewCommand = "deleteview";
}
