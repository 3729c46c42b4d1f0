using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

/// <summary>
/// SQL database import window model (SQL Server or MySQL tables into collections of a database).
/// Steps (Mode, const_0..const_6 as CompositePresenter shows them): source type, SQL Server
/// connection (Context), MySQL connection (Session), source tables, destination names, import
/// options, log. Metadata/Properties choose SQL Server or MySQL; Options is the batch size,
/// Defaults the tables imported at once, Header "replace existing". Commands: PrimaryView import,
/// SecondaryView abort, TrashView next, ArchiveView back. Tags are the source tables, Aliases the
/// chosen ones and Labels their destination names. Events: Saved (tables listed), Changed (step),
/// Loaded (import starts), Shutdown (log lines).
/// </summary>
internal class ImportSqlPresenter : ViewModelBase, IEntity, IStyledControl
{
	private readonly IDataAccess adapter;

	private readonly SqlServerConnectionProvider sqlServer = new SqlServerConnectionProvider();

	private readonly MySqlConnectionProvider mySql = new MySqlConnectionProvider();

	private readonly ChangeNotifier importCommand;

	private readonly ChangeNotifier abortCommand;

	private readonly ChangeNotifier nextCommand;

	private readonly ChangeNotifier backCommand;

	private readonly BooleanValue fromSqlServer = new BooleanValue(true);

	private readonly BooleanValue fromMySql = new BooleanValue(false);

	private readonly IntSetting batchSize = new IntSetting(1000);

	private readonly IntSetting parallelTables = new IntSetting(2);

	private readonly BooleanValue replaceExisting = new BooleanValue(false);

	private readonly List<string> tables = new List<string>();

	private readonly List<string> selected = new List<string>();

	private readonly Dictionary<string, string> destinations = new Dictionary<string, string>();

	private readonly object queueLock = new object();

	private readonly List<ImportWorker> workers = new List<ImportWorker>();

	private Queue<string> queue;

	private IMongoRepository repository;

	private int step;

	private SynchronizationContext syncContext;

	private ChangedHandler stepChanged;

	private SavedHandler tablesListed;

	private EntityLoadedHandler importStarted;

	private ShutdownHandler logged;

	public ImportSqlPresenter(IDataAccess adapter)
	{
		if (adapter == null)
		{
			throw new ArgumentNullException("adapter");
		}
		this.adapter = adapter;
		this.importCommand = new ChangeNotifier(this.Import);
		this.abortCommand = new ChangeNotifier(this.Abort);
		this.nextCommand = new ChangeNotifier(this.Next);
		this.backCommand = new ChangeNotifier(this.Back);
		// The two source types exclude each other.
		this.fromSqlServer.AddChanging(delegate (bool value) { this.fromMySql.SetCurrent(!value); });
		this.fromMySql.AddChanging(delegate (bool value) { this.fromSqlServer.SetCurrent(!value); });
	}

	/// <summary>
	/// Opens for the destination database.
	/// </summary>
	public void SetOwner(IItem item)
	{
		this.repository = item as IMongoRepository;
		this.adapter.Attach(item);
		this.SetName(item.Title + ".Import SQL Database");
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	/// <summary>
	/// A source table is chosen; it keeps its own name as the destination.
	/// </summary>
	public void Open(string name)
	{
		if (!this.selected.Contains(name))
		{
			this.selected.Add(name);
		}
		if (!this.destinations.ContainsKey(name))
		{
			this.destinations[name] = this.adapter.GetSafeName(name);
		}
		this.UpdateCommands();
	}

	public void Delete(string name)
	{
		this.selected.Remove(name);
		this.UpdateCommands();
	}

	/// <summary>
	/// A destination name is edited.
	/// </summary>
	public void Move(string source, string target)
	{
		this.destinations[source] = target;
		this.UpdateCommands();
	}

	public IToggleControl PrimaryView() { return this.importCommand; }

	public IToggleControl SecondaryView() { return this.abortCommand; }

	public IToggleControl ArchiveView() { return this.backCommand; }

	public IToggleControl TrashView() { return this.nextCommand; }

	public BooleanValue Metadata() { return this.fromSqlServer; }

	public BooleanValue Properties() { return this.fromMySql; }

	public DisplayMode Mode() { return (DisplayMode)this.step; }

	public ISqlDatabase Context() { return this.sqlServer; }

	public IMySqlDatabase Session() { return this.mySql; }

	public IEnumerable<string> Tags() { return this.tables; }

	public IEnumerable<string> Aliases() { return this.selected; }

	public IEnumerable<string> Labels() { return this.selected.Select(name => this.destinations[name]).ToList(); }

	public IntSetting Options() { return this.batchSize; }

	public IntSetting Defaults() { return this.parallelTables; }

	public BooleanValue Header() { return this.replaceExisting; }

	/// <summary>
	/// What the destination items are called ("collection").
	/// </summary>
	public string Title() { return this.adapter.ItemKind(); }

	public void AddChangedHandler(ChangedHandler handler) { this.stepChanged += handler; }
	public void RemoveChangedHandler(ChangedHandler handler) { this.stepChanged -= handler; }
	public void AddSavedHandler(SavedHandler handler) { this.tablesListed += handler; }
	public void RemoveSavedHandler(SavedHandler handler) { this.tablesListed -= handler; }
	public void AddLoadedHandler(EntityLoadedHandler handler) { this.importStarted += handler; }
	public void RemoveLoadedHandler(EntityLoadedHandler handler) { this.importStarted -= handler; }
	public void AddShutdownHandler(ShutdownHandler handler) { this.logged += handler; }
	public void RemoveShutdownHandler(ShutdownHandler handler) { this.logged -= handler; }

	private bool Running()
	{
		lock (this.queueLock)
		{
			return this.workers.Count != 0;
		}
	}

	private void UpdateCommands()
	{
		bool idle = !this.Running();
		this.backCommand.SetChecked(idle && this.step > 0 && this.step < 6);
		this.nextCommand.SetChecked(idle && this.step < 5 && (this.step != 3 || this.selected.Count != 0));
		this.importCommand.SetChecked(idle && this.step == 5 && this.selected.Count != 0);
		this.abortCommand.SetChecked(!idle);
	}

	private void ShowStep(int step)
	{
		this.step = step;
		if (this.stepChanged != null)
		{
			this.stepChanged();
		}
		this.UpdateCommands();
	}

	/// <summary>
	/// The source's tables through a fresh provider.
	/// </summary>
	private DatabaseProvider CreateProvider()
	{
		if (this.fromSqlServer.Current())
		{
			return new SqlDatabaseEngine(this.sqlServer.CreateConnection(), this.sqlServer.Options().Current());
		}
		return new MySqlDatabaseProvider(this.mySql.CreateConnection());
	}

	private void Next()
	{
		switch (this.step)
		{
			case 0:
				this.ShowStep(this.fromSqlServer.Current() ? 1 : 2);
				break;
			case 1:
			case 2:
				try
				{
					if (this.step == 1)
					{
						this.sqlServer.Disconnect();
					}
					else
					{
						this.mySql.Close();
					}
					DatabaseProvider provider = this.CreateProvider();
					provider.Open();
					try
					{
						this.tables.Clear();
						this.tables.AddRange(provider.GetTableNames());
					}
					finally
					{
						provider.Close();
					}
				}
				catch (Exception ex)
				{
					this.Log(ExportRecord.CreateEnabled(ex.Message));
					System.Windows.Forms.MessageBox.Show(ex.Message, "Import SQL Database", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}
				this.selected.RemoveAll(name => !this.tables.Contains(name));
				if (this.tablesListed != null)
				{
					this.tablesListed();
				}
				this.ShowStep(3);
				break;
			case 3:
			case 4:
				this.ShowStep(this.step + 1);
				break;
		}
	}

	private void Back()
	{
		switch (this.step)
		{
			case 1:
			case 2:
				this.ShowStep(0);
				break;
			case 3:
				this.ShowStep(this.fromSqlServer.Current() ? 1 : 2);
				break;
			case 4:
			case 5:
				this.ShowStep(this.step - 1);
				break;
		}
	}

	private void Log(params ExportRecord[] records)
	{
		SynchronizationContext context = this.syncContext ?? SynchronizationContext.Current;
		if (context == null)
		{
			this.RaiseLogged(records);
			return;
		}
		context.Post(delegate { this.RaiseLogged(records); }, null);
	}

	private void RaiseLogged(IEnumerable<ExportRecord> records)
	{
		if (this.logged != null)
		{
			this.logged(records);
		}
	}

	/// <summary>
	/// Starts up to the parallel count of workers; each takes the next table from a shared queue
	/// when it finishes one.
	/// </summary>
	private void Import()
	{
		this.syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
		this.ShowStep(6);
		if (this.importStarted != null)
		{
			this.importStarted();
		}
		this.Log(ExportRecord.CreateHidden(string.Format("Import started at {0}", DateTime.Now)));
		List<ImportWorker> started = new List<ImportWorker>();
		lock (this.queueLock)
		{
			this.queue = new Queue<string>(this.selected);
			int count = Math.Max(1, Math.Min(this.parallelTables.Current(), this.queue.Count));
			for (int i = 0; i < count; i++)
			{
				ImportWorker worker;
				try
				{
					worker = new ImportWorker(this.CreateProvider(), this.adapter, this.replaceExisting.Current(), Math.Max(1, this.batchSize.Current()));
				}
				catch (Exception ex)
				{
					this.Log(ExportRecord.CreateEnabled(ex.Message));
					break;
				}
				worker.AddLogged(this.OnWorkerLogged);
				worker.AddNextItemRequested(this.OnNextItem);
				worker.AddSchemaCreated(this.OnSchemaCreated);
				this.workers.Add(worker);
				started.Add(worker);
			}
		}
		this.UpdateCommands();
		foreach (ImportWorker worker in started)
		{
			string source = this.Dequeue();
			if (source == null)
			{
				this.Finish(worker);
				continue;
			}
			this.Log(ExportRecord.CreateWithCategory(source, "Importing"));
			worker.Start(source, this.destinations[source]);
		}
	}

	private string Dequeue()
	{
		lock (this.queueLock)
		{
			return this.queue.Count == 0 ? null : this.queue.Dequeue();
		}
	}

	private void OnWorkerLogged(ExportRecord record)
	{
		this.Log(record);
	}

	/// <summary>Runs on a worker: the new collection is added to the tree on the window thread.</summary>
	private void OnSchemaCreated(IDataResultSet resultSet)
	{
		this.syncContext.Post(delegate { this.adapter.SaveCollection(resultSet); }, null);
	}

	/// <summary>
	/// Runs on a worker: reports the finished table and hands it the next one, or an empty name to
	/// stop.
	/// </summary>
	private void OnNextItem(ImportWorker worker, out string source, out string target)
	{
		this.Log(ExportRecord.CreateWithCategory(worker.SourceName(), worker.Failed() ? "Failed" : worker.WasAborted() ? "Aborted" : "Completed"));
		string next = worker.WasAborted() ? null : this.Dequeue();
		if (next == null)
		{
			source = string.Empty;
			target = string.Empty;
			this.syncContext.Post(delegate { this.Finish(worker); }, null);
			return;
		}
		this.Log(ExportRecord.CreateWithCategory(next, "Importing"));
		source = next;
		target = this.destinations[next];
	}

	private void Finish(ImportWorker worker)
	{
		bool last;
		lock (this.queueLock)
		{
			this.workers.Remove(worker);
			last = this.workers.Count == 0;
		}
		worker.RemoveLogged(this.OnWorkerLogged);
		worker.RemoveNextItemRequested(this.OnNextItem);
		worker.RemoveSchemaCreated(this.OnSchemaCreated);
		if (last)
		{
			this.Log(ExportRecord.CreateHidden(string.Format("Import finished at {0}", DateTime.Now)));
		}
		this.UpdateCommands();
	}

	private void Abort()
	{
		List<ImportWorker> running;
		lock (this.queueLock)
		{
			this.queue.Clear();
			running = new List<ImportWorker>(this.workers);
		}
		foreach (ImportWorker worker in running)
		{
			worker.Abort();
		}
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
	/// The window stays open while tables are imported.
	/// </summary>
	protected override bool CanExecute()
	{
		return !this.Running();
	}

	protected override void Finish()
	{
		if (this.Running())
		{
			this.Abort();
		}
	}
}
