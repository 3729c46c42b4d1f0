using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// Copy-collections window model: copies chosen collections of a database (options, indexes and,
/// when asked, documents in batches) to a database of a registered server, several collections at
/// a time, each by a CollectionCopier. Slots as ReportViewBinding binds them: first/last selection
/// Execute/Stop, first/second filter the destination server and database, third/fourth the
/// collections and documents copy modes, first/second sort the batch size and the collections
/// copied in parallel, group sort "copy documents". Selected names are the source collections, selection names the chosen ones,
/// all names the destination server's databases. The change event starts the log rows, the sort
/// event sends log lines, the filter event ends the run.
/// </summary>
internal class CopyCollectionsPresenter : ViewModelBase, ISelectionModel, IStyledControl
{
	private const string DropExisting = "Drop existing collections";

	private const string SkipExisting = "Skip existing collections";

	private const string AppendExisting = "Copy into existing collections";

	private const string InsertDocuments = "Insert documents";

	private const string SaveDocuments = "Insert or replace documents by _id";

	private readonly IWorkspace workspace;

	private readonly ChangeNotifier executeCommand;

	private readonly ChangeNotifier stopCommand;

	private readonly StringValue targetServer = new StringValue(string.Empty);

	private readonly StringValue targetDatabase = new StringValue(string.Empty);

	private readonly StringValue collectionsMode = new StringValue(DropExisting);

	private readonly StringValue documentsMode = new StringValue(InsertDocuments);

	private readonly IntSetting batchSize = new IntSetting(1000);

	private readonly IntSetting parallelCollections = new IntSetting(2);

	private readonly BooleanValue copyDocuments = new BooleanValue(true);

	private List<string> selection = new List<string>();

	private IMongoRepository repository;

	private volatile bool running;

	private volatile bool stopRequested;

	private SynchronizationContext syncContext;

	private ValueHandler selectionHandler;

	private RenameHandler started;

	private UpdateHandler finished;

	private RemoveHandler logged;

	private IServer server;

	private string targetName;

	private IDatabaseEngine source;

	private IDatabaseEngine target;

	private bool skipExisting;

	private Queue<string> pending;

	private List<CollectionCopier> copiers;

	private List<CollectionCopier> failed;

	private int active;

	public CopyCollectionsPresenter(IWorkspace workspace)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		this.workspace = workspace;
		this.executeCommand = new ChangeNotifier(this.Execute2);
		this.stopCommand = new ChangeNotifier(this.Stop);
		this.targetServer.AddChanging(delegate { this.UpdateCommands(); });
		this.targetDatabase.AddChanging(delegate { this.UpdateCommands(); });
		this.copyDocuments.AddChanging(delegate (bool value) { this.documentsMode.SetBusy(value); this.batchSize.SetBusy(value); });
	}

	/// <summary>
	/// Opens for a database; a collection name preselects it. The destination starts as the same
	/// server and database name.
	/// </summary>
	public void SelectItem(IMongoRepository repository, string name)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.repository = repository;
		this.selection = string.IsNullOrEmpty(name) ? new List<string>() : new List<string> { name };
		this.targetServer.SetCurrent(repository.Server.Title);
		this.targetDatabase.SetCurrent(repository.Title);
		this.SetName(repository.Title + ".Copy Collections");
		this.workspace.AddStateChanged(this.OnConnectionChanged);
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	private void OnConnectionChanged(IItem item, ConnectionEventKind kind)
	{
		if (item == this.repository && kind == ConnectionEventKind.Removed)
		{
			this.Text();
		}
	}

	public IToggleControl GetFirstSelection() { return this.executeCommand; }

	public IToggleControl GetLastSelection() { return this.stopCommand; }

	/// <summary>
	/// The source database's collections.
	/// </summary>
	public IEnumerable<string> GetSelectedNames()
	{
		return ListCollections(this.repository.Server.GetDatabase(this.repository.Title));
	}

	public IEnumerable<string> GetSelectionNames() { return this.selection; }

	public void SetSelectionNames(IEnumerable<string> names)
	{
		this.selection = names == null ? new List<string>() : names.ToList();
		this.UpdateCommands();
	}

	public StringValue GetFirstFilter() { return this.targetServer; }

	public StringValue GetSecondFilter() { return this.targetDatabase; }

	public StringValue GetThirdFilter() { return this.collectionsMode; }

	public StringValue GetFourthFilter() { return this.documentsMode; }

	public IntSetting GetFirstSort() { return this.batchSize; }

	public IntSetting GetSecondSort() { return this.parallelCollections; }

	public BooleanValue GetGroupSort() { return this.copyDocuments; }

	public IEnumerable<string> GetSelectedNameList() { return new[] { DropExisting, SkipExisting, AppendExisting }; }

	public IEnumerable<string> GetVisibleNames() { return new[] { InsertDocuments, SaveDocuments }; }

	/// <summary>
	/// The registered servers.
	/// </summary>
	public IEnumerable<string> GetHiddenNames()
	{
		return this.workspace.GetNodes().Select(server => server.Title).ToArray();
	}

	/// <summary>
	/// The destination server's databases.
	/// </summary>
	public IEnumerable<string> GetAllNames()
	{
		IServer server = this.TargetServer();
		List<string> names = new List<string>();
		foreach (BsonValue database in server.RunAdminCommand(new BsonDocument("listDatabases", 1))["databases"].AsBsonArray)
		{
			names.Add(database.AsBsonDocument["name"].AsString);
		}
		names.Sort(StringComparer.Ordinal);
		return names;
	}

	/// <summary>
	/// Editor value handlers: this window has no script editor, so none is ever called.
	/// </summary>
	public void AddSelectionHandler(ValueHandler handler) { this.selectionHandler += handler; }
	public void RemoveSelectionHandler(ValueHandler handler) { this.selectionHandler -= handler; }
	public void AddChangeHandler(RenameHandler handler) { this.started += handler; }
	public void RemoveChangeHandler(RenameHandler handler) { this.started -= handler; }
	public void AddFilterHandler(UpdateHandler handler) { this.finished += handler; }
	public void RemoveFilterHandler(UpdateHandler handler) { this.finished -= handler; }
	public void AddSortHandler(RemoveHandler handler) { this.logged += handler; }
	public void RemoveSortHandler(RemoveHandler handler) { this.logged -= handler; }

	private static List<string> ListCollections(IDatabaseEngine database)
	{
		List<string> names = new List<string>();
		foreach (BsonValue collection in database.RunDocumentCommand(new BsonDocument("listCollections", 1))["cursor"].AsBsonDocument["firstBatch"].AsBsonArray)
		{
			string name = collection.AsBsonDocument["name"].AsString;
			if (!name.StartsWith("system.", StringComparison.Ordinal))
			{
				names.Add(name);
			}
		}
		names.Sort(StringComparer.Ordinal);
		return names;
	}

	private IServer TargetServer()
	{
		IServer server = this.workspace.FindNode(this.targetServer.Current());
		if (server == null)
		{
			throw new InvalidOperationException(string.Format("Server '{0}' is not registered.", this.targetServer.Current()));
		}
		return server;
	}

	private void UpdateCommands()
	{
		bool ready = this.repository != null && this.selection.Count != 0 && !string.IsNullOrEmpty(this.targetServer.Current()) && !string.IsNullOrEmpty(this.targetDatabase.Current()) && this.targetDatabase.Current().Trim() != string.Empty;
		bool sameTarget = this.repository != null && this.targetServer.Current() == this.repository.Server.Title && this.targetDatabase.Current() == this.repository.Title;
		this.executeCommand.SetChecked(!this.running && ready && !sameTarget);
		this.stopCommand.SetChecked(this.running && !this.stopRequested);
	}

	private void Log(params LogMessages[] lines)
	{
		this.syncContext.Post(delegate
		{
			if (this.logged != null)
			{
				this.logged(lines);
			}
		}, null);
	}

	private void Stop()
	{
		if (this.running)
		{
			this.stopRequested = true;
			lock (this.pending)
			{
				foreach (CollectionCopier copier in this.copiers)
				{
					copier.Abort();
				}
			}
			this.Log(LogMessages.CreateInfo("Stopping after the current batches...", false));
			this.UpdateCommands();
		}
	}

	/// <summary>
	/// Starts the copy: as many CollectionCopiers as the parallel count, each pulling the next
	/// collection through NextJob.
	/// </summary>
	private void Execute2()
	{
		this.syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
		IServer server;
		try
		{
			server = this.TargetServer();
		}
		catch (Exception ex)
		{
			this.Log(LogMessages.CreateError(ex.Message));
			return;
		}
		this.running = true;
		this.stopRequested = false;
		this.UpdateCommands();
		if (this.started != null)
		{
			this.started();
		}
		this.server = server;
		this.targetName = this.targetDatabase.Current().Trim();
		this.source = this.repository.Server.GetDatabase(this.repository.Title);
		this.target = server.GetDatabase(this.targetName);
		this.skipExisting = this.collectionsMode.Current() == SkipExisting;
		this.pending = new Queue<string>(this.selection);
		this.copiers = new List<CollectionCopier>();
		this.failed = new List<CollectionCopier>();
		bool dropExisting = this.collectionsMode.Current() == DropExisting;
		bool saveDocuments = this.documentsMode.Current() == SaveDocuments;
		bool withDocuments = this.copyDocuments.Current();
		int batch = Math.Max(1, this.batchSize.Current());
		this.Log(LogMessages.CreateInfo(string.Format("Copy to {0}/{1} started at {2}", server.Title, this.targetName, DateTime.Now), true));
		// The starter counts as one worker until every copier is started.
		this.active = 1;
		for (int i = 0; i < Math.Max(1, this.parallelCollections.Current()); i++)
		{
			CopyJob job;
			this.NextJob(null, out job);
			if (job == null)
			{
				break;
			}
			CollectionCopier copier = new CollectionCopier(this.source, this.target, dropExisting, saveDocuments, batch, withDocuments);
			copier.AddMessageHandler(delegate (LogMessages line)
			{
				if (line.Recursive)
				{
					lock (this.pending)
					{
						this.failed.Add(copier);
					}
				}
				this.Log(line);
			});
			copier.AddJobRequestHandler(this.NextJob);
			lock (this.pending)
			{
				this.copiers.Add(copier);
			}
			Interlocked.Increment(ref this.active);
			copier.Start(job);
		}
		this.CopierDone();
	}

	/// <summary>
	/// The copiers' job request handler: logs the finished collection's status, then hands out the
	/// next collection that is not skipped, or null when none is left.
	/// </summary>
	private void NextJob(CollectionCopier copier, out CopyJob job)
	{
		// The copier passes its own job field as job, so its name is read before job is set.
		if (copier != null)
		{
			bool error;
			lock (this.pending)
			{
				error = this.failed.Remove(copier);
			}
			this.Log(LogMessages.CreateStatus(copier.GetCollectionName(), error ? "Error" : this.stopRequested ? "Stopped" : "Done"));
		}
		CopyJob next = null;
		while (next == null)
		{
			string name;
			lock (this.pending)
			{
				if (this.pending.Count == 0)
				{
					break;
				}
				name = this.pending.Dequeue();
			}
			next = this.CreateJob(name);
		}
		job = next;
		if (next == null && copier != null)
		{
			this.CopierDone();
		}
	}

	/// <summary>
	/// The source collection's options and indexes, as its tree node reads them.
	/// </summary>
	private CopyJob CreateJob(string name)
	{
		try
		{
			if (this.stopRequested)
			{
				this.Log(LogMessages.CreateStatus(name, "Stopped"));
				return null;
			}
			if (this.skipExisting && this.target.CollectionExists(name))
			{
				this.Log(LogMessages.CreateStatus(name, "Skipped"), LogMessages.CreateInfo(string.Format("Collection '{0}' exists and was skipped.", name), false));
				return null;
			}
			IMongoStore store = this.repository.Collections.FindByName(name) ?? new CollectionNode(this.source, new CollectionLister(this.source).GetPage(name), this.repository);
			CopyJob job = new CopyJob(store.Options, new IndexLoader(this.source).GetIndexes(store));
			this.Log(LogMessages.CreateStatus(name, "Copying"));
			return job;
		}
		catch (Exception ex)
		{
			this.Log(LogMessages.CreateStatus(name, "Error"), LogMessages.CreateError(string.Format("{0}: {1}", name, ex.Message)));
			return null;
		}
	}

	/// <summary>
	/// Called once per copier that got no further job (and once by the starter); the last one ends
	/// the run and opens the destination database.
	/// </summary>
	private void CopierDone()
	{
		if (Interlocked.Decrement(ref this.active) != 0)
		{
			return;
		}
		this.syncContext.Post(delegate
		{
			this.running = false;
			this.Log(LogMessages.CreateInfo(string.Format("Copy finished at {0}", DateTime.Now), true));
			try
			{
				this.workspace.OpenDatabase(this.server, this.targetName);
			}
			catch (Exception ex)
			{
				this.Log(LogMessages.CreateError(ex.Message));
			}
			this.UpdateCommands();
			if (this.finished != null)
			{
				this.finished();
			}
		}, null);
	}

	public override Color? HighlightColor()
	{
		return this.repository == null || this.repository.Server.Properties == null ? null : this.repository.Server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.repository;
	}

	/// <summary>
	/// The window stays open while a copy runs.
	/// </summary>
	protected override bool CanExecute()
	{
		return !this.running;
	}

	protected override void Finish()
	{
		this.stopRequested = true;
		this.workspace.RemoveStateChanged(this.OnConnectionChanged);
	}
}
