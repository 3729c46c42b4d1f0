using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

/// <summary>
/// Map-reduce editor model for one database: map, reduce and finalize functions, query, scope and
/// sort documents, an optional limit, and the output (Inline, or Replace/Merge/Reduce into a
/// collection of a database). The run goes to the server as a mapReduce command on a worker;
/// inline results, or the output collection's first documents, go to the results grid. Save and
/// Load keep the scripts and options in the edition's map-reduce file, the XML that
/// ObjectSerializer writes.
/// </summary>
internal class MapReduceEditorPresenter : ViewModelBase, ITableView, IStyledControl, IEntityWriter
{
	private const string Inline = "Inline";

	private const int ShownDocuments = 1000;

	private static readonly string[] OutputKinds = { Inline, "Replace", "Merge", "Reduce" };

	private readonly IWorkspace workspace;

	private readonly IErrorLogger errorLogger;

	private readonly IDocumentBatch results;

	private readonly IAffixSettings openFileDialog;

	private readonly IKeyValueSetting saveFileDialog;

	private readonly ChangeNotifier executeCommand;

	private readonly StringValue mapScript = new StringValue("function () {\r\n    emit(this._id, 1);\r\n}");

	private readonly StringValue reduceScript = new StringValue("function (key, values) {\r\n    return Array.sum(values);\r\n}");

	private readonly StringValue finalizationScript = new StringValue(string.Empty);

	private readonly StringValue queryScript = new StringValue(string.Empty);

	private readonly StringValue scopeScript = new StringValue(string.Empty);

	private readonly StringValue sortScript = new StringValue(string.Empty);

	private readonly BooleanValue useLimit = new BooleanValue(false);

	private readonly IntSetting limit = new IntSetting(100);

	private readonly StringValue output = new StringValue(Inline);

	private readonly StringValue databaseName = new StringValue(string.Empty);

	private readonly StringValue collectionName = new StringValue(string.Empty);

	private readonly StringValue outputCollectionName = new StringValue(string.Empty);

	private IMongoRepository repository;

	private string caption = string.Empty;

	private string scriptFile = string.Empty;

	private string resultText = string.Empty;

	private volatile bool running;

	private ScriptResultHandler stateChanged;

	public MapReduceEditorPresenter(IWorkspace workspace, IErrorLogger errorLogger, IDocumentBatch results, IDocumentService2 documentService, IAffixSettings openFileDialog, IKeyValueSetting saveFileDialog)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		if (errorLogger == null)
		{
			throw new ArgumentNullException("errorLogger");
		}
		if (results == null)
		{
			throw new ArgumentNullException("results");
		}
		if (documentService == null)
		{
			throw new ArgumentNullException("documentService");
		}
		if (openFileDialog == null)
		{
			throw new ArgumentNullException("openFileDialog");
		}
		if (saveFileDialog == null)
		{
			throw new ArgumentNullException("saveFileDialog");
		}
		this.workspace = workspace;
		this.errorLogger = errorLogger;
		this.results = results;
		this.openFileDialog = openFileDialog;
		this.saveFileDialog = saveFileDialog;
		this.openFileDialog.SetSuffix(documentService.FileExtension());
		this.saveFileDialog.SetValue(documentService.FileExtension());
		this.openFileDialog.SetSeparator(documentService.FileFilter());
		this.saveFileDialog.SetDefault(documentService.FileFilter());
		this.executeCommand = new ChangeNotifier(this.Run);
		this.output.AddChanging(delegate { this.Raise(ScriptResultKind.Collection); });
		this.limit.SetIsVisible(false);
		this.useLimit.AddChanging(delegate (bool value) { this.limit.SetIsVisible(value); });
	}

	/// <summary>
	/// Opens editor number index for the database, on the named collection when there is one.
	/// </summary>
	public void Load(IMongoRepository repository, int index, string name)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.repository = repository;
		this.collectionName.SetCurrent(name ?? string.Empty);
		this.databaseName.SetCurrent(repository.Title);
		this.caption = string.Format("{0}.Map-Reduce {1}", repository.Title, index);
		this.SetName(this.caption);
		this.workspace.AddStateChanged(this.OnConnectionChanged);
		this.RaiseCompleted();
	}

	private void OnConnectionChanged(IItem item, ConnectionEventKind kind)
	{
		if (item == this.repository && (kind == ConnectionEventKind.Removed || !this.repository.IsEnabled))
		{
			this.Text();
		}
	}

	public IToggleControl ExecuteCommand() { return this.executeCommand; }

	public StringValue MapScript() { return this.mapScript; }

	public StringValue ReduceScript() { return this.reduceScript; }

	public StringValue FinalizationScript() { return this.finalizationScript; }

	public StringValue QueryScript() { return this.queryScript; }

	public StringValue ScopeScript() { return this.scopeScript; }

	public StringValue SortScript() { return this.sortScript; }

	public BooleanValue UseLimit() { return this.useLimit; }

	public IntSetting Limit() { return this.limit; }

	public StringValue Output() { return this.output; }

	public IEnumerable<string> Outputs() { return OutputKinds; }

	public StringValue DatabaseName() { return this.databaseName; }

	/// <summary>
	/// The server's databases, for the output database.
	/// </summary>
	public IEnumerable<string> DatabaseNames()
	{
		List<string> names = new List<string>();
		foreach (IMongoRepository database in this.repository.Server.Databases)
		{
			names.Add(database.Title);
		}
		return names;
	}

	public StringValue CollectionName() { return this.collectionName; }

	public StringValue OutputCollectionName() { return this.outputCollectionName; }

	public IDocumentBatch Results() { return this.results; }

	public void Activate()
	{
	}

	public void Deactivate()
	{
	}

	public string GetScriptFile() { return this.scriptFile; }

	public void SetScriptFile(string fileName) { this.scriptFile = fileName ?? string.Empty; }

	public string GetCaption() { return this.caption; }

	public void AddStateChanged(ScriptResultHandler handler) { this.stateChanged += handler; }

	public void RemoveStateChanged(ScriptResultHandler handler) { this.stateChanged -= handler; }

	public bool IsEditable() { return !this.running; }

	public bool CanSetOutput() { return !this.running && this.output.Current() != Inline; }

	public string ResultText() { return this.resultText; }

	private void Raise(ScriptResultKind kind)
	{
		if (this.stateChanged != null)
		{
			this.stateChanged(new ResultEventArgs(kind));
		}
	}

	private static BsonDocument ParseDocument(string text)
	{
		return string.IsNullOrEmpty(text) || text.Trim() == string.Empty ? null : BsonDocument.Parse(text);
	}

	private BsonDocument BuildCommand()
	{
		if (this.collectionName.Current().Trim() == string.Empty)
		{
			throw new InvalidOperationException("Please specify the collection.");
		}
		BsonDocument command = new BsonDocument("mapReduce", this.collectionName.Current().Trim());
		command.Add("map", new BsonJavaScript(this.mapScript.Current()));
		command.Add("reduce", new BsonJavaScript(this.reduceScript.Current()));
		if (!string.IsNullOrEmpty(this.finalizationScript.Current()) && this.finalizationScript.Current().Trim() != string.Empty)
		{
			command.Add("finalize", new BsonJavaScript(this.finalizationScript.Current()));
		}
		BsonDocument query = ParseDocument(this.queryScript.Current());
		if (query != null)
		{
			command.Add("query", query);
		}
		BsonDocument sort = ParseDocument(this.sortScript.Current());
		if (sort != null)
		{
			command.Add("sort", sort);
		}
		BsonDocument scope = ParseDocument(this.scopeScript.Current());
		if (scope != null)
		{
			command.Add("scope", scope);
		}
		if (this.useLimit.Current())
		{
			command.Add("limit", this.limit.Current());
		}
		if (this.output.Current() == Inline)
		{
			command.Add("out", new BsonDocument("inline", 1));
		}
		else
		{
			if (this.outputCollectionName.Current().Trim() == string.Empty)
			{
				throw new InvalidOperationException("Please specify the output collection.");
			}
			BsonDocument target = new BsonDocument(this.output.Current().ToLowerInvariant(), this.outputCollectionName.Current().Trim());
			if (this.databaseName.Current().Trim() != string.Empty && this.databaseName.Current().Trim() != this.repository.Title)
			{
				target.Add("db", this.databaseName.Current().Trim());
			}
			command.Add("out", target);
		}
		return command;
	}

	private void Run()
	{
		if (this.running)
		{
			return;
		}
		BsonDocument command;
		try
		{
			command = this.BuildCommand();
		}
		catch (Exception ex)
		{
			this.resultText = ex.Message;
			this.Raise(ScriptResultKind.Log);
			return;
		}
		this.running = true;
		this.executeCommand.SetChecked(false);
		this.Raise(ScriptResultKind.Collection);
		SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
		IServer server = this.repository.Server;
		string database = this.repository.Title;
		string outputDatabase = this.databaseName.Current().Trim() == string.Empty ? database : this.databaseName.Current().Trim();
		string outputCollection = this.outputCollectionName.Current().Trim();
		bool inline = this.output.Current() == Inline;
		DateTime started = DateTime.Now;
		Task.Factory.StartNew(delegate
		{
			BsonDocument result = server.GetDatabase(database).RunDocumentCommand(command);
			List<BsonDocument> documents = new List<BsonDocument>();
			if (inline)
			{
				foreach (BsonValue value in result["results"].AsBsonArray)
				{
					documents.Add(value.AsBsonDocument);
				}
			}
			else
			{
				foreach (BsonDocument document in server.GetDatabase(outputDatabase).GetCollection(outputCollection).FindAll().SetLimit(ShownDocuments))
				{
					documents.Add(document);
				}
			}
			return new KeyValuePair<BsonDocument, List<BsonDocument>>(result, documents);
		}).ContinueWith(task => context.Post(delegate
		{
			this.running = false;
			this.executeCommand.SetChecked(true);
			if (task.IsFaulted)
			{
				this.resultText = task.Exception.GetBaseException().Message;
				this.Raise(ScriptResultKind.Log);
			}
			else
			{
				this.results.LoadDocuments(task.Result.Value);
				this.resultText = Summary(task.Result.Key, task.Result.Value.Count, DateTime.Now - started);
				this.Raise(ScriptResultKind.Data);
			}
			this.Raise(ScriptResultKind.Collection);
		}, null));
	}

	private static string Summary(BsonDocument result, int shown, TimeSpan elapsed)
	{
		string text = string.Format("Map-reduce completed in {0:0.###} s, {1} document(s) shown.", elapsed.TotalSeconds, shown);
		BsonValue counts;
		if (result.TryGetValue("counts", out counts) && counts.IsBsonDocument)
		{
			text += Environment.NewLine + "Counts: " + counts.ToJson();
		}
		return text;
	}

	/// <summary>
	/// Writes the scripts and options to a map-reduce file.
	/// </summary>
	public void Save()
	{
		string fileName = this.scriptFile;
		if (!this.saveFileDialog.TryGetValue(ref fileName))
		{
			return;
		}
		try
		{
			new ObjectSerializer().SerializeToFile(fileName, (IEntityWriter)this);
			this.scriptFile = fileName;
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
		}
	}

	/// <summary>
	/// Reads scripts and options saved by Save.
	/// </summary>
	public void Load()
	{
		string fileName = this.scriptFile;
		if (!this.openFileDialog.TryParse(ref fileName))
		{
			return;
		}
		try
		{
			new ObjectSerializer().SerializeToFile<MapReduceEditorPresenter>(fileName, this);
			this.scriptFile = fileName;
		}
		catch (Exception ex)
		{
			this.errorLogger.LogException(ex);
		}
	}

	public void SaveTo(ISettingsWriter writer)
	{
		writer.WriteString("map", this.mapScript.Current());
		writer.WriteString("reduce", this.reduceScript.Current());
		writer.WriteString("finalize", this.finalizationScript.Current());
		writer.WriteString("query", this.queryScript.Current());
		writer.WriteString("scope", this.scopeScript.Current());
		writer.WriteString("sort", this.sortScript.Current());
		writer.WriteBool("useLimit", this.useLimit.Current());
		writer.WriteInt("limit", this.limit.Current());
		writer.WriteString("output", this.output.Current());
		writer.WriteString("outputDatabase", this.databaseName.Current());
		writer.WriteString("outputCollection", this.outputCollectionName.Current());
	}

	public void LoadFrom(ISettingsStore reader, int version)
	{
		this.mapScript.SetCurrent(reader.ReadStringOrDefault("map", string.Empty));
		this.reduceScript.SetCurrent(reader.ReadStringOrDefault("reduce", string.Empty));
		this.finalizationScript.SetCurrent(reader.ReadStringOrDefault("finalize", string.Empty));
		this.queryScript.SetCurrent(reader.ReadStringOrDefault("query", string.Empty));
		this.scopeScript.SetCurrent(reader.ReadStringOrDefault("scope", string.Empty));
		this.sortScript.SetCurrent(reader.ReadStringOrDefault("sort", string.Empty));
		this.useLimit.SetCurrent(reader.ReadBoolOrDefault("useLimit", false));
		this.limit.SetCurrent(reader.ReadInt32("limit", 100));
		this.output.SetCurrent(reader.ReadStringOrDefault("output", Inline));
		this.databaseName.SetCurrent(reader.ReadStringOrDefault("outputDatabase", string.Empty));
		this.outputCollectionName.SetCurrent(reader.ReadStringOrDefault("outputCollection", string.Empty));
	}

	public override Color? HighlightColor()
	{
		return this.repository == null || this.repository.Server.Properties == null ? null : this.repository.Server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.repository;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
		this.workspace.RemoveStateChanged(this.OnConnectionChanged);
	}
}
