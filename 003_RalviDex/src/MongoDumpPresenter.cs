using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MongoDB.Bson;

/// <summary>
/// mongodump window model for one database. With collections selected the tool runs once per
/// collection, otherwise once for the whole database. Output goes to the folder (--out) or, when
/// given, to the archive file (--archive); recent folders, archives and database paths are kept in
/// the dump/restore options.
/// </summary>
internal class MongoDumpPresenter : ToolRunnerBase, IServerModel, IExtendedStyledControl, IStyledControl
{
	private readonly StringValue outputFolder;

	private readonly StringValue dbPath;

	private readonly StringValue archiveFile;

	private readonly BooleanValue repair;

	private readonly BooleanValue forceTableScan;

	private readonly BooleanValue dumpUsersAndRoles;

	private readonly BooleanValue directoryPerDb;

	private readonly BooleanValue gzip;

	private readonly IntSetting parallelCollections;

	private readonly List<string> available;

	private readonly List<string> selected;

	private Queue<string> pending;

	private string current;

	public MongoDumpPresenter(IWorkspace workspace, IMessageBox messageBox, IErrorLogger errorLogger) : base(workspace, messageBox, errorLogger)
	{
		this.outputFolder = new StringValue(string.Empty);
		this.dbPath = new StringValue(string.Empty);
		this.archiveFile = new StringValue(string.Empty);
		this.repair = new BooleanValue(false);
		this.forceTableScan = new BooleanValue(false);
		this.dumpUsersAndRoles = new BooleanValue(false);
		this.directoryPerDb = new BooleanValue(false);
		this.gzip = new BooleanValue(false);
		this.parallelCollections = new IntSetting(4);
		this.available = new List<string>();
		this.selected = new List<string>();
	}

	/// <summary>
	/// Opens for a database; names preselects collections (the clicked collection node).
	/// </summary>
	public void Open(IMongoRepository database, List<string> names)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		this.available.Clear();
		this.available.AddRange(ListCollections(database));
		this.selected.Clear();
		foreach (string name in names)
		{
			if (!this.selected.Contains(name))
			{
				this.selected.Add(name);
			}
		}
		UtilityToolSettings options = this.Options();
		this.outputFolder.SetCurrent(options.DumpFolders.Latest());
		this.dbPath.SetCurrent(this.StoragePaths(database.Server).DbPaths.Latest());
		this.SetConfiguration(database);
	}

	private static IEnumerable<string> ListCollections(IMongoRepository database)
	{
		BsonDocument result = database.Server.GetDatabase(database.Title).RunDocumentCommand(new BsonDocument { { "listCollections", 1 }, { "nameOnly", true } });
		List<string> names = new List<string>();
		foreach (BsonValue entry in result["cursor"].AsBsonDocument["firstBatch"].AsBsonArray)
		{
			string name = entry.AsBsonDocument["name"].AsString;
			if (!name.StartsWith("system.", StringComparison.Ordinal))
			{
				names.Add(name);
			}
		}
		names.Sort(StringComparer.Ordinal);
		return names;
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

	public StringValue MainField()
	{
		return this.outputFolder;
	}

	public IEnumerable<string> MainFieldItems()
	{
		return this.Options().DumpFolders;
	}

	public StringValue SecondField()
	{
		return this.dbPath;
	}

	public IEnumerable<string> SecondFieldItems()
	{
		return this.StoragePaths(this.Server()).DbPaths;
	}

	public StringValue ThirdField()
	{
		return this.archiveFile;
	}

	public IEnumerable<string> ThirdFieldItems()
	{
		return this.Options().ArchiveFilePaths;
	}

	public BooleanValue Flag1()
	{
		return this.repair;
	}

	public BooleanValue Flag2()
	{
		return this.forceTableScan;
	}

	public BooleanValue Flag3()
	{
		return this.dumpUsersAndRoles;
	}

	public BooleanValue Flag4()
	{
		return this.directoryPerDb;
	}

	public BooleanValue Flag5()
	{
		return this.gzip;
	}

	public IntSetting Number()
	{
		return this.parallelCollections;
	}

	public IEnumerable<string> TitleText()
	{
		return this.available;
	}

	public IEnumerable<string> StatusText()
	{
		return this.selected;
	}

	public void SetTitleText(string name)
	{
		if (!this.selected.Contains(name))
		{
			this.selected.Add(name);
		}
		this.UpdateButtons();
	}

	public void SetStatusText(string name)
	{
		this.selected.Remove(name);
		this.UpdateButtons();
	}

	/// <summary>
	/// --dbpath, --directoryperdb and --repair exist before 3.0; --archive, --gzip and
	/// --numParallelCollections from 3.2; --dumpDbUsersAndRoles only for a whole database.
	/// </summary>
	protected override void UpdateButtons()
	{
		base.UpdateButtons();
		bool old = !this.IsVersion3OrLater();
		this.dbPath.SetIsVisible(old);
		this.directoryPerDb.SetIsVisible(old);
		this.repair.SetIsVisible(old);
		this.archiveFile.SetIsVisible(this.IsVersion32OrLater());
		this.gzip.SetIsVisible(this.IsVersion32OrLater());
		this.parallelCollections.SetIsVisible(this.IsVersion32OrLater());
		this.dumpUsersAndRoles.SetIsVisible(this.selected.Count == 0);
	}

	protected override bool ValidateExecutable()
	{
		bool toArchive = this.archiveFile.IsLoaded() && this.archiveFile.Current() != string.Empty;
		if (!toArchive && this.outputFolder.Current().Trim() == string.Empty)
		{
			this.messageBox.ShowMessage("Please specify the output directory.", "OK", "Information");
			return false;
		}
		if (!base.ValidateExecutable())
		{
			return false;
		}
		IServer server = this.Server();
		this.Options().DumpFolders.AddRecent(this.outputFolder.Current().Trim());
		if (toArchive)
		{
			this.Options().ArchiveFilePaths.AddRecent(this.archiveFile.Current().Trim());
		}
		if (this.dbPath.IsLoaded())
		{
			this.StoragePaths(server).DbPaths.AddRecent(this.dbPath.Current().Trim());
		}
		return true;
	}

	/// <summary>
	/// The whole database is one item (null); selected collections are one item each.
	/// </summary>
	protected override void Prepare()
	{
		this.pending = new Queue<string>();
		if (this.selected.Count == 0)
		{
			this.pending.Enqueue(null);
			return;
		}
		foreach (string name in this.selected)
		{
			this.pending.Enqueue(name);
		}
	}

	protected override bool HasMoreItems()
	{
		if (this.pending.Count == 0)
		{
			return false;
		}
		this.current = this.pending.Dequeue();
		return true;
	}

	protected override string GetExecutableName()
	{
		return "mongodump.exe";
	}

	protected override string GetToolDirectory()
	{
		return this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions().DumpUtilityPath;
	}

	protected override void SetToolDirectory(string directory)
	{
		this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions().DumpUtilityPath = directory;
	}

	protected override string GetArguments()
	{
		StringBuilder sb = new StringBuilder();
		this.AppendProjectInfo(sb);
		if (this.GetConfiguration() != null)
		{
			sb.AppendFormat(" --db {0}", NormalizeText(this.GetConfiguration().Title));
		}
		if (this.current != null)
		{
			sb.AppendFormat(" --collection {0}", NormalizeText(this.current));
		}
		if (this.archiveFile.IsLoaded() && this.archiveFile.Current().Trim() != string.Empty)
		{
			sb.AppendFormat(" --archive={0}", NormalizeText(this.archiveFile.Current()));
		}
		else
		{
			sb.AppendFormat(" --out {0}", NormalizeText(this.outputFolder.Current()));
		}
		if (this.dbPath.IsLoaded() && this.dbPath.Current().Trim() != string.Empty)
		{
			sb.AppendFormat(" --dbpath {0}", NormalizeText(this.dbPath.Current()));
			if (this.directoryPerDb.Current())
			{
				sb.Append(" --directoryperdb");
			}
		}
		if (this.repair.IsLoaded() && this.repair.Current())
		{
			sb.Append(" --repair");
		}
		if (this.forceTableScan.Current())
		{
			sb.Append(" --forceTableScan");
		}
		if (this.current == null && this.dumpUsersAndRoles.Current())
		{
			sb.Append(" --dumpDbUsersAndRoles");
		}
		if (this.gzip.IsLoaded() && this.gzip.Current())
		{
			sb.Append(" --gzip");
		}
		if (this.parallelCollections.IsLoaded())
		{
			sb.AppendFormat(" --numParallelCollections={0}", this.parallelCollections.Current());
		}
		return sb.ToString();
	}

	protected override bool CanExecute()
	{
		return true;
	}
}
