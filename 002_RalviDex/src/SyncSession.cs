/*
 * Runs BulkWriteJob workers that take the selected collections of a bound document, each with its
 * item sources, to a database named in the form on a server chosen in the form. Bind fixes the
 * source document and picks a default server. OnStart builds a queue of collection descriptions
 * and opens the target on pool threads, then starts workers that each take one queue entry and
 * pull further entries through OnJobFinished until the queue is empty or the run is cancelled. Log
 * entries from any thread collect in _messages and reach the captured synchronization context
 * through FlushMessages, which WaitForCompletion calls every half second until the run ends and
 * OnCompleted refreshes the controls. _jobs and _queue are shared between the UI thread and job
 * threads under _jobsLock.
 */
using System;

using System.Collections.Generic;

using System.Drawing;

using System.Linq;

using System.Threading;

using System.Threading.Tasks;

sealed class SyncSession : CommandBase2, ITableView2, IDataNode
{
    IEditorState _addButton;

    IEditorState _removeButton;

    /// <summary>
    /// Name of the target server; the store is looked up by this value when the run starts and
    /// again on each progress callback.
    /// </summary>
    TextObservable _firstPanel;

    /// <summary>
    /// Name of the target database inside the server chosen in _firstPanel.
    /// </summary>
    TextObservable _secondPanel;

    /// <summary>
    /// Holds one of the two values from GetHeaders; it starts at the first one.
    /// </summary>
    TextObservable _thirdPanel;

    /// <summary>
    /// Holds one of the two values from GetFooters; it starts at the second one.
    /// </summary>
    TextObservable _fourthPanel;

    /// <summary>
    /// Passed unchanged to each BulkWriteJob; defaults to 1000.
    /// </summary>
    IntegerValue _firstGrid;

    /// <summary>
    /// Upper bound on concurrent jobs when _tree is true; defaults to 4.
    /// </summary>
    IntegerValue _secondGrid;

    /// <summary>
    /// When false, a run uses exactly one job and both grids are disabled.
    /// </summary>
    BoolSetting _tree;

    ICellSource _cellHandler;

    OpenHandler _rowHandler;

    ISortSource _sortHandler;

    IDocumentEntry _document;

    readonly IStorageService _storage;

    readonly IErrorLogger2 _errorLogger;

    readonly ISchemaLookup _schemaLookup;

    readonly ISettingsProvider _settings;

    readonly IRenameable2 _renameable;

    /// <summary>
    /// Names of the source collections to process, in queue order; set by Bind and replaced by
    /// SetColumns.
    /// </summary>
    readonly List<string> _rowNames;

    IUserStore _source;

    ProjectScriptBuilder _scriptBuilder;

    /// <summary>
    /// Captured in OnStart so pool-thread callbacks can reach the thread that started the run.
    /// </summary>
    SynchronizationContext _context;

    /// <summary>
    /// Read from pool threads as well as the UI thread, hence volatile.
    /// </summary>
    volatile bool _running;

    volatile bool _cancelled;

    /// <summary>
    /// Active jobs; a job leaves this list only through DetachJob, always under _jobsLock.
    /// </summary>
    List<BulkWriteJob> _jobs;

    readonly List<ExportRequest> _messages;

    /// <summary>
    /// Descriptions not yet handed to a job; dequeued under _jobsLock by OnStart and OnJobFinished.
    /// </summary>
    Queue<ResultSet> _queue;

    readonly object _jobsLock = new object();

    readonly object _messagesLock = new object();

    public SyncSession(IStorageService storage, IErrorLogger2 errorLogger, ISchemaLookup schemaLookup, ISettingsProvider settings, IRenameable2 renameable)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399420045));
        }

        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399420794));
        }

        if (schemaLookup == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399420791));
        }

        if (settings == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399420772));
        }

        if (renameable == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399420761));
        }

        _storage = storage;

        _errorLogger = errorLogger;

        _schemaLookup = schemaLookup;

        _settings = settings;

        _renameable = renameable;

        _rowNames = new List<string>();

        _messages = new List<ExportRequest>();

        _addButton = new StateNotifier(new PageEndHandler(OnStart));

        _removeButton = new StateNotifier(new PageEndHandler(OnStop));

        _firstPanel = new TextObservable();

        _secondPanel = new TextObservable();

        GetSecondPanel().AddChangedHandler(new ValueChangedHandler<string>(OnSecondPanelChanged));

        _thirdPanel = new TextObservable(StringLookup.GetString(-1399420146));

        GetThirdPanel().AddChangedHandler(new ValueChangedHandler<string>(OnThirdPanelChanged));

        _fourthPanel = new TextObservable(StringLookup.GetString(-1399420086));

        _firstGrid = new IntegerValue(1000);

        _secondGrid = new IntegerValue(4);

        _tree = new BoolSetting(true);

        GetTree().AddChangedHandler(new ValueChangedHandler<bool>(OnTreeChanged));
    }

    /// <summary>
    /// Each call adds rowName to any names already selected; a null or empty name adds nothing.
    /// </summary>
    public void Bind(IDocumentEntry document, string rowName)
    {
        if (document == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399420758));
        }

        _document = document;

        if (!string.IsNullOrEmpty(rowName))
        {
            _rowNames.Add(rowName);
        }

        // Default server: the document's own, replaced by the first enabled store that is a
        // different object. With stores A (the document's, enabled), B (disabled) and C (enabled),
        // C is chosen; with no other enabled store the document's own server stays.
        string server = _document.GetClusterSettings().GetTooltip();

        foreach (IUserStore store in _storage.Items2())
        {
            if (store.IsEnabled() && !ReferenceEquals(store, _document.GetClusterSettings()))
            {
                server = store.GetTooltip();

                break;
            }
        }

        GetFirstPanel().SetValue(server);

        GetSecondPanel().SetValue(StringLookup.GetString(-1399420739));

        SetText(_document.GetTooltip() + StringLookup.GetString(-1399420715));

        UpdateControls();

        if (_settings.IsEnabled())
        {
            _renameable.Rename(StringLookup.GetString(-1399419960));
        }

        base.Reset();
    }

    public IEnumerable<string> GetSelectedColumns()
    {
        return LoadDatabaseNames();
    }

    /// <summary>
    /// While a run is active, IsActive must approve before the jobs are cancelled; a refusal
    /// returns false and leaves the run going.
    /// </summary>
    protected override bool CanExecute()
    {
        if (_running)
        {
            if (!_schemaLookup.IsActive(StringLookup.GetString(-1399420691)))
            {
                return false;
            }

            CancelJobs(false);
        }

        return true;
    }

    /// <summary>
    /// A run still active here is cancelled with detach, so no job callbacks arrive after every
    /// state object is deactivated and the handlers are dropped.
    /// </summary>
    protected override void Execute()
    {
        if (_running)
        {
            CancelJobs(true);
        }

        GetAddButton().Deactivate();

        GetRemoveButton().Deactivate();

        GetFirstPanel().Deactivate();

        GetSecondPanel().Deactivate();

        GetThirdPanel().Deactivate();

        GetFourthPanel().Deactivate();

        GetFirstGrid().Deactivate();

        GetSecondGrid().Deactivate();

        GetTree().Deactivate();

        _cellHandler = null;

        _rowHandler = null;

        _sortHandler = null;
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    async void OnStart()
    {
        if (_settings.IsEnabled())
        {
            _renameable.Rename(StringLookup.GetString(-1399419960));

            return;
        }

        // Captured before any await so FlushMessages and OnCollectionCopied have a context to post
        // to.
        _context = SynchronizationContext.Current;

        _running = true;

        _cancelled = false;

        UpdateControls();

        _rowHandler?.Invoke();

        AddMessage(ExportRequest.CreateVisibleIn($"{DateTime.Now}{StringLookup.GetString(-1399679066)}", true));

        FlushMessages();

        _source = _storage.FindEntry(GetFirstPanel().GetValue());

        IMongoStore2 target;

        try
        {
            _queue = await LoadQueueAsync();

            // An empty queue is thrown so it takes the same reporting and reset path as a load or
            // connection failure.
            if (_queue.Count == 0)
            {
                throw new Exception(StringLookup.GetString(-1399419929));
            }

            target = await OpenTargetAsync();
        }
        catch (Exception ex)
        {
            AddMessage(ExportRequest.CreateLocked(ex.Message));

            FlushMessages();

            _scriptBuilder?.StopRetry();

            _running = false;

            UpdateControls();

            return;
        }

        // Started only after the target opened; on the failure path above no poller runs and
        // _running is reset directly.
        Task.Factory.StartNew(new Action(WaitForCompletion));

        // Example: 6 queued collections with the second grid at 4 start 4 jobs and leave 2 in the
        // queue; with _tree false one job works through all 6 in turn.
        int count = GetTree().GetValue() ? Math.Min(GetSecondGrid().GetValue(), _queue.Count) : 1;

        _jobs = new List<BulkWriteJob>();

        // Held while starting jobs so an early-finishing job's OnJobFinished cannot dequeue until
        // every initial job has its entry.
        lock (_jobsLock)
        {
            for (int i = 0; i < count; i++)
            {
                BulkWriteJob job = new BulkWriteJob(_document.GetClusterSettings().OpenStore(_document.GetTooltip()), target, IsSecondHeaderSelected(), IsSecondFooterSelected(), GetFirstGrid().GetValue(), GetTree().GetValue());

                job.AddLogHandler(new ResultCallback(AddMessage));

                job.AddStateCallback(new ConvertHandler(OnJobFinished));

                job.AddProgressCallback(new PageLoadedHandler(OnCollectionCopied));

                _jobs.Add(job);

                ResultSet next = _queue.Dequeue();

                AddMessage(ExportRequest.CreateArchived(next.GetSchema().GetName(), StringLookup.GetString(-1399739976)));

                job.Start(next);
            }
        }
    }

    private Task<IMongoStore2> OpenTargetAsync()
    {
        return Task.Run<IMongoStore2>(new Func<IMongoStore2>(OpenTarget));
    }

    /// <summary>
    /// With detach, callbacks are removed before Cancel, so OnJobFinished never runs for these jobs
    /// and _running must be cleared here; without detach, each job reports back through
    /// OnJobFinished, which sees _cancelled and detaches it.
    /// </summary>
    private void CancelJobs(bool detach)
    {
        _cancelled = true;

        lock (_jobsLock)
        {
            if (_jobs == null)
            {
                return;
            }

            if (detach)
            {
                // DetachJob removes the job from _jobs, which is what ends this loop.
                while (_jobs.Count != 0)
                {
                    BulkWriteJob job = _jobs[0];

                    DetachJob(job);

                    job.Cancel();
                }

                _running = false;

                return;
            }

            foreach (BulkWriteJob job in _jobs)
            {
                job.Cancel();
            }
        }
    }

    private void AddMessage(ExportRequest message)
    {
        lock (_messagesLock)
        {
            _messages.Add(message);
        }
    }

    /// <summary>
    /// A copy is posted because the list is cleared right after, before the context runs
    /// OnMessages.
    /// </summary>
    private void FlushMessages()
    {
        lock (_messagesLock)
        {
            _context.Post(new SendOrPostCallback(OnMessages), new List<ExportRequest>(_messages));

            _messages.Clear();
        }
    }

    /// <summary>
    /// Called by a job when it finishes an entry; a non-null next keeps the same job busy, while
    /// null detaches it. When the last job detaches, the final log entry is queued and _running
    /// drops, which lets WaitForCompletion exit.
    /// </summary>
    private void OnJobFinished(BulkWriteJob job, out ResultSet next)
    {
        AddMessage(ExportRequest.CreateArchived(job.GetCollectionName(), _cancelled ? StringLookup.GetString(-1399671569) : StringLookup.GetString(-1399679033)));

        lock (_jobsLock)
        {
            // After a cancel, entries still queued are left unprocessed.
            if (_cancelled || _queue.Count == 0)
            {
                DetachJob(job);

                next = null;
            }
            else
            {
                next = _queue.Dequeue();

                AddMessage(ExportRequest.CreateArchived(next.GetSchema().GetName(), StringLookup.GetString(-1399739976)));
            }

            if (_jobs.Count == 0)
            {
                AddMessage(ExportRequest.CreateVisibleIn($"{DateTime.Now}{StringLookup.GetString(-1399679013)}", true));

                _running = false;
            }
        }
    }

    private void DetachJob(BulkWriteJob job)
    {
        // New delegates over the same target and method compare equal, so these removals undo the
        // registrations made in OnStart.
        job.RemoveStateCallback(new ConvertHandler(OnJobFinished));

        job.RemoveLogHandler(new ResultCallback(AddMessage));

        job.RemoveProgressCallback(new PageLoadedHandler(OnCollectionCopied));

        _jobs.Remove(job);
    }

    /// <summary>
    /// Runs synchronously on the captured context so the tree is updated on that thread; the server
    /// and database are looked up again from the panels each time, and nothing happens if either is
    /// missing or disabled.
    /// </summary>
    private void OnCollectionCopied(string name)
    {
        _context.Send(state =>
        {
            IUserStore store = _storage.FindEntry(GetFirstPanel().GetValue());

            if (store == null || !store.IsEnabled())
            {
                return;
            }

            IDocumentEntry database = store.GetUsers().FindByName(GetSecondPanel().GetValue());

            if (database == null || !database.IsEnabled())
            {
                return;
            }

            IUserEditor collection = database.GetDocuments().FindByName(name);

            // A collection not yet in the tree is inserted; an existing one is marked changed
            // instead.
            if (collection == null)
            {
                _storage.InsertNode(database, name);

                return;
            }

            _storage.ApplyChange(new Change(collection, ChangeKind2.Changed));
        }, null);
    }

    /// <summary>
    /// An unknown server yields an empty list. A store that is not enabled is queried through a
    /// temporary connection, which the finally block stops even if GetNames throws.
    /// </summary>
    private IEnumerable<string> LoadDatabaseNames()
    {
        List<string> names = new List<string>();

        IUserStore store = _storage.FindEntry(GetFirstPanel().GetValue());

        if (store == null)
        {
            return names;
        }

        if (store.IsEnabled())
        {
            foreach (IDocumentEntry database in store.GetUsers())
            {
                names.Add(database.GetTooltip());
            }
        }
        else
        {
            ProjectScriptBuilder builder = (ProjectScriptBuilder)store.GetCredential();

            builder.Retry();

            try
            {
                foreach (string name in builder.GetNames())
                {
                    names.Add(name);
                }
            }
            finally
            {
                builder.StopRetry();
            }
        }

        return names;
    }

    /// <summary>
    /// Names with no matching collection in the bound document are skipped, so the queue can be
    /// shorter than _rowNames. The cancel flag is checked before each collection and again after
    /// its options are read, and aborts by throwing to OnStart's catch block.
    /// </summary>
    private Task<Queue<ResultSet>> LoadQueueAsync()
    {
        return Task.Run(() =>
        {
            AddMessage(ExportRequest.CreateVisibleIn(StringLookup.GetString(-1399420821), false));

            FlushMessages();

            IUserEditor collection;

            Queue<ResultSet> queue = new Queue<ResultSet>();

            foreach (string name in GetRowNames())
            {
                if (_cancelled)
                {
                    throw new Exception(StringLookup.GetString(-1399420846));
                }

                List<QueryState> states;

                collection = _document.GetDocuments().FindByName(name);

                if (collection != null)
                {
                    CollectionOptions3 options = collection.GetUserInfo();

                    if (_cancelled)
                    {
                        throw new Exception(StringLookup.GetString(-1399420846));
                    }

                    states = new List<QueryState>();

                    foreach (IDatabaseAware item in collection.GetUsers())
                    {
                        states.Add(item.GetSource());
                    }

                    queue.Enqueue(new ResultSet(options, states));
                }
            }

            return queue;
        });
    }

    private void UpdateControls()
    {
        // The start state gets true only when no run is active, HasText on the second panel is
        // false, its value differs from the lookup string Bind places there, and at least one name
        // is selected.
        GetAddButton().SetLocked(!_running && !GetSecondPanel().HasText() && GetSecondPanel().GetValue() != StringLookup.GetString(-1399420739) && _rowNames.Count > 0);

        // The stop state gets true only while a run is active and has not been cancelled.
        GetRemoveButton().SetLocked(_running && !_cancelled);

        GetFourthPanel().SetEnabled(!IsSecondHeaderSelected() && GetTree().GetValue());

        GetFirstGrid().SetEnabled(GetTree().GetValue());

        GetSecondGrid().SetEnabled(GetTree().GetValue());
    }

    public IEditorState GetAddButton()
    {
        return _addButton;
    }

    public IEditorState GetRemoveButton()
    {
        return _removeButton;
    }

    /// <summary>
    /// Lists the tooltips of collections whose IsVisible is false.
    /// </summary>
    public IEnumerable<string> GetColumnNames()
    {
        List<string> names = new List<string>();

        foreach (IUserEditor collection in _document.GetDocuments())
        {
            if (!collection.IsVisible())
            {
                names.Add(collection.GetTooltip());
            }
        }

        return names;
    }

    public IEnumerable<string> GetRowNames()
    {
        return _rowNames;
    }

    public void SetColumns(IEnumerable<string> names)
    {
        _rowNames.Clear();

        _rowNames.AddRange(names);

        UpdateControls();
    }

    public TextObservable GetFirstPanel()
    {
        return _firstPanel;
    }

    public TextObservable GetSecondPanel()
    {
        return _secondPanel;
    }

    public TextObservable GetThirdPanel()
    {
        return _thirdPanel;
    }

    public TextObservable GetFourthPanel()
    {
        return _fourthPanel;
    }

    public IntegerValue GetFirstGrid()
    {
        return _firstGrid;
    }

    public IntegerValue GetSecondGrid()
    {
        return _secondGrid;
    }

    public BoolSetting GetTree()
    {
        return _tree;
    }

    public IEnumerable<string> GetHeaders()
    {
        yield return StringLookup.GetString(-1399420146);

        yield return StringLookup.GetString(-1399663582);
    }

    public IEnumerable<string> GetFooters()
    {
        yield return StringLookup.GetString(-1399420120);

        yield return StringLookup.GetString(-1399420086);
    }

    /// <summary>
    /// Lists the tooltip of every store, enabled or not.
    /// </summary>
    public IEnumerable<string> GetSelectedRows()
    {
        return _storage.Items2().Select(store => store.GetTooltip());
    }

    public override Color? GetColor()
    {
        // Null until Bind has set a document, or when any link in the chain is null.
        return _document?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return _document;
    }

    private bool IsSecondHeaderSelected()
    {
        return GetThirdPanel().GetValue() == StringLookup.GetString(-1399663582);
    }

    private bool IsSecondFooterSelected()
    {
        return GetFourthPanel().GetValue() == StringLookup.GetString(-1399420086);
    }

    /// <summary>
    /// The handlers are delegates combined with +=, so several subscribers are called in order and
    /// removal drops one matching subscription.
    /// </summary>
    public void AddCellHandler(ICellSource handler)
    {
        _cellHandler += handler;
    }

    public void RemoveCellHandler(ICellSource handler)
    {
        _cellHandler -= handler;
    }

    public void AddRowHandler(OpenHandler handler)
    {
        _rowHandler += handler;
    }

    public void RemoveRowHandler(OpenHandler handler)
    {
        _rowHandler -= handler;
    }

    public void AddSortHandler(ISortSource handler)
    {
        _sortHandler += handler;
    }

    public void RemoveSortHandler(ISortSource handler)
    {
        _sortHandler -= handler;
    }

    private void OnStop()
    {
        CancelJobs(false);
    }

    private void OnSecondPanelChanged(string value)
    {
        UpdateControls();
    }

    private void OnThirdPanelChanged(string value)
    {
        UpdateControls();
    }

    private void OnTreeChanged(bool value)
    {
        UpdateControls();
    }

    /// <summary>
    /// Polls every 500 ms, so log entries reach the UI in batches; the loop also waits for messages
    /// still pending after _running drops, so the closing entry from OnJobFinished is flushed.
    /// </summary>
    private void WaitForCompletion()
    {
        while (_running || _messages.Count != 0)
        {
            Thread.Sleep(500);

            FlushMessages();
        }

        // Send blocks this pool thread until OnCompleted has run on the context.
        _context.Send(new SendOrPostCallback(OnCompleted), null);
    }

    private void OnCompleted(object state)
    {
        UpdateControls();

        _scriptBuilder?.StopRetry();

        _cellHandler?.Invoke();
    }

    /// <summary>
    /// Runs on a pool thread. For a server that is not connected, the temporary connection kept in
    /// _scriptBuilder stays open for the whole copy and is stopped in OnCompleted, or in OnStart's
    /// catch block when the start fails.
    /// </summary>
    private IMongoStore2 OpenTarget()
    {
        // A null _source throws here on the pool thread, and the await in OnStart delivers that
        // exception to its catch block.
        if (_source.IsEnabled())
        {
            // Cleared so OnCompleted does not stop a connection left from an earlier run.
            _scriptBuilder = null;

            return _source.OpenStore(GetSecondPanel().GetValue());
        }

        AddMessage(ExportRequest.CreateVisibleIn(StringLookup.GetString(-1399420886) + GetFirstPanel().GetValue() + StringLookup.GetString(-1399420864), false));

        FlushMessages();

        _scriptBuilder = (ProjectScriptBuilder)_source.GetCredential();

        _scriptBuilder.Retry();

        // Checked after Retry so a cancel made while connecting stops the start before any job is
        // created.
        if (_cancelled)
        {
            throw new Exception(StringLookup.GetString(-1399420846));
        }

        return _scriptBuilder.GetConnection().GetStore(GetSecondPanel().GetValue());
    }

    /// <summary>
    /// Runs on the captured context with the batch copied by FlushMessages.
    /// </summary>
    private void OnMessages(object state)
    {
        _sortHandler?.Invoke((List<ExportRequest>)state);
    }
}
