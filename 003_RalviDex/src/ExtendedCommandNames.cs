/// <summary>
/// Keys for the database, table, user, function, role, replica-set, shard, GridFS, view and tool
/// features. Every value here except MongoUtilitiesMenu appears as a RegisterNamed key in
/// RegisterServices. Because the class derives from CommandNames, its name also reaches every
/// inherited constant.
/// </summary>
internal class ExtendedCommandNames : CommandNames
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

	/// <summary>
	/// "newtable" goes to SequenceDropHandler and "deletetable" to TableCollectorHandler, so search
	/// RegisterServices by value, not by handler name.
	/// </summary>
	internal const string NewTableCommand = "newtable";

	internal const string RenameTableCommand = "renametable";

	internal const string DeleteTableCommand = "deletetable";

	/// <summary>
	/// This key is Pascal case while the other table keys are lower case, and its registration
	/// repeats this exact spelling.
	/// </summary>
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
	/// This value contains a space and is not a handler key; no RegisterNamed call uses it.
	/// </summary>
	internal const string MongoUtilitiesMenu = "Mongo Utilities";

	internal const string MongoDumpCommand = "mongodump";

	internal const string MongoRestoreCommand = "mongorestore";

	internal const string MongoTopCommand = "mongotop";

	internal const string CopyCollectionsCommand = "CopyCollections";

	internal const string ImportFileCommand = "ImportFile";

	internal const string NewViewCommand = "newview";

	internal const string DeleteViewCommand = "deleteview";
}
