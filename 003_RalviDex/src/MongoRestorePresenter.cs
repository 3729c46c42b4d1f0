using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MongoDB.Bson;

/// <summary>
/// mongorestore window model. IReportNode's slots, in the order the window binds them: dump path
/// (SourceDatabase), --db (SourceCollection), --collection (TargetDatabase), --dbpath
/// (TargetCollection); the flags --directoryperdb, --journal, --objcheck, --drop,
/// --keepIndexVersion, --noIndexRestore, --noOptionsRestore, --restoreDbUsersAndRoles; --filter
/// (FilterText), --gzip (UseBatch), --archive (Mode), --numParallelCollections (BatchSize),
/// --numInsertionWorkersPerCollection (Timeout), --stopOnError, --bypassDocumentValidation.
/// </summary>
internal class MongoRestorePresenter : ToolRunnerBase, IReportNode, IExtendedStyledControl, IStyledControl
{
	private readonly StringValue dumpPath = new StringValue(string.Empty);

	private readonly StringValue database = new StringValue(string.Empty);

	private readonly StringValue collection = new StringValue(string.Empty);

	private readonly StringValue dbPath = new StringValue(string.Empty);

	private readonly BooleanValue directoryPerDb = new BooleanValue(false);

	private readonly BooleanValue journal = new BooleanValue(false);

	private readonly BooleanValue objCheck = new BooleanValue(false);

	private readonly BooleanValue drop = new BooleanValue(false);

	private readonly BooleanValue keepIndexVersion = new BooleanValue(false);

	private readonly BooleanValue noIndexRestore = new BooleanValue(false);

	private readonly BooleanValue noOptionsRestore = new BooleanValue(false);

	private readonly BooleanValue restoreUsersAndRoles = new BooleanValue(false);

	private readonly StringValue filter = new StringValue(string.Empty);

	private readonly BooleanValue gzip = new BooleanValue(false);

	private readonly StringValue archiveFile = new StringValue(string.Empty);

	private readonly IntSetting parallelCollections = new IntSetting(4);

	private readonly IntSetting insertionWorkers = new IntSetting(1);

	private readonly BooleanValue stopOnError = new BooleanValue(false);

	private readonly BooleanValue bypassDocumentValidation = new BooleanValue(false);

	private bool itemReturned;

	public MongoRestorePresenter(IWorkspace workspace, IMessageBox messageBox, IErrorLogger errorLogger) : base(workspace, messageBox, errorLogger)
	{
	}

	public void OpenForServer(IServer server)
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.dumpPath.SetCurrent(this.Options().DumpFolders.Latest());
		this.dbPath.SetCurrent(this.StoragePaths(server).DbPaths.Latest());
		this.SetProject(server);
	}

	/// <summary>
	/// The dump path defaults to the database's folder (a collection's .bson file) under the latest
	/// dump folder, where mongodump wrote it.
	/// </summary>
	public void OpenForDatabase(IMongoRepository repository, string name)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.database.SetCurrent(repository.Title);
		this.collection.SetCurrent(name ?? string.Empty);
		string folder = this.Options().DumpFolders.Latest();
		if (folder != string.Empty)
		{
			folder = Path.Combine(folder, repository.Title);
			if (!string.IsNullOrEmpty(name))
			{
				folder = Path.Combine(folder, name + ".bson");
			}
		}
		this.dumpPath.SetCurrent(folder);
		this.dbPath.SetCurrent(this.StoragePaths(repository.Server).DbPaths.Latest());
		this.SetConfiguration(repository);
	}

	private UtilityToolSettings Options()
	{
		return this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions();
	}

	private StoragePaths StoragePaths(IServer server)
	{
		return this.Options().StoragePathItems.FindOrCreate(server.Title);
	}

	private IServer Server()
	{
		return this.GetConfiguration() != null ? this.GetConfiguration().Server : this.GetProject();
	}

	private static IEnumerable<string> ReadNames(BsonDocument result, string arrayName)
	{
		List<string> names = new List<string>();
		BsonArray entries = arrayName == "databases" ? result["databases"].AsBsonArray : result["cursor"].AsBsonDocument["firstBatch"].AsBsonArray;
		foreach (BsonValue entry in entries)
		{
			names.Add(entry.AsBsonDocument["name"].AsString);
		}
		names.Sort(StringComparer.Ordinal);
		return names;
	}

	public StringValue SourceDatabase()
	{
		return this.dumpPath;
	}

	public IEnumerable<string> SourceDatabases()
	{
		return this.Options().DumpFolders;
	}

	public StringValue SourceCollection()
	{
		return this.database;
	}

	/// <summary>
	/// Database names of the server.
	/// </summary>
	public IEnumerable<string> SourceCollections()
	{
		IServer server = this.Server();
		if (server == null || !server.IsConnected)
		{
			return new string[0];
		}
		return ReadNames(server.RunAdminCommand(new BsonDocument("listDatabases", 1)), "databases");
	}

	public StringValue TargetDatabase()
	{
		return this.collection;
	}

	/// <summary>
	/// Collection names of the chosen database.
	/// </summary>
	public IEnumerable<string> TargetDatabases()
	{
		IServer server = this.Server();
		if (server == null || !server.IsConnected || this.database.Current().Trim() == string.Empty)
		{
			return new string[0];
		}
		return ReadNames(server.GetDatabase(this.database.Current().Trim()).RunDocumentCommand(new BsonDocument("listCollections", 1)), "collections");
	}

	public StringValue TargetCollection()
	{
		return this.dbPath;
	}

	public IEnumerable<string> TargetCollections()
	{
		return this.StoragePaths(this.Server()).DbPaths;
	}

	public BooleanValue IncludeIndexes()
	{
		return this.directoryPerDb;
	}

	public BooleanValue DropExisting()
	{
		return this.journal;
	}

	public BooleanValue CopyUsers()
	{
		return this.objCheck;
	}

	public BooleanValue CopyRoles()
	{
		return this.drop;
	}

	public BooleanValue UseQuery()
	{
		return this.keepIndexVersion;
	}

	public BooleanValue UseProjection()
	{
		return this.noIndexRestore;
	}

	public BooleanValue UseSort()
	{
		return this.noOptionsRestore;
	}

	public BooleanValue UseLimit()
	{
		return this.restoreUsersAndRoles;
	}

	public StringValue FilterText()
	{
		return this.filter;
	}

	public BooleanValue UseBatch()
	{
		return this.gzip;
	}

	public StringValue Mode()
	{
		return this.archiveFile;
	}

	public IEnumerable<string> Modes()
	{
		return this.StoragePaths(this.Server()).ArchiveFiles;
	}

	public IntSetting BatchSize()
	{
		return this.parallelCollections;
	}

	public IntSetting Timeout()
	{
		return this.insertionWorkers;
	}

	public BooleanValue ContinueOnError()
	{
		return this.stopOnError;
	}

	public BooleanValue Verbose()
	{
		return this.bypassDocumentValidation;
	}

	/// <summary>
	/// --dbpath, --directoryperdb, --journal and --filter exist before 3.0; the parallel, worker and
	/// stop-on-error options from 3.0; --gzip, --archive and --bypassDocumentValidation from 3.2.
	/// </summary>
	protected override void UpdateButtons()
	{
		base.UpdateButtons();
		bool old = !this.IsVersion3OrLater();
		this.dbPath.SetIsVisible(old);
		this.directoryPerDb.SetIsVisible(old);
		this.journal.SetIsVisible(old);
		this.filter.SetIsVisible(old);
		this.parallelCollections.SetIsVisible(!old);
		this.insertionWorkers.SetIsVisible(!old);
		this.stopOnError.SetIsVisible(!old);
		this.gzip.SetIsVisible(this.IsVersion32OrLater());
		this.archiveFile.SetIsVisible(this.IsVersion32OrLater());
		this.bypassDocumentValidation.SetIsVisible(this.IsVersion32OrLater());
	}

	private bool ToArchive()
	{
		return this.archiveFile.IsLoaded() && this.archiveFile.Current().Trim() != string.Empty;
	}

	protected override bool ValidateExecutable()
	{
		if (!this.ToArchive() && this.dumpPath.Current().Trim() == string.Empty)
		{
			this.messageBox.ShowMessage("Please specify the dump path.", "OK", "Information");
			return false;
		}
		if (this.collection.Current().Trim() != string.Empty && this.database.Current().Trim() == string.Empty)
		{
			this.messageBox.ShowMessage("Please specify the database of the collection.", "OK", "Information");
			return false;
		}
		if (!base.ValidateExecutable())
		{
			return false;
		}
		IServer server = this.Server();
		if (this.ToArchive())
		{
			this.StoragePaths(server).ArchiveFiles.AddRecent(this.archiveFile.Current().Trim());
		}
		if (this.dbPath.IsLoaded())
		{
			this.StoragePaths(server).DbPaths.AddRecent(this.dbPath.Current().Trim());
		}
		return true;
	}

	protected override void Prepare()
	{
		this.itemReturned = false;
	}

	/// <summary>
	/// One run per start.
	/// </summary>
	protected override bool HasMoreItems()
	{
		if (this.itemReturned)
		{
			return false;
		}
		this.itemReturned = true;
		return true;
	}

	protected override string GetExecutableName()
	{
		return "mongorestore.exe";
	}

	protected override string GetToolDirectory()
	{
		return this.Options().RestoreUtilityPath;
	}

	protected override void SetToolDirectory(string directory)
	{
		this.Options().RestoreUtilityPath = directory;
	}

	protected override string GetArguments()
	{
		StringBuilder sb = new StringBuilder();
		this.AppendProjectInfo(sb);
		string databaseName = this.database.Current().Trim();
		string collectionName = this.collection.Current().Trim();
		if (databaseName != string.Empty)
		{
			sb.AppendFormat(" --db {0}", NormalizeText(databaseName));
			if (collectionName != string.Empty)
			{
				sb.AppendFormat(" --collection {0}", NormalizeText(collectionName));
			}
		}
		if (this.dbPath.IsLoaded() && this.dbPath.Current().Trim() != string.Empty)
		{
			sb.AppendFormat(" --dbpath {0}", NormalizeText(this.dbPath.Current()));
			if (this.directoryPerDb.Current())
			{
				sb.Append(" --directoryperdb");
			}
			if (this.journal.Current())
			{
				sb.Append(" --journal");
			}
		}
		if (this.objCheck.Current())
		{
			sb.Append(" --objcheck");
		}
		if (this.drop.Current())
		{
			sb.Append(" --drop");
		}
		if (this.keepIndexVersion.Current())
		{
			sb.Append(" --keepIndexVersion");
		}
		if (this.noIndexRestore.Current())
		{
			sb.Append(" --noIndexRestore");
		}
		if (this.noOptionsRestore.Current())
		{
			sb.Append(" --noOptionsRestore");
		}
		if (databaseName != string.Empty && this.restoreUsersAndRoles.Current())
		{
			sb.Append(" --restoreDbUsersAndRoles");
		}
		if (this.filter.IsLoaded() && this.filter.Current().Trim() != string.Empty)
		{
			sb.AppendFormat(" --filter \"{0}\"", this.filter.Current().Trim().Replace("\"", "\\\""));
		}
		if (this.parallelCollections.IsLoaded())
		{
			sb.AppendFormat(" --numParallelCollections={0}", this.parallelCollections.Current());
		}
		if (this.insertionWorkers.IsLoaded())
		{
			sb.AppendFormat(" --numInsertionWorkersPerCollection={0}", this.insertionWorkers.Current());
		}
		if (this.stopOnError.IsLoaded() && this.stopOnError.Current())
		{
			sb.Append(" --stopOnError");
		}
		if (this.bypassDocumentValidation.IsLoaded() && this.bypassDocumentValidation.Current())
		{
			sb.Append(" --bypassDocumentValidation");
		}
		if (this.gzip.IsLoaded() && this.gzip.Current())
		{
			sb.Append(" --gzip");
		}
		if (this.ToArchive())
		{
			sb.AppendFormat(" --archive={0}", NormalizeText(this.archiveFile.Current()));
		}
		else
		{
			sb.AppendFormat(" {0}", NormalizeText(this.dumpPath.Current()));
		}
		return sb.ToString();
	}

	protected override bool CanExecute()
	{
		return true;
	}
}
