using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// View editor model (AppBootstrap's IQueryPlan; EnumSelectionPresenter binds it to ViewEditorForm).
/// The properties page shows the view's name, source, pipeline and collation; the data page runs
/// the query, projection and order against the view, a page (limit) at a time, into the data editor
/// through its IQueryExecutor. Written from its callers (EnumSelectionPresenter, CollectionTabOpener)
/// and the form's controls each member is bound to.
/// </summary>
internal class ViewEditorPresenter : ViewModelBase, IQueryPlan, IStyledControl
{
	private const int MaxRecentQueries = 15;

	private const int BatchSize = 100;

	private readonly IQueryExecutor dataEditorModel;

	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private readonly IEventBus exportDataAction;

	private readonly IStateMachine showOptionsAction;

	private readonly IShowCommandAction showCommandAction;

	private readonly IToggleControl reloadCommand;

	private readonly IToggleControl nextPageCommand;

	private readonly IntSetting limit = new IntSetting();

	private readonly IToggleControl exportCommand;

	private readonly IToggleControl cancelCommand;

	private readonly StringValue loadingText = new StringValue("Loading data...");

	private readonly IToggleControl optionsCommand;

	private readonly IToggleControl showCommand;

	private readonly StringValue nameText = new StringValue();

	private readonly StringValue sourceText = new StringValue();

	private readonly StringValue pipelineText = new StringValue();

	private readonly IDocumentSink collation = new FieldEditorModel();

	private readonly StringValue queryText = new StringValue("{}");

	private readonly StringValue projectionText = new StringValue("{}");

	private readonly StringValue orderText = new StringValue("{}");

	private readonly IToggleControl requeryCommand;

	private readonly IToggleControl discardCommand;

	private readonly StringValue queryHint = new StringValue("To apply query click Requery Data");

	private readonly List<string[]> recentQueries = new List<string[]>();

	private readonly SortedSet<string> fieldNames = new SortedSet<string>();

	private IDocumentStore view;

	private string appliedQuery = "{}";

	private string appliedProjection = "{}";

	private string appliedOrder = "{}";

	private ViewEditorMode viewMode = ViewEditorMode.const_1;

	private int pageSize;

	private bool queryPanelVisible = true;

	private bool dataLoaded;

	private int skip;

	private int fetched;

	private BackgroundWorker dataWorker;

	private PageLoadedHandler pageLoaded;

	private QueryStartedHandler queryStarted;

	private QueryFinishedHandler queryFinished;

	private QueryFailedHandler queryFailed;

	public ViewEditorPresenter(IQueryExecutor dataEditorModel, IWorkspace workareaModel, IErrorLogger errorDialog, IEventBus exportDataAction, IStateMachine showOptionsAction, IShowCommandAction showCommandAction)
	{
		if (dataEditorModel == null)
			throw new ArgumentNullException("dataEditorModel");
		if (workareaModel == null)
			throw new ArgumentNullException("workareaModel");
		if (errorDialog == null)
			throw new ArgumentNullException("errorDialog");
		if (exportDataAction == null)
			throw new ArgumentNullException("exportDataAction");
		if (showOptionsAction == null)
			throw new ArgumentNullException("showOptionsAction");
		if (showCommandAction == null)
			throw new ArgumentNullException("showCommandAction");
		this.dataEditorModel = dataEditorModel;
		this.workareaModel = workareaModel;
		this.errorDialog = errorDialog;
		this.exportDataAction = exportDataAction;
		this.showOptionsAction = showOptionsAction;
		this.showCommandAction = showCommandAction;
		this.reloadCommand = new ChangeNotifier(() => this.LoadData(false));
		this.nextPageCommand = new ChangeNotifier(() => this.LoadData(true));
		this.exportCommand = new ChangeNotifier(this.ExportData);
		this.cancelCommand = new ChangeNotifier(this.CancelLoading);
		this.optionsCommand = new ChangeNotifier(this.showOptionsAction.Start);
		this.showCommand = new ChangeNotifier(this.ShowCommand);
		this.requeryCommand = new ChangeNotifier(this.ApplyQuery);
		this.discardCommand = new ChangeNotifier(this.DiscardQuery);
		// A view is defined by its pipeline: its properties are shown, not edited here.
		this.nameText.SetBusy(true);
		this.sourceText.SetBusy(true);
		this.pipelineText.SetBusy(true);
		this.queryText.AddChanging(text => this.UpdateCommands());
		this.projectionText.AddChanging(text => this.UpdateCommands());
		this.orderText.AddChanging(text => this.UpdateCommands());
		// Views cannot be edited, so the data editor gets no updater.
		this.dataEditorModel.SetUpdater(null);
	}

	public void Load(IDocumentStore store)
	{
		if (store == null)
			throw new ArgumentNullException("store");
		this.view = store;
		ViewProperties properties = store.ConnectionOptions;
		this.nameText.SetCurrent(store.Title);
		this.sourceText.SetCurrent(properties.ViewOn ?? string.Empty);
		this.pipelineText.SetCurrent(properties.Pipeline.ToJson(new MongoDB.Bson.IO.JsonWriterSettings { Indent = true }));
		this.collation.Populate(properties.Collation);
		ViewSettings options = this.workareaModel.GetOptions().GetTableEditorOptions();
		this.limit.SetCurrent(options.QueryDocsLimit);
		this.SetName(store.GetDatabase.Title + "." + store.Title);
		this.UpdateCommands();
		this.RaiseCompleted();
		if (!options.DontLoadDocumentsAutomatically)
			this.LoadData(false);
	}

	/// <summary>
	/// Takes the recent query at that position and runs it.
	/// </summary>
	public void GoToPage(int pageIndex)
	{
		if (pageIndex < 0 || pageIndex >= this.recentQueries.Count)
			throw new ArgumentOutOfRangeException("pageIndex");
		string[] entry = this.recentQueries[pageIndex];
		this.queryText.SetCurrent(entry[0]);
		this.projectionText.SetCurrent(entry[1]);
		this.orderText.SetCurrent(entry[2]);
		this.ApplyQuery();
	}

	public IToggleControl FirstPageCommand() { return this.reloadCommand; }

	public IToggleControl PreviousPageCommand() { return this.nextPageCommand; }

	public IntSetting PageNumber() { return this.limit; }

	public IToggleControl NextPageCommand() { return this.exportCommand; }

	public IToggleControl LastPageCommand() { return this.cancelCommand; }

	public StringValue QueryText() { return this.loadingText; }

	public IToggleControl RunQueryCommand() { return this.optionsCommand; }

	public IToggleControl ClearQueryCommand() { return this.showCommand; }

	public StringValue ProjectionText() { return this.nameText; }

	public StringValue SortText() { return this.sourceText; }

	public StringValue SkipText() { return this.pipelineText; }

	public IDocumentSink ResultsView() { return this.collation; }

	public StringValue HintText() { return this.queryText; }

	public StringValue CollationText() { return this.projectionText; }

	public StringValue CountText() { return this.orderText; }

	public IToggleControl ExportCommand() { return this.requeryCommand; }

	public IToggleControl ImportCommand() { return this.discardCommand; }

	public StringValue StatusText() { return this.queryHint; }

	/// <summary>
	/// The query panel's height.
	/// </summary>
	public int GetPageSize() { return this.pageSize; }

	public void SetPageSize(int pageSize) { this.pageSize = pageSize; }

	public bool IsQueryPanelVisible() { return this.queryPanelVisible; }

	public void SetQueryPanelVisible(bool visible) { this.queryPanelVisible = visible; }

	/// <summary>
	/// The recent queries, most recent first, by their query text.
	/// </summary>
	public IEnumerable<string> Keywords()
	{
		return this.recentQueries.Select(entry => entry[0]).ToList();
	}

	/// <summary>
	/// The field names seen in the loaded documents, offered while typing a query.
	/// </summary>
	public ICollection<string> RecentQueries()
	{
		return this.fieldNames.ToList();
	}

	public ViewEditorMode GetViewMode() { return this.viewMode; }

	/// <summary>
	/// The first switch to the data page loads the documents.
	/// </summary>
	public void SetViewMode(ViewEditorMode viewMode)
	{
		this.viewMode = viewMode;
		if (viewMode == ViewEditorMode.const_1 && !this.dataLoaded && this.dataWorker == null && this.view != null)
			this.LoadData(false);
	}

	public IQueryExecutor QueryExecutor() { return this.dataEditorModel; }

	public void AddPageLoaded(PageLoadedHandler handler) { this.pageLoaded += handler; }

	public void RemovePageLoaded(PageLoadedHandler handler) { this.pageLoaded -= handler; }

	public void AddQueryStarted(QueryStartedHandler handler) { this.queryStarted += handler; }

	public void RemoveQueryStarted(QueryStartedHandler handler) { this.queryStarted -= handler; }

	public void AddQueryFinished(QueryFinishedHandler handler) { this.queryFinished += handler; }

	public void RemoveQueryFinished(QueryFinishedHandler handler) { this.queryFinished -= handler; }

	public void AddQueryFailed(QueryFailedHandler handler) { this.queryFailed += handler; }

	public void RemoveQueryFailed(QueryFailedHandler handler) { this.queryFailed -= handler; }

	public override Color? HighlightColor()
	{
		return this.view == null ? null : this.view.HighlightColor;
	}

	public override IPaintHandler Host()
	{
		return this.view == null ? null : this.view.GetDatabase;
	}

	/// <summary>
	/// The recent windows list reopens the view editor from this.
	/// </summary>
	public override ConnectionDescriptor GetContext()
	{
		if (this.view == null)
			return null;
		IMongoRepository database = this.view.GetDatabase;
		return new ShellFactory(this.Caption(), database.Server.Title + "/" + database.Title + "/" + this.view.Title, "vieweditor", database.Server.Title, database.Title, this.view.Title);
	}

	/// <summary>
	/// Closing stops a load that is still running.
	/// </summary>
	protected override bool CanExecute()
	{
		if (this.dataWorker != null)
			this.dataWorker.CancelAsync();
		return true;
	}

	protected override void Finish()
	{
		this.StopDataWorker();
		this.dataEditorModel.Detach();
	}

	/// <summary>
	/// The query texts become the applied query, go to the front of the recent queries and run.
	/// </summary>
	private void ApplyQuery()
	{
		try
		{
			ParseJson(this.queryText.Current(), "query");
			ParseJson(this.projectionText.Current(), "projection");
			ParseJson(this.orderText.Current(), "order");
		}
		catch (Exception ex)
		{
			this.errorDialog.LogMessage(ex.Message);
			return;
		}
		this.appliedQuery = this.queryText.Current();
		this.appliedProjection = this.projectionText.Current();
		this.appliedOrder = this.orderText.Current();
		int index = this.recentQueries.FindIndex(entry => entry[0] == this.appliedQuery && entry[1] == this.appliedProjection && entry[2] == this.appliedOrder);
		if (index != 0)
		{
			if (index > 0)
				this.recentQueries.RemoveAt(index);
			this.recentQueries.Insert(0, new[] { this.appliedQuery, this.appliedProjection, this.appliedOrder });
			while (this.recentQueries.Count > MaxRecentQueries)
				this.recentQueries.RemoveAt(this.recentQueries.Count - 1);
			PageLoadedHandler handler = this.pageLoaded;
			if (handler != null)
				handler(this.appliedQuery);
		}
		this.LoadData(false);
	}

	private void DiscardQuery()
	{
		this.queryText.SetCurrent(this.appliedQuery);
		this.projectionText.SetCurrent(this.appliedProjection);
		this.orderText.SetCurrent(this.appliedOrder);
		this.UpdateCommands();
	}

	/// <summary>
	/// Loads a page of the view's documents with the applied query; "next page" skips what was
	/// loaded before.
	/// </summary>
	private void LoadData(bool nextPage)
	{
		if (this.view == null || this.dataWorker != null)
			return;
		BsonDocument projection;
		try
		{
			projection = ParseJson(this.appliedProjection, "projection");
		}
		catch (Exception ex)
		{
			this.errorDialog.LogMessage(ex.Message);
			return;
		}
		this.skip = nextPage ? this.skip + this.limit.Current() : 0;
		this.fetched = 0;
		this.dataLoaded = false;
		if (this.viewMode != ViewEditorMode.const_1)
		{
			this.viewMode = ViewEditorMode.const_1;
			QueryStartedHandler started = this.queryStarted;
			if (started != null)
				started();
		}
		QueryFinishedHandler loading = this.queryFinished;
		if (loading != null)
			loading();
		this.dataEditorModel.BeginQuery();
		// Only fields the projection includes are listed first.
		this.dataEditorModel.SetSource(this.view.GetDatabase.Server, this.view, projection.Elements.Where(e => !(e.Value.IsNumeric && e.Value.ToDouble() == 0) && !(e.Value.IsBoolean && !e.Value.AsBoolean)).Select(e => e.Name).ToList());
		this.dataWorker = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
		this.dataWorker.DoWork += this.DataWorkerDoWork;
		this.dataWorker.ProgressChanged += this.DataWorkerProgressChanged;
		this.dataWorker.RunWorkerCompleted += this.DataWorkerRunWorkerCompleted;
		this.UpdateCommands();
		this.dataWorker.RunWorkerAsync(new QueryArguments(this.view.Collection(), this.appliedQuery, this.appliedProjection, this.appliedOrder, this.limit.Current(), this.skip));
	}

	private void DataWorkerDoWork(object sender, DoWorkEventArgs e)
	{
		BackgroundWorker worker = (BackgroundWorker)sender;
		QueryArguments arguments = (QueryArguments)e.Argument;
		try
		{
			BsonDocument query = ParseJson(arguments.Query, "query");
			BsonDocument projection = ParseJson(arguments.Projection, "projection");
			BsonDocument order = ParseJson(arguments.Order, "order");
			MongoCursor<BsonDocument> cursor = query.ElementCount == 0 ? arguments.Collection.FindAll() : arguments.Collection.Find(new QueryDocument(query));
			if (projection.ElementCount != 0)
				cursor = cursor.SetFields(new FieldsDocument(projection));
			if (order.ElementCount != 0)
				cursor = cursor.SetSortOrder(new SortByDocument(order));
			if (arguments.Limit > 0)
				cursor = cursor.SetLimit(arguments.Limit);
			if (arguments.Skip > 0)
				cursor = cursor.SetSkip(arguments.Skip);
			int count = 0;
			List<BsonDocument> batch = new List<BsonDocument>();
			foreach (BsonDocument document in cursor)
			{
				if (worker.CancellationPending)
					throw new UserAbortException();
				batch.Add(document);
				count++;
				if (batch.Count == BatchSize)
				{
					worker.ReportProgress(0, batch);
					batch = new List<BsonDocument>();
				}
			}
			if (batch.Count != 0)
				worker.ReportProgress(0, batch);
			e.Result = count;
		}
		catch (Exception ex)
		{
			e.Result = ex;
		}
	}

	private void DataWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (sender != this.dataWorker)
			return;
		List<BsonDocument> batch = (List<BsonDocument>)e.UserState;
		this.fetched += batch.Count;
		foreach (BsonDocument document in batch)
			foreach (BsonElement element in document)
				this.fieldNames.Add(element.Name);
		this.loadingText.SetCurrent(string.Format("Loading data... {0} documents", this.fetched));
		this.dataEditorModel.SetDocuments(batch);
	}

	private void DataWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (sender != this.dataWorker)
			return;
		this.StopDataWorker();
		Exception error = e.Error ?? e.Result as Exception;
		string message = error == null ? string.Empty : (error is UserAbortException ? "Aborted by user request." : error.Message);
		this.dataLoaded = error == null;
		this.dataEditorModel.SetStatus(message, string.Format("Documents fetched: {0}, skipped: {1}", this.fetched, this.skip));
		this.loadingText.SetCurrent("Loading data...");
		QueryFailedHandler handler = this.queryFailed;
		if (handler != null)
			handler(message);
		this.UpdateCommands();
	}

	private void CancelLoading()
	{
		if (this.dataWorker != null)
			this.dataWorker.CancelAsync();
	}

	private void StopDataWorker()
	{
		if (this.dataWorker == null)
			return;
		this.dataWorker.CancelAsync();
		this.dataWorker.DoWork -= this.DataWorkerDoWork;
		this.dataWorker.ProgressChanged -= this.DataWorkerProgressChanged;
		this.dataWorker.RunWorkerCompleted -= this.DataWorkerRunWorkerCompleted;
		this.dataWorker = null;
	}

	/// <summary>
	/// The view's documents with the applied query, projection and order go to the export.
	/// </summary>
	private void ExportData()
	{
		try
		{
			BsonDocument query = ParseJson(this.appliedQuery, "query");
			BsonDocument projection = ParseJson(this.appliedProjection, "projection");
			BsonDocument order = ParseJson(this.appliedOrder, "order");
			this.exportDataAction.RegisterCollectionWithOptions(this.view, query.ElementCount == 0 ? null : query, projection.ElementCount == 0 ? null : projection, order.ElementCount == 0 ? null : order);
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	private void ShowCommand()
	{
		try
		{
			this.showCommandAction.Show(new ViewScriptBuilder().CreateScript(this.view.ConnectionOptions, ScriptFormat.Shell));
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	/// <summary>
	/// Commands follow the load; the hint shows while the query texts differ from the applied query.
	/// </summary>
	private void UpdateCommands()
	{
		bool loading = this.dataWorker != null;
		bool changed = this.queryText.Current() != this.appliedQuery || this.projectionText.Current() != this.appliedProjection || this.orderText.Current() != this.appliedOrder;
		this.reloadCommand.SetChecked(!loading && this.view != null);
		this.nextPageCommand.SetChecked(!loading && this.dataLoaded && this.limit.Current() > 0 && this.fetched >= this.limit.Current());
		this.exportCommand.SetChecked(!loading && this.view != null);
		this.cancelCommand.SetChecked(loading);
		this.requeryCommand.SetChecked(!loading);
		this.discardCommand.SetChecked(changed);
		this.queryHint.SetIsVisible(changed);
	}

	private static BsonDocument ParseJson(string text, string what)
	{
		if (BsonConverter.IsEmptyDocument(text))
			return new BsonDocument();
		try
		{
			return BsonConverter.ParseLenientDocument(text);
		}
		catch (Exception ex)
		{
			throw new DetailedException("Unable to parse " + what + " JSON.", ex);
		}
	}

	/// <summary>
	/// What the background load reads: the collection and the applied query, taken on the UI thread.
	/// </summary>
	private sealed class QueryArguments
	{
		public QueryArguments(MongoCollection<BsonDocument> collection, string query, string projection, string order, int limit, int skip)
		{
			Collection = collection;
			Query = query;
			Projection = projection;
			Order = order;
			Limit = limit;
			Skip = skip;
		}

		public MongoCollection<BsonDocument> Collection { get; private set; }

		public string Query { get; private set; }

		public string Projection { get; private set; }

		public string Order { get; private set; }

		public int Limit { get; private set; }

		public int Skip { get; private set; }
	}
}
