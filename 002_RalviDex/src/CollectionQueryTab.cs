/*
 * Drives one tab that shows a MongoDB collection either as its properties or as pages of documents
 * fetched in the background. SetIndex binds the tab to a collection handle and its entry, restores
 * per-collection options and refreshes the view; Execute tears it down by stopping any worker,
 * saving the options and deactivating every exposed command and text. In data mode, RunQuery
 * records query-mode inputs in a most-recent-first history, prepares the document store and starts
 * a BackgroundWorker. That worker builds a find from the filter, projection, sort, page size and
 * skip values, hands results to OnProgressChanged in batches of 100, and ends in
 * OnWorkerCompleted. Shared fields such as skip, the running flags and the collected field names
 * link these steps, and four events let other code react to history, view-mode, query-start and
 * query-end changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

#nullable enable

/// <summary>
/// The constructor leaves entry and collection unset, so SetIndex must run before any method that
/// reads them, such as RefreshView, LoadSettings, SaveSettings or GetColor.
/// </summary>
internal sealed class CollectionQueryTab : CommandBase2, IPageTable, IDataNode
{
    private readonly IEditorState createIndexCommand;

    private readonly TextObservable optionsText;

    /// <summary>
    /// Advances skip by one page and reruns the query; exposed as GetSecondColumn.
    /// </summary>
    private readonly IEditorState nextPageCommand;

    private readonly TextObservable nameText;

    private readonly TextObservable projectionText;

    private readonly TextObservable filterText;

    private readonly TextObservable infoText;

    private readonly TextObservable sortText;

    /// <summary>
    /// Holds one of two looked-up strings chosen by isSimpleMode each time UpdateCommands runs.
    /// </summary>
    private readonly TextObservable modeText;

    /// <summary>
    /// Sets isSimpleMode to true and reruns the view with skip reset; exposed as GetEighthColumn.
    /// </summary>
    private readonly IEditorState simpleModeCommand;

    /// <summary>
    /// Switches to query mode, in which the filter, projection and sort texts shape the find;
    /// exposed as GetSeventhColumn.
    /// </summary>
    private readonly IEditorState queryModeCommand;

    private readonly IColumnInfo propertyItems;

    private readonly IEditorState refreshCommand;

    private readonly TextObservable statusText;

    private readonly IEditorState stopCommand;

    private readonly IEditorState openQueryCommand;

    private readonly IEditorState reloadCommand;

    /// <summary>
    /// Page size used both as the find limit and as the step added to skip; 0 or less means no
    /// limit and no skip.
    /// </summary>
    private readonly IntegerValue pageSize;

    /// <summary>
    /// Persisted as ReportOptions.IsVisible and restored as IsVisible or IsEnabled.
    /// </summary>
    private bool isLoaded;

    /// <summary>
    /// Opaque value carried through GetCount/SetCount and persisted as ReportOptions.Order.
    /// </summary>
    private int order;

    /// <summary>
    /// The four delegate fields back the add/remove pairs further down, and Execute clears all
    /// four.
    /// </summary>
    private RefreshHandler6? historyChanged;

    private ExitHandler4? viewModeChanged;

    private ConfirmHandler? queryStarted;

    private TextHandler3? queryCompleted;

    private IDocumentEntry entry;

    private ICollectionHandle collection;

    public CollectionQueryTab(IStorageService a, IPageDocumentStore @as, IErrorLogger2 by, Dispatcher @do, IRefreshable3 @if, IPlainTextSink @in)
    {
        // Each argument is checked in order, and the first null one throws ArgumentNullException
        // with a looked-up parameter name.
        bool flag = a == null;

        if (flag)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440386));
        }

        bool flag2 = @as == null;

        if (flag2)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440639));
        }

        bool flag3 = by == null;

        if (flag3)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440620));
        }

        bool flag4 = @do == null;

        if (flag4)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440609));
        }

        bool flag5 = @if == null;

        if (flag5)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440606));
        }

        bool flag6 = @in == null;

        if (flag6)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399440587));
        }

        this.storage = a;
        this.documentStore = @as;
        this.errorLogger = by;
        this.dispatcher = @do;
        this.refreshable = @if;
        this.textSink = @in;
        this.refreshCommand = new StateNotifier(new PageEndHandler(this.OnRefresh));
        this.nextPageCommand = new StateNotifier(new PageEndHandler(this.OnNextPage));
        this.openQueryCommand = new StateNotifier(new PageEndHandler(this.OnOpenQuery));
        this.stopCommand = new StateNotifier(new PageEndHandler(this.OnStop));
        // The initial page size comes from the host's search settings; LoadSettings may replace it
        // with a saved value.
        this.pageSize = new IntegerValue(this.storage.Host().GetSearchSettings().GetMaxResults());
        this.statusText = new TextObservable();
        this.reloadCommand = new StateNotifier(new PageEndHandler(this.OnReload));
        this.createIndexCommand = new StateNotifier(new PageEndHandler(this.OnCreateIndexCommand));
        this.nameText = new TextObservable();
        this.infoText = new TextObservable();
        this.optionsText = new TextObservable();
        this.propertyItems = new ProfileSettings();
        // Filter, projection and sort start with the same looked-up text, which
        // BsonConverter.IsEmptyDocument decides on before any parse.
        this.filterText = new TextObservable(StringLookup.GetString(-1399676256));
        this.projectionText = new TextObservable(StringLookup.GetString(-1399676256));
        this.sortText = new TextObservable(StringLookup.GetString(-1399676256));
        this.isSimpleMode = true;
        // Query mode is entered with a full refresh, so in data mode skip returns to 0 and the
        // query runs again.
        this.queryModeCommand = new StateNotifier(new PageEndHandler(delegate()
		{
			this.isSimpleMode = false;
			this.RefreshView(true, false);
		}));
        this.simpleModeCommand = new StateNotifier(new PageEndHandler(this.OnSimpleMode));
        this.modeText = new TextObservable();
        // New tabs start in simple mode, flagged as loaded, with an empty history and the
        // Properties view until LoadSettings says otherwise.
        this.SetLoaded(true);
        this.history = new List<ConnectionSettings32>();
        this.fieldNames = new SortedList<string, string>();
        this.viewMode = ViewMode.Properties;
    }

    /// <summary>
    /// Binds the tab to a collection. The order matters: entry is read from the collection before
    /// the change handler is added, and LoadSettings needs both fields before RefreshView uses the
    /// restored mode and inputs. hasExecuted is cleared so the first data-mode refresh always runs
    /// a query, unless the host flag from ShouldUseLastExecution suppresses it.
    /// </summary>
    public void SetIndex(ICollectionHandle a)
    {
        this.collection = a;
        this.entry = this.collection.GetEntry();
        this.hasExecuted = false;
        this.storage.AddChangedHandler(new EntryCallback(this.OnEntryChanged));
        this.GetSecondRow().SetExpanded(true);
        this.GetThirdRow().SetExpanded(true);
        this.GetFourthRow().SetExpanded(true);
        this.GetPolicy().ResetSequence();
        this.LoadSettings();
        this.documentStore.GetThirdField().SetSelected(false);
        this.RefreshView(true, this.ShouldUseLastExecution());
        this.UpdateCommands();
        base.Reset();
    }

    /// <summary>
    /// Copies history entry a back into the filter, projection, sort and page-size inputs. It does
    /// not rerun the query. An index outside the history throws from the List indexer.
    /// </summary>
    public void SetDepth(int a)
    {
        // Entries are written in RunQuery, where SetHost receives the filter text, SetDatabase the
        // projection, SetCollection the sort and SetTimeoutSeconds the page size; they are read
        // back in that same mapping.
        ConnectionSettings32 settings = this.history[a];
        this.GetFifthRow().SetValue(settings.GetHost());
        this.GetSixthRow().SetValue(settings.GetDatabase());
        this.GetSeventhRow().SetValue(settings.GetCollection());
        this.GetRowCount().SetValue(settings.GetTimeoutSeconds());
    }

    public override CommandResult GetResult()
    {
        return ConnectionEntry.CreateForProject(this.GetLabel(), this.collection);
    }

    protected override bool CanExecute()
    {
        return true;
    }

    /// <summary>
    /// Teardown for the tab. Unsubscribing uses a new delegate over the same method, which Delegate
    /// equality still matches. The worker is stopped before SaveSettings so no callback changes
    /// state while the options are captured, and every observable is deactivated only after
    /// SaveSettings has read its value.
    /// </summary>
    protected override void Execute()
    {
        this.storage.RemoveChangedHandler(new EntryCallback(this.OnEntryChanged));
        this.documentStore.Flush();
        this.StopWorker();
        this.SaveSettings();
        this.GetFirstColumn().Deactivate();
        this.GetSecondColumn().Deactivate();
        this.GetThirdColumn().Deactivate();
        this.GetFourthColumn().Deactivate();
        this.GetRowCount().Deactivate();
        this.GetFirstRow().Deactivate();
        this.GetFifthColumn().Deactivate();
        this.GetSixthColumn().Deactivate();
        this.GetSecondRow().Deactivate();
        this.GetThirdRow().Deactivate();
        this.GetFourthRow().Deactivate();
        this.GetPolicy().IsSequenceActive();
        this.GetFifthRow().Deactivate();
        this.GetSixthRow().Deactivate();
        this.GetSeventhRow().Deactivate();
        this.GetSeventhColumn().Deactivate();
        this.GetEighthColumn().Deactivate();
        this.GetEighthRow().Deactivate();
        // Clearing the four delegates drops every external subscriber, so no further notifications
        // reach them after teardown.
        this.historyChanged = null;
        this.viewModeChanged = null;
        this.queryStarted = null;
        this.queryCompleted = null;
        this.storage.SaveItem(string.Empty);
    }

    protected override string? GetTitle2()
    {
        return ElementHelpers.BuildDescription(this.GetStyle());
    }

    private void OnReload()
    {
        this.refreshable.Reload();
    }

    /// <summary>
    /// Options live in a store keyed by the cluster settings tooltip and the entry tooltip, and
    /// within it by the collection tooltip. When nothing is saved, the inputs keep their
    /// constructor values and only the view mode is derived from the global section.
    /// </summary>
    private void LoadSettings()
    {
        ItemStore store = this.storage.Host().GetSearchSettings().GetDataStore().FindOrAdd(this.entry.GetClusterSettings().GetTooltip(), this.entry.GetTooltip());
        ConfigSection section = this.storage.Host().GetSearchSettings().GetRecentMode();
        ReportOptions options = store.FindItem(this.collection.GetTooltip());

        bool hasValue = options != null;

        if (hasValue)
        {
            this.GetRowCount().SetValue(options.Size);
            this.GetFifthRow().SetValue(options.Header);
            this.GetSixthRow().SetValue(options.Footer);
            this.GetSeventhRow().SetValue(options.Caption);
            // The saved IsEnabled flag means query mode, so simple mode is its negation;
            // SaveSettings writes the inverse.
            this.isSimpleMode = !options.IsEnabled;
            this.SetCount(options.Order);
            this.SetLoaded(options.IsVisible || options.IsEnabled);

            // UseRecent defers to the mode saved for this collection. With no saved options it
            // stays UseRecent and falls into the Properties case below.
            bool flag = section == ConfigSection.UseRecent;

            if (flag)
            {
                section = options.Mode;
            }

            // Saved history replaces the in-memory list wholesale rather than merging with it.
            this.history.Clear();
            this.history.AddRange(options.Entries);
        }

        // Properties, Stats, Validation and UseRecent all map to the Properties view and only Data
        // maps to Data; any other section value throws.
        switch (section)
        {
            case ConfigSection.Properties:
            case ConfigSection.Stats:
            case ConfigSection.Validation:
            case ConfigSection.UseRecent:
            {
                this.viewMode = ViewMode.Properties;
                break;
            }

            case ConfigSection.Data:
            {
                this.viewMode = ViewMode.Data;
                break;
            }

            default:
            {
                throw new ArgumentOutOfRangeException();
            }
        }
    }

    /// <summary>
    /// Mirrors LoadSettings field for field, building a fresh ReportOptions each time and storing
    /// it under the collection tooltip through SetItem.
    /// </summary>
    private void SaveSettings()
    {
        ItemStore store = this.storage.Host().GetSearchSettings().GetDataStore().FindOrAdd(this.entry.GetClusterSettings().GetTooltip(), this.entry.GetTooltip());
        ReportOptions options = new ReportOptions();
        options.Title = this.collection.GetTooltip();
        options.Size = this.GetRowCount().GetValue();
        options.Header = this.GetFifthRow().GetValue();
        options.Footer = this.GetSixthRow().GetValue();
        options.Caption = this.GetSeventhRow().GetValue();
        options.IsEnabled = !this.isSimpleMode;
        options.Order = this.GetCount();
        options.IsVisible = this.IsLoaded();

        // Only the two view modes are persisted, so a saved Mode read back in LoadSettings is
        // always Properties or Data.
        switch (this.viewMode)
        {
            case ViewMode.Properties:
            {
                options.Mode = ConfigSection.Properties;
                break;
            }

            case ViewMode.Data:
            {
                options.Mode = ConfigSection.Data;
                break;
            }

            default:
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        options.Entries.AddRange(this.history);
        store.SetItem(options);
    }

    /// <summary>
    /// In simple mode the dispatcher gets only the collection. In query mode each non-empty input
    /// is parsed and passed along, an empty one becomes null, and -1 is passed for the two trailing
    /// arguments. Any parse failure is shown as the whole exception, and nothing is dispatched.
    /// </summary>
    private void OnOpenQuery()
    {
        bool flag = this.isSimpleMode;

        if (flag)
        {
            this.dispatcher.Dispatch(this.collection);
        }
        else
        {
            try
            {
                BsonDocument? bsonDocument = !BsonConverter.IsEmptyDocument(this.GetFifthRow().GetValue()) ? this.ParseFilter() : null;
                BsonDocument? bsonDocument2 = !BsonConverter.IsEmptyDocument(this.GetSixthRow().GetValue()) ? this.ParseProjection() : null;
                BsonDocument? bsonDocument3 = !BsonConverter.IsEmptyDocument(this.GetSeventhRow().GetValue()) ? this.ParseSort() : null;
                this.dispatcher.Dispatch(this.collection, bsonDocument, bsonDocument2, bsonDocument3, -1, -1);
            }
            catch (Exception ex)
            {
                this.errorLogger.ShowError(ex);
            }
        }
    }

    private void OnNextPage()
    {
        // Example: with page size 50 and skip 100, skip becomes 150. OnDoWork applies skip only
        // when the page size is above 0.
        this.skip += this.GetRowCount().GetValue();
        this.RunQuery();
    }

    /// <summary>
    /// Change events for the bound entry deactivate the tab when the entry is removed or no longer
    /// privileged. For the bound collection, Added is ignored, Removed deactivates, and Updated or
    /// Renamed refresh with skip reset. Events for any other node are ignored.
    /// </summary>
    private void OnEntryChanged(INodeBase a, ChangeKind kind)
    {
        bool flag = a is IDocumentEntry && (object)a == this.entry;

        if (flag)
        {
            bool flag2 = !this.entry.IsPrivileged() || kind == ChangeKind.Removed;

            if (flag2)
            {
                this.Deactivate();
            }
        }
        else
        {
            bool flag3 = (object)a == this.collection;

            if (flag3)
            {
                switch (kind)
                {
                    case ChangeKind.Added:
                    {
                        break;
                    }

                    case ChangeKind.Removed:
                    {
                        this.Deactivate();
                        return;
                    }

                    case ChangeKind.Updated:
                    case ChangeKind.Renamed:
                    {
                        this.RefreshView(true, false);
                        return;
                    }

                    default:
                    {
                        // An unknown ChangeKind for the bound collection throws rather than being
                        // ignored.
                        throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399440584));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Updates the title and info texts from the collection on every call, then acts by view mode.
    /// Properties loads the collection parameters into the policy. Data runs a query only when
    /// useLastExecution is false and either resetSkipping is set or nothing has run yet; for
    /// example, SetStorage passes resetSkipping false, so switching back to Data after a run keeps
    /// the shown page.
    /// </summary>
    private void RefreshView(bool resetSkipping, bool useLastExecution)
    {
        this.SetText(this.entry.GetTooltip() + StringLookup.GetString(-1399670158) + this.collection.GetTooltip());
        this.GetSecondRow().SetValue(this.collection.GetTooltip());
        this.GetThirdRow().SetValue(this.collection.GetCollectionInfo().GetTitle());
        BsonConverter converter = new BsonConverter();
        this.GetFourthRow().SetValue(converter.FormatValue(this.collection.GetCollectionInfo().GetValues()));

        switch (this.viewMode)
        {
            case ViewMode.Properties:
            {
                this.GetPolicy().AddSequenceItem(this.collection.GetCollectionInfo().GetParameters());
                break;
            }

            case ViewMode.Data:
            {
                bool flag = useLastExecution;

                if (!flag)
                {
                    bool flag2 = resetSkipping || !this.hasExecuted;

                    if (flag2)
                    {
                        this.skip = 0;
                        this.RunQuery();
                    }
                }

                break;
            }

            default:
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        this.UpdateCommands();
    }

    /// <summary>
    /// Starts a fresh query. In query mode the projection is parsed first, and a bad projection
    /// shows its message and returns before the current worker is stopped, so a running query keeps
    /// going. The store is prepared and queryStarted raised before the worker starts, so listeners
    /// see the new query before any batch arrives.
    /// </summary>
    private void RunQuery()
    {
        IEnumerable<string>? fieldOrder = null;

        bool flag = !this.isSimpleMode;

        if (flag)
        {
            try
            {
                // fieldOrder stays null in simple mode, but in query mode it is a list that may be
                // empty, and CreateIndex receives that difference.
                fieldOrder = this.GetProjectedFields();
            }
            catch (Exception ex)
            {
                this.errorLogger.ShowError(ex.Message);
                return;
            }
        }

        // Stopping first detaches the old worker's handlers, so its late progress or completion
        // cannot mix with the counters reset just below.
        this.StopWorker();
        this.documentCount = 0L;
        this.reportedCount = 0L;
        this.isRunning = true;
        this.isFetching = false;
        this.GetFirstRow().SetValue(StringLookup.GetString(-1399405773));
        this.documentStore.GetSecondQuery().SetValue(this.isSimpleMode ? StringLookup.GetString(-1399405720) : StringLookup.GetString(-1399405736));

        bool flag2 = !this.isSimpleMode;

        if (flag2)
        {
            // Moves the current inputs to the front of the history. Index 0 means they are already
            // first, so nothing changes and historyChanged is not raised. Example: history [A, B,
            // C] with inputs matching C gives [C, A, B]; inputs matching nothing are inserted as a
            // new first entry.
            int num = this.history.FindIndex(new Predicate<ConnectionSettings32>(this.MatchesCurrentQuery));
            bool flag3 = num != 0;

            if (flag3)
            {
                bool flag4 = num != -1;

                if (flag4)
                {
                    this.history.RemoveAt(num);
                }

                ConnectionSettings32 settings = new ConnectionSettings32();
                settings.SetHost(this.GetFifthRow().GetValue());
                settings.SetDatabase(this.GetSixthRow().GetValue());
                settings.SetCollection(this.GetSeventhRow().GetValue());
                settings.SetTimeoutSeconds(this.GetRowCount().GetValue());
                this.history.Insert(0, settings);

                // Keeps at most 15 entries, dropping the oldest from the end.
                while (this.history.Count > 15)
                {
                    this.history.RemoveAt(this.history.Count - 1);
                }

                this.historyChanged?.Invoke();
            }
        }

        this.documentStore.CreateIndex(this.entry.GetClusterSettings(), this.collection, fieldOrder);
        this.queryStarted?.Invoke();
        this.UpdateCommands();
        // A new worker is built for each query, and StopWorker detaches and discards it, so
        // handlers never accumulate on a reused instance.
        this.worker = new BackgroundWorker();
        this.worker.WorkerSupportsCancellation = true;
        this.worker.WorkerReportsProgress = true;
        this.worker.RunWorkerCompleted += this.OnWorkerCompleted;
        this.worker.ProgressChanged += this.OnProgressChanged;
        this.worker.DoWork += this.OnDoWork;
        this.worker.RunWorkerAsync();
    }

    /// <summary>
    /// Lists the projection's field names in document order, dropping only those whose value is the
    /// Int32 0. Example: {a: 1, b: 0, c: true} gives [a, c]. An empty projection text gives an
    /// empty list without parsing.
    /// </summary>
    private IEnumerable<string> GetProjectedFields()
    {
        List<string> list = new List<string>();

        bool flag = BsonConverter.IsEmptyDocument(this.GetSixthRow().GetValue());

        if (flag)
        {
            return list;
        }

        foreach (BsonElement bsonElement in this.ParseProjection())
        {
            bool flag2 = !bsonElement.Value.IsInt32 || bsonElement.Value.AsInt32 != 0;

            if (flag2)
            {
                list.Add(bsonElement.Name);
            }
        }

        return list;
    }

    /// <summary>
    /// Runs on the worker thread. Every failure, including a cancellation seen before fetching, is
    /// stored in e.Result instead of thrown, so OnWorkerCompleted can show its message.
    /// </summary>
    private void OnDoWork(object? worker, DoWorkEventArgs e)
    {
        // fieldNames is rebuilt from the documents of this run alone.
        this.fieldNames.Clear();
        BackgroundWorker backgroundWorker = (BackgroundWorker)worker!;

        try
        {
            IMongoCollection<BsonDocument> mongoCollection = this.collection.GetMongoCollection();

            bool cancellationPending = backgroundWorker.CancellationPending;

            if (cancellationPending)
            {
                // Cancellation before the cursor opens ends the run with an exception result,
                // whose message becomes the completion text.
                throw new NoDataException();
            }

            IFindFluent<BsonDocument, BsonDocument> fluent;

            bool flag = this.isSimpleMode;

            if (flag)
            {
                fluent = mongoCollection.Find(FilterFactory.Empty(), null);
            }
            else
            {
                bool flag2 = BsonConverter.IsEmptyDocument(this.GetFifthRow().GetValue());

                if (flag2)
                {
                    fluent = mongoCollection.Find(FilterFactory.Empty(), null);
                }
                else
                {
                    fluent = mongoCollection.Find(this.ParseFilter(), null);
                }

                bool flag3 = !BsonConverter.IsEmptyDocument(this.GetSixthRow().GetValue());

                if (flag3)
                {
                    // Project returns a new fluent, so its result replaces fluent before the sort,
                    // limit and skip calls below.
                    fluent = fluent.Project(this.ParseProjection());
                }

                bool flag4 = !BsonConverter.IsEmptyDocument(this.GetSeventhRow().GetValue());

                if (flag4)
                {
                    fluent.Sort(this.ParseSort());
                }
            }

            bool flag5 = this.GetRowCount().GetValue() > 0;

            if (flag5)
            {
                fluent.Limit(new int?(this.GetRowCount().GetValue()));

                // Skip is applied only together with a limit, so with page size 0 the accumulated
                // skip is ignored and the whole result is read.
                bool flag6 = this.skip > 0;

                if (flag6)
                {
                    fluent.Skip(new int?(this.skip));
                }
            }

            bool cancellationPending2 = backgroundWorker.CancellationPending;

            if (cancellationPending2)
            {
                throw new NoDataException();
            }

            // From here on, OnStop cancels through the worker instead of detaching it, so the loop
            // below can end and report what it has.
            this.isFetching = true;
            List<BsonDocument> list = new List<BsonDocument>();

            // Cancellation after the cursor opens breaks the loop without an exception, so the
            // partial batch below is still reported and the completion text is empty.
            foreach (BsonDocument bsonDocument in fluent.ToEnumerable(default(CancellationToken)))
            {
                bool cancellationPending3 = backgroundWorker.CancellationPending;

                if (cancellationPending3)
                {
                    break;
                }

                this.CollectFieldNames(bsonDocument);
                this.documentCount += 1L;
                list.Add(bsonDocument);

                // Documents go to the UI thread in batches of 100, each followed by a 20 ms pause.
                // Example: 250 documents give batches of 100, 100 and 50.
                bool flag7 = list.Count == 100;

                if (flag7)
                {
                    backgroundWorker.ReportProgress(0, list);
                    list = new List<BsonDocument>();
                    Thread.Sleep(20);
                }
            }

            // A final report is sent for leftover documents, or as an empty batch when nothing
            // matched. Example: exactly 200 documents give two reports and no third.
            bool flag8 = list.Count != 0 || this.documentCount == 0L;

            if (flag8)
            {
                backgroundWorker.ReportProgress(0, list);
            }
        }
        catch (Exception ex)
        {
            e.Result = ex;
        }
    }

    /// <summary>
    /// The three parsers share one pattern: any parse failure is rethrown as a ContextualException
    /// with a looked-up message and the original as inner exception, which tells the caller which
    /// input was wrong.
    /// </summary>
    private BsonDocument? ParseSort()
    {
        BsonDocument result;

        try
        {
            result = BsonConverter.ParseLenientDocument(this.GetSeventhRow().GetValue());
        }
        catch (Exception innerException)
        {
            throw new ContextualException(StringLookup.GetString(-1399405703), innerException);
        }

        return result;
    }

    private BsonDocument? ParseProjection()
    {
        BsonDocument result;

        try
        {
            result = BsonConverter.ParseLenientDocument(this.GetSixthRow().GetValue());
        }
        catch (Exception innerException)
        {
            throw new ContextualException(StringLookup.GetString(-1399406437), innerException);
        }

        return result;
    }

    private BsonDocument? ParseFilter()
    {
        BsonDocument result;

        try
        {
            result = BsonConverter.ParseLenientDocument(this.GetFifthRow().GetValue());
        }
        catch (Exception innerException)
        {
            throw new ContextualException(StringLookup.GetString(-1399418772), innerException);
        }

        return result;
    }

    /// <summary>
    /// Keys and values are both the field name, so Values yields each distinct name across all
    /// fetched documents once, in sorted order.
    /// </summary>
    private void CollectFieldNames(IEnumerable<BsonElement> A_0)
    {
        foreach (BsonElement bsonElement in A_0)
        {
            this.fieldNames[bsonElement.Name] = bsonElement.Name;
        }
    }

    /// <summary>
    /// BackgroundWorker raises this on the context that started it. reportedCount counts what has
    /// reached the store, while documentCount counts what the worker has read, and the status text
    /// joins reportedCount with the current skip.
    /// </summary>
    private void OnProgressChanged(object? sender, ProgressChangedEventArgs e)
    {
        List<BsonDocument> list = (List<BsonDocument>)e.UserState!;
        this.reportedCount += (long)list.Count;
        this.GetFirstRow().SetValue(StringLookup.GetString(-1399419065) + this.reportedCount.ToString() + StringLookup.GetString(-1399406398) + this.skip.ToString());
        this.documentStore.InsertBatch(list);
    }

    /// <summary>
    /// Finishes a run: the worker is detached, the error message or an empty string is handed to
    /// the store with the current skip, and queryCompleted gets the same text. hasExecuted is set
    /// even after a failure, so later refreshes without reset do not rerun automatically.
    /// </summary>
    private void OnWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
    {
        this.StopWorker();

        string content = string.Empty;

        bool flag = e.Result is Exception;

        if (flag)
        {
            content = ((Exception)e.Result!).Message;
        }

        this.hasExecuted = true;
        this.documentStore.SetLimit(content, this.skip);
        this.queryCompleted?.Invoke(content);
        this.UpdateCommands();
    }

    /// <summary>
    /// Once fetching has begun, cancellation lets OnDoWork end the loop and reach OnWorkerCompleted
    /// normally. Before that, the worker is detached at once and this method reports a fixed
    /// looked-up message itself, because the detached completion handler will never run.
    /// </summary>
    private void OnStop()
    {
        bool flag = this.isFetching;

        if (flag)
        {
            this.worker!.CancelAsync();
        }
        else
        {
            this.StopWorker();
            this.documentStore.SetLimit(StringLookup.GetString(-1399418191), this.skip);
            this.queryCompleted?.Invoke(StringLookup.GetString(-1399418191));
        }

        this.UpdateCommands();
    }

    /// <summary>
    /// Detaching the handlers before CancelAsync means a worker that is still busy finishes unseen;
    /// no completion or progress from it reaches this tab. isRunning is cleared, but isFetching is
    /// left as it was.
    /// </summary>
    private void StopWorker()
    {
        bool flag = this.worker == null;

        if (!flag)
        {
            this.isRunning = false;
            this.worker.RunWorkerCompleted -= this.OnWorkerCompleted;
            this.worker.ProgressChanged -= this.OnProgressChanged;
            this.worker.DoWork -= this.OnDoWork;

            bool isBusy = this.worker.IsBusy;

            if (isBusy)
            {
                this.worker.CancelAsync();
            }

            this.worker = null;
        }
    }

    /// <summary>
    /// The first four commands receive the same value, true only in the Data view, through the
    /// chained assignment. The other flags follow isRunning, hasExecuted and isSimpleMode, and the
    /// page size is enabled only while no query runs.
    /// </summary>
    private void UpdateCommands()
    {
        IEditorState nextPage = this.GetSecondColumn();
        IEditorState openQuery = this.GetThirdColumn();
        IEditorState stop = this.GetFourthColumn();
        bool flag;
        this.GetRowCount().SetSelected(flag = (this.viewMode == ViewMode.Data));
        bool flag2;
        stop.SetSelected(flag2 = flag);
        bool flag3;
        openQuery.SetSelected(flag3 = flag2);
        nextPage.SetSelected(flag3);
        this.GetSecondColumn().SetLocked(this.hasExecuted && !this.isRunning);
        this.GetThirdColumn().SetLocked(this.hasExecuted && !this.isRunning);
        this.GetRowCount().SetEnabled(!this.isRunning);
        this.GetFourthColumn().SetLocked(this.isRunning);
        this.GetFirstColumn().SetLocked(!this.isRunning);
        this.GetSeventhColumn().SetLocked(!this.isRunning);
        // The value passed here is true only when no query runs and the tab is in query mode.
        this.GetEighthColumn().SetLocked(!this.isRunning && !this.isSimpleMode);
        this.GetEighthRow().SetValue(this.isSimpleMode ? StringLookup.GetString(-1399768910) : StringLookup.GetString(-1399406372));
    }

    private void OnSimpleMode()
    {
        this.isSimpleMode = true;
        this.RefreshView(true, false);
    }

    /// <summary>
    /// Writes a create-index script for the collection's info to the text sink; it does not touch
    /// the worker or the store.
    /// </summary>
    private void OnCreateIndexCommand()
    {
        IndexCommandBuilder builder = new IndexCommandBuilder();
        this.textSink.WriteText(builder.ToScript(this.collection.GetCollectionInfo(), PageOperation.Create));
    }

    public ViewMode GetStorage()
    {
        return this.viewMode;
    }

    /// <summary>
    /// Raises viewModeChanged before refreshing, so listeners see the new mode first. resetSkipping
    /// is false, so entering Data reruns the query only if nothing has run since SetIndex.
    /// </summary>
    public void SetStorage(ViewMode value)
    {
        this.viewMode = value;
        this.viewModeChanged?.Invoke();
        this.RefreshView(false, this.ShouldUseLastExecution());
        this.UpdateCommands();
    }

    public IEditorState GetSixthColumn()
    {
        return this.createIndexCommand;
    }

    public TextObservable GetSecondRow()
    {
        return this.nameText;
    }

    public TextObservable GetThirdRow()
    {
        return this.infoText;
    }

    public TextObservable GetFourthRow()
    {
        return this.optionsText;
    }

    public IColumnInfo GetPolicy()
    {
        return this.propertyItems;
    }

    public IEditorState GetThirdColumn()
    {
        return this.openQueryCommand;
    }

    public IEditorState GetFourthColumn()
    {
        return this.stopCommand;
    }

    public TextObservable GetFirstRow()
    {
        return this.statusText;
    }

    public IEditorState GetFifthColumn()
    {
        return this.reloadCommand;
    }

    public TextObservable GetFifthRow()
    {
        return this.filterText;
    }

    public TextObservable GetSixthRow()
    {
        return this.projectionText;
    }

    public TextObservable GetSeventhRow()
    {
        return this.sortText;
    }

    public IEditorState GetSeventhColumn()
    {
        return this.queryModeCommand;
    }

    public IEditorState GetEighthColumn()
    {
        return this.simpleModeCommand;
    }

    public TextObservable GetEighthRow()
    {
        return this.modeText;
    }

    public int GetCount()
    {
        return this.order;
    }

    public void SetCount(int value)
    {
        this.order = value;
    }

    public bool IsLoaded()
    {
        return this.isLoaded;
    }

    public void SetLoaded(bool value)
    {
        this.isLoaded = value;
    }

    /// <summary>
    /// Yields one label per history entry in history order, so position i here matches SetDepth(i).
    /// </summary>
    public IEnumerable<string> GetNames()
    {
        return from a in this.history
               select StringLookup.GetString(-1399403227) + a.GetHost() + StringLookup.GetString(-1399403221) + a.GetDatabase() + StringLookup.GetString(-1399403200) + a.GetCollection();
    }

    /// <summary>
    /// Returns the live Values view of fieldNames, so its content follows the next query's rebuild.
    /// </summary>
    public ICollection<string> GetNameList()
    {
        return this.fieldNames.Values;
    }

    public IEditorState GetFirstColumn()
    {
        return this.refreshCommand;
    }

    public IEditorState GetSecondColumn()
    {
        return this.nextPageCommand;
    }

    public IntegerValue GetRowCount()
    {
        return this.pageSize;
    }

    public IPageDocumentStore GetDocumentStore()
    {
        return this.documentStore;
    }

    /// <summary>
    /// Null when the entry has no cluster settings or those have no connection.
    /// </summary>
    public override Color? GetColor()
    {
        return this.entry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return this.entry;
    }

    /// <summary>
    /// Lock-free subscribe: the current delegate is read, combined with value, and swapped in only
    /// if the field still holds the read value; otherwise the loop retries with the newer delegate.
    /// The other add and remove methods use the same loop, with Delegate.Remove for removal, on
    /// their own fields.
    /// </summary>
    public void AddHandler(RefreshHandler6 value)
    {
        RefreshHandler6? handler = this.historyChanged;
        RefreshHandler6? handler2;

        do
        {
            handler2 = handler;
            RefreshHandler6 handler3 = (RefreshHandler6)Delegate.Combine(handler2, value);
            handler = Interlocked.CompareExchange<RefreshHandler6?>(ref this.historyChanged, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void RemoveHandler(RefreshHandler6 value)
    {
        RefreshHandler6? handler = this.historyChanged;
        RefreshHandler6? handler2;

        do
        {
            handler2 = handler;
            RefreshHandler6? handler3 = (RefreshHandler6?)Delegate.Remove(handler2, value);
            handler = Interlocked.CompareExchange<RefreshHandler6?>(ref this.historyChanged, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void AddRowHandler(ExitHandler4 value)
    {
        ExitHandler4? handler = this.viewModeChanged;
        ExitHandler4? handler2;

        do
        {
            handler2 = handler;
            ExitHandler4 handler3 = (ExitHandler4)Delegate.Combine(handler2, value);
            handler = Interlocked.CompareExchange<ExitHandler4?>(ref this.viewModeChanged, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void RemoveRowHandler(ExitHandler4 value)
    {
        ExitHandler4? handler = this.viewModeChanged;
        ExitHandler4? handler2;

        do
        {
            handler2 = handler;
            ExitHandler4? handler3 = (ExitHandler4?)Delegate.Remove(handler2, value);
            handler = Interlocked.CompareExchange<ExitHandler4?>(ref this.viewModeChanged, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void AddCellHandler(ConfirmHandler value)
    {
        ConfirmHandler? handler = this.queryStarted;
        ConfirmHandler? handler2;

        do
        {
            handler2 = handler;
            ConfirmHandler handler3 = (ConfirmHandler)Delegate.Combine(handler2, value);
            handler = Interlocked.CompareExchange<ConfirmHandler?>(ref this.queryStarted, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void RemoveCellHandler(ConfirmHandler value)
    {
        ConfirmHandler? handler = this.queryStarted;
        ConfirmHandler? handler2;

        do
        {
            handler2 = handler;
            ConfirmHandler? handler3 = (ConfirmHandler?)Delegate.Remove(handler2, value);
            handler = Interlocked.CompareExchange<ConfirmHandler?>(ref this.queryStarted, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void AddLoadHandler(TextHandler3 value)
    {
        TextHandler3? handler = this.queryCompleted;
        TextHandler3? handler2;

        do
        {
            handler2 = handler;
            TextHandler3 handler3 = (TextHandler3)Delegate.Combine(handler2, value);
            handler = Interlocked.CompareExchange<TextHandler3?>(ref this.queryCompleted, handler3, handler2);
        }
        while (handler != handler2);
    }

    public void RemoveLoadHandler(TextHandler3 value)
    {
        TextHandler3? handler = this.queryCompleted;
        TextHandler3? handler2;

        do
        {
            handler2 = handler;
            TextHandler3? handler3 = (TextHandler3?)Delegate.Remove(handler2, value);
            handler = Interlocked.CompareExchange<TextHandler3?>(ref this.queryCompleted, handler3, handler2);
        }
        while (handler != handler2);
    }

    /// <summary>
    /// Returns a flag read from the host through the storage service; when true, SetIndex and
    /// SetStorage skip the automatic data query.
    /// </summary>
    private bool ShouldUseLastExecution()
    {
        return this.storage.Host().sjm().mbs();
    }

    private void OnRefresh()
    {
        this.RefreshView(true, false);
    }

    /// <summary>
    /// Compares all four stored values with the current filter, projection, sort and page size;
    /// RunQuery uses it to find an existing history entry to move.
    /// </summary>
    private bool MatchesCurrentQuery(ConnectionSettings32 a)
    {
        return a.GetHost() == this.GetFifthRow().GetValue() && a.GetDatabase() == this.GetSixthRow().GetValue() && a.GetCollection() == this.GetSeventhRow().GetValue() && a.GetTimeoutSeconds() == this.GetRowCount().GetValue();
    }

    private ViewMode viewMode;

    private readonly IStorageService storage;

    private readonly IPageDocumentStore documentStore;

    private readonly IErrorLogger2 errorLogger;

    private readonly Dispatcher dispatcher;

    private readonly IRefreshable3 refreshable;

    private readonly IPlainTextSink textSink;

    private bool hasExecuted;

    private bool isSimpleMode;

    /// <summary>
    /// Written only on the worker thread; checked once the fetch ends to decide whether to send an
    /// empty final batch.
    /// </summary>
    private long documentCount;

    private long reportedCount;

    /// <summary>
    /// Set on the UI thread in RunQuery and StopWorker, read by UpdateCommands.
    /// </summary>
    private volatile bool isRunning;

    /// <summary>
    /// Set to true on the worker thread and read by OnStop on the UI thread; only RunQuery sets it
    /// back to false.
    /// </summary>
    private volatile bool isFetching;

    /// <summary>
    /// Offset of the current page; reset to 0 by RefreshView when it runs a query and advanced by
    /// OnNextPage.
    /// </summary>
    private int skip;

    private BackgroundWorker? worker;

    /// <summary>
    /// Most-recent-first record of query-mode inputs, at most 15 entries, persisted through
    /// SaveSettings.
    /// </summary>
    private readonly List<ConnectionSettings32> history;

    private readonly SortedList<string, string> fieldNames;
}
