/// <summary>
/// Styled control opened either for a server or for a repository and database name. It exposes
/// source and target database and collection values, each with an enumerable of choices, and copy
/// options for indexes, dropping, users and roles. It also has query, projection, sort, limit and
/// batch switches with filter text, and a mode chosen from Modes. Batch size and timeout settings,
/// continue-on-error and verbose flags complete it.
/// </summary>
internal interface IReportNode : IExtendedStyledControl, IStyledControl
{
	/// <summary>
	/// The window opens for a server, or for a database and (when not empty) one of its collections.
	/// </summary>
	void OpenForServer(IServer server);

	void OpenForDatabase(IMongoRepository repository, string name);

	StringValue SourceDatabase();

	System.Collections.Generic.IEnumerable<string> SourceDatabases();

	StringValue SourceCollection();

	System.Collections.Generic.IEnumerable<string> SourceCollections();

	StringValue TargetDatabase();

	System.Collections.Generic.IEnumerable<string> TargetDatabases();

	StringValue TargetCollection();

	System.Collections.Generic.IEnumerable<string> TargetCollections();

	BooleanValue IncludeIndexes();

	BooleanValue DropExisting();

	BooleanValue CopyUsers();

	BooleanValue CopyRoles();

	BooleanValue UseQuery();

	BooleanValue UseProjection();

	BooleanValue UseSort();

	BooleanValue UseLimit();

	StringValue FilterText();

	BooleanValue UseBatch();

	StringValue Mode();

	System.Collections.Generic.IEnumerable<string> Modes();

	IntSetting BatchSize();

	IntSetting Timeout();

	BooleanValue ContinueOnError();

	BooleanValue Verbose();
}
