/*
 * Drives an editor for one database collection, covering its properties and validation rules, its
 * index list, a paged document view and a one-document sample. Initialize must run first: it sets
 * userEditor and account, restores saved query state and starts RefreshActivePage, which picks a
 * loader for the active page. The indexesLoaded, dataLoaded and sampleLoaded flags cache each load
 * until a reset. Documents are read by a BackgroundWorker that hands batches of 100 back to
 * Session on the UI side, while index builds are either awaited directly or tracked in
 * pendingIndexes until their callbacks fire. UpdateCommands recomputes every command state from
 * the shared flags after each change, and Execute tears the editor down and saves its state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;

/// <summary>
/// Редактор коллекции: свойства, индексы, данные, статистика и валидация
/// </summary>
internal sealed class TableEditor : CommandBase2, IColumnEditor, IDataNode, IEventLogger, IPathReceiver, IValueSetter2, IAsyncHandler
{
    private readonly IStorageService storage;
    private readonly IDocumentBatch2 workspace;
    private readonly IErrorLogger2 errorLogger;
    private readonly ISchemaLookup schemaLookup;
    private readonly IPageTextWriter pageTextWriter;
    private readonly IEntryWriter entryWriter;
    private readonly BaseHandler baseHandler;
    private readonly ICommandDispatcher commandDispatcher;
    private readonly Dispatcher dispatcher;
    private readonly IRefreshable3 refreshable;
    private readonly IQueryHandler queryHandler;
    private readonly IItemNamer itemNamer;
    private readonly IUserRoleEditor userRoleEditor;
    private readonly IPageDeleteSink deleteSink;
    private readonly IPageIndexer pageIndexer;
    private readonly IIndexView indexView;
    private readonly ITextItemWriter textItemWriter;
    /// <summary>
    /// Rows shown in the index grid. Entries still being built are created with the creating flag
    /// and later replaced in place by OnIndexOperationCompleted.
    /// </summary>
    private readonly List<TableEditorIndex> indexes;
    /// <summary>
    /// Saved custom queries, newest first and capped at 15 by LoadDocuments. Each entry stores
    /// KeysText as host, SortText as database, ProjectionText as collection, PageLimit as timeout
    /// seconds and SkipCount as retry count.
    /// </summary>
    private readonly List<ConnectionSettings32> recentQueries;
    /// <summary>
    /// Cleared at the start of each worker run and then refilled on the worker thread with the
    /// paths gathered by FieldPathCollector, so readers on the UI thread can see it partly filled.
    /// </summary>
    private readonly List<string> loadErrors;
    /// <summary>
    /// Index builds running in background mode. UpdateIndexes overlays them on the server list,
    /// DetachOperation removes them, and Execute cancels every one still present.
    /// </summary>
    private readonly List<LoadOperation> pendingIndexes;
    private readonly List<string> columnNames;
    /// <summary>
    /// Managed thread id of the thread that built the editor.
    /// </summary>
    private readonly int threadId;
    /// <summary>
    /// Set in Initialize from userEditor; the capability properties and the title read it, so they
    /// fail before Initialize runs.
    /// </summary>
    private IDocumentEntry account;
    private IUserEditor userEditor;
    /// <summary>
    /// Appended to the tab title by BuildTitle when greater than zero.
    /// </summary>
    private int instanceNumber;
    private TableEditorIndex selectedIndex;
    private TableEditorActivePage activePage;
    private bool usePaging;
    private bool indexesLoaded;
    /// <summary>
    /// The three loaded flags are cleared together by RefreshActivePage when it is called with
    /// resetState.
    /// </summary>
    private bool sampleLoaded;
    /// <summary>
    /// True while RefreshActivePage runs; most commands check it in UpdateCommands and stay
    /// unavailable meanwhile.
    /// </summary>
    private bool isBusy;
    private bool dataLoaded;
    /// <summary>
    /// readCount is advanced on the worker thread for each document read, while shownCount is
    /// advanced on the UI thread as batches arrive.
    /// </summary>
    private long readCount;
    private long shownCount;
    /// <summary>
    /// Volatile because the worker thread and the UI thread both read and write these two flags.
    /// </summary>
    private volatile bool isLoading;
    /// <summary>
    /// Set on the worker just before the cursor is enumerated; StopLoading uses it to choose
    /// between a cooperative cancel and an immediate detach.
    /// </summary>
    private volatile bool queryStarted;
    /// <summary>
    /// Skip value of the current document query. OnWorkerDoWork computes it on the worker, and
    /// progress and completion read it on the UI thread.
    /// </summary>
    private int offset;
    /// <summary>
    /// Marks unsaved edits to the validator fields. CanExecute reads it when the editor closes, and
    /// it unlocks ApplyValidationCommand.
    /// </summary>
    private bool validationChanged;
    /// <summary>
    /// Set while LoadIndexesAsync fills the validator fields, so values coming from the server are
    /// not counted as user edits.
    /// </summary>
    private bool suppressValidationChange;
    private BackgroundWorker worker;
    /// <summary>
    /// True lists the whole collection limited by SortLimit; false runs the custom query built from
    /// KeysText, SortText, ProjectionText, PageLimit and SkipCount.
    /// </summary>
    private bool showAll;

    public event ItemHandler2 PageChanged;
    public event StopHandler IndexListChanged;
    /// <summary>
    /// Raised by OnIndexOperationProgress with the index name and its progress for each report from
    /// a background index build.
    /// </summary>
    public event StatusChangedHandler IndexFailed;
    /// <summary>
    /// Raised through IEventLogger.SetBarText, which passes the name first and the progress second.
    /// </summary>
    public event ProgressHandler4 IndexProgress;
    public event ExtendedLogHandler IndexPropertyChanged;
    public event PageLogHandler StatusChanged;
    /// <summary>
    /// Raised when a sample, index or document load finishes, including loads that ended with an
    /// error message.
    /// </summary>
    public event VoidAction LoadCompleted;
    public event StringHandler4 MessageRaised;

    public TableEditor(IStorageService storage, IDocumentBatch2 workspace, IPageDocumentStore session, IErrorLogger2 errorLogger, ISchemaLookup schemaLookup, IPageTextWriter pageTextWriter,
        IEntryWriter entryWriter, BaseHandler baseHandler, ICommandDispatcher commandDispatcher, Dispatcher dispatcher, IRefreshable3 refreshable, IQueryHandler queryHandler,
        IItemNamer itemNamer, IUserRoleEditor userRoleEditor, IPageDeleteSink deleteSink, IPageIndexer pageIndexer, IIndexView indexView, ITextItemWriter textItemWriter)
    {
        // Every one of the eighteen dependencies is checked, and a null argument throws
        // ArgumentNullException before the editor is usable.
        this.storage = storage ?? throw new ArgumentNullException(StringLookup.GetString(-1399403145));
        this.workspace = workspace ?? throw new ArgumentNullException(StringLookup.GetString(-1399403142));
        Session = session ?? throw new ArgumentNullException(StringLookup.GetString(-1399405939));
        // The session gets this editor as its collection and value setter, so it can call back
        // into it.
        Session.SetCollection(this);
        Session.SetValueSetter(this);
        this.workspace.SetEnabled(true);
        this.errorLogger = errorLogger ?? throw new ArgumentNullException(StringLookup.GetString(-1399405936));
        this.schemaLookup = schemaLookup ?? throw new ArgumentNullException(StringLookup.GetString(-1399405925));
        this.pageTextWriter = pageTextWriter ?? throw new ArgumentNullException(StringLookup.GetString(-1399405906));
        this.entryWriter = entryWriter ?? throw new ArgumentNullException(StringLookup.GetString(-1399405903));
        this.baseHandler = baseHandler ?? throw new ArgumentNullException(StringLookup.GetString(-1399405884));
        this.commandDispatcher = commandDispatcher ?? throw new ArgumentNullException(StringLookup.GetString(-1399405873));
        this.dispatcher = dispatcher ?? throw new ArgumentNullException(StringLookup.GetString(-1399405870));
        this.refreshable = refreshable ?? throw new ArgumentNullException(StringLookup.GetString(-1399405851));
        this.queryHandler = queryHandler ?? throw new ArgumentNullException(StringLookup.GetString(-1399405848));
        this.itemNamer = itemNamer ?? throw new ArgumentNullException(StringLookup.GetString(-1399405837));
        this.userRoleEditor = userRoleEditor ?? throw new ArgumentNullException(StringLookup.GetString(-1399406074));
        this.deleteSink = deleteSink ?? throw new ArgumentNullException(StringLookup.GetString(-1399406071));
        this.pageIndexer = pageIndexer ?? throw new ArgumentNullException(StringLookup.GetString(-1399406052));
        this.indexView = indexView ?? throw new ArgumentNullException(StringLookup.GetString(-1399406041));
        this.textItemWriter = textItemWriter ?? throw new ArgumentNullException(StringLookup.GetString(-1399406038));

        // Each command wraps one private handler, and the property names do not always match the
        // handler: RenameCommand drops the selected index, GoToCommand opens the create-index
        // dialog, AddIndexCommand stops loading, CreateCommand runs the custom query and
        // DeleteCommand switches back to the full listing.
        OpenCommandState = new StateNotifier(new PageEndHandler(ReloadAll));
        EditIndexCommand = new StateNotifier(new PageEndHandler(EditSelectedIndex));
        GoToCommand = new StateNotifier(new PageEndHandler(ShowNewIndexDialog));
        RenameCommand = new StateNotifier(new PageEndHandler(DropSelectedIndex));
        ModifyIndexCommand = new StateNotifier(new PageEndHandler(ModifySelectedIndex));
        RefreshIndexCommand = new StateNotifier(new PageEndHandler(LoadNextPage));
        SaveCommand = new StateNotifier(new PageEndHandler(ExportDocuments));
        AssignUserCommand = new StateNotifier(new PageEndHandler(AssignUser));
        DiscardCommand = new StateNotifier(new PageEndHandler(HandleQuery));
        SetNameCommand = new StateNotifier(new PageEndHandler(RenameItem));
        AddIndexCommand = new StateNotifier(new PageEndHandler(StopLoading));
        // Row limit for the full listing. It starts from the host's max-results setting, and
        // LoadState may overwrite it.
        SortLimit = new IntegerValue(this.storage.Host().GetSettings().GetMaxResults());
        DeleteIndexCommand = new StateNotifier(new PageEndHandler(RefreshTree));
        WriteItemCommand = new StateNotifier(new PageEndHandler(WriteItem));
        TitleText = new TextObservable();
        RefreshCommand = new StateNotifier(new PageEndHandler(OpenDeleteDialog));
        ApplyValidationCommand = new StateNotifier(new PageEndHandler(ApplyValidation));
        ValidatorText = new TextObservable();
        // All three validation inputs report to OnValidationChanged, so editing any of them marks
        // the validation as changed.
        ValidatorText.AddValueChanged(new ValueChangedHandler<string>(OnValidationChanged));
        ValidationLevelOptions = new ObservableValues(LevelConverter.GetLevelText(ValidationMode.Strict), LevelConverter.GetLevelNames());
        ValidationLevelOptions.AddValueChanged(new ValueChangedHandler<string>(OnValidationChanged));
        ValidationActionOptions = new ObservableValues(SeverityLabels.FormatSeverity(LogLevel3.Error), SeverityLabels.GetLabels());
        ValidationActionOptions.AddValueChanged(new ValueChangedHandler<string>(OnValidationChanged));
        StatsOptions = new ProfileSettings();
        // The geo, collation and TTL fields are read-only displays that LoadProperties fills from
        // the collection options.
        GeoSouthWestText = new TextObservable();
        GeoSouthWestText.SetReadOnly(true);
        GeoNorthEastText = new TextObservable();
        GeoNorthEastText.SetReadOnly(true);
        CollationOptions = new ObservableValues(CollationHelper.GetDefaultName(), CollationHelper.GetNames());
        CollationOptions.SetReadOnly(true);
        TtlSeconds = new IntegerValue();
        TtlSeconds.SetReadOnly(true);
        ErrorMessage = string.Empty;
        SampleErrorMessage = string.Empty;
        KeysText = new TextObservable(StringLookup.GetString(-1399676256));
        SortText = new TextObservable(StringLookup.GetString(-1399676256));
        ProjectionText = new TextObservable(StringLookup.GetString(-1399676256));
        // A new editor starts in full-listing mode until LoadState restores a saved mode.
        showAll = true;
        CreateCommand = new StateNotifier(new PageEndHandler(RunQuery));
        DeleteCommand = new StateNotifier(new PageEndHandler(ShowAllDocuments));
        PageTitle = new TextObservable();
        // Page size for the custom query, which also sets the step for next-page loads in that
        // mode.
        PageLimit = new IntegerValue(this.storage.Host().GetSettings().GetMaxResults());
        SkipCount = new IntegerValue(0);
        SetUsePaging(true);
        indexes = new List<TableEditorIndex>();
        recentQueries = new List<ConnectionSettings32>();
        loadErrors = new List<string>();
        pendingIndexes = new List<LoadOperation>();
        // Placeholder only, since LoadState in Initialize sets activePage from saved or configured
        // state.
        activePage = TableEditorActivePage.Properties;
        columnNames = new List<string>();
        threadId = Thread.CurrentThread.ManagedThreadId;
    }

    /// <summary>
    /// Must be called once before other members, because it sets userEditor, account and
    /// instanceNumber and subscribes to storage changes. On failure it shows the message, runs the
    /// teardown in Execute and returns false. On success it recomputes commands and calls
    /// base.Reset.
    /// </summary>
    public bool Initialize(IUserEditor editor, int number)
    {
        userEditor = editor;
        instanceNumber = number;
        account = userEditor.GetAccount();
        storage.AddEntryChanged(new EntryCallback(OnEntryChanged));
        TitleText.SetReadOnly(true);
        // Restores the query texts, limits, mode, recent queries and start page before the first
        // load, so that load uses the restored values.
        LoadState();
        Session.GetThirdField().SetSelected(false);
        Session.SetMode(new AsyncCollectionWriter(this, userEditor));
        indexView.SetSource(userEditor);
        try
        {
            RefreshActivePage(true, IsFiltered());
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex.Message);
            Execute();
            return false;
        }
        UpdateCommands();
        base.Reset();
        return true;
    }

    /// <summary>
    /// Switching pages raises the change, reloads without clearing the loaded flags so cached data
    /// is reused, and recomputes commands. IsFiltered is passed as keepDocuments, so when that
    /// setting is on the data page does not load documents by itself.
    /// </summary>
    public TableEditorActivePage ActivePage
    {
        get { return activePage; }
        set
        {
            activePage = value;
            RaisePageChanged(ObjectNode.ActivePage, null);
            RefreshActivePage(false, IsFiltered());
            UpdateCommands();
        }
    }

    public TextObservable TitleText { get; private set; }

    public IEditorState RefreshCommand { get; }

    public IEditorState ApplyValidationCommand { get; }

    public TextObservable ValidatorText { get; }

    public ObservableValues ValidationLevelOptions { get; }

    public ObservableValues ValidationActionOptions { get; }

    public IColumnInfo StatsOptions { get; }

    public string ErrorMessage { get; private set; }

    public string SampleErrorMessage { get; private set; }

    public IIndexView EditSession
    {
        get { return indexView; }
    }

    public IEditorState SaveCommand { get; private set; }

    public IEditorState DiscardCommand { get; private set; }

    public IEditorState SetNameCommand { get; private set; }

    public IEditorState AssignUserCommand { get; }

    public IEditorState AddIndexCommand { get; private set; }

    public IEditorState DeleteIndexCommand { get; private set; }

    public TextObservable KeysText { get; private set; }

    public TextObservable SortText { get; private set; }

    public TextObservable ProjectionText { get; private set; }

    public IEditorState CreateCommand { get; private set; }

    public IEditorState DeleteCommand { get; private set; }

    public TextObservable PageTitle { get; }

    public IntegerValue PageLimit { get; }

    public IntegerValue SkipCount { get; }

    public bool UsePaging
    {
        get { return usePaging; }
    }

    public void SetUsePaging(bool value)
    {
        usePaging = value;
    }

    /// <summary>
    /// Yields one display line per saved query in list order, newest first. The skip part is
    /// appended only when the stored skip is above zero, so skip 0 adds nothing while skip 20
    /// appends a suffix ending in 20.
    /// </summary>
    public IEnumerable<string> RecentQueryLines
    {
        get
        {
            foreach (ConnectionSettings32 query in recentQueries)
            {
                string line = $"{StringLookup.GetString(-1399403227)}{query.GetHost()}{StringLookup.GetString(-1399403221)}{query.GetDatabase()}{StringLookup.GetString(-1399403200)}{query.GetCollection()}{StringLookup.GetString(-1399403184)}{query.GetTimeoutSeconds()}";
                if (query.GetRetryCount() > 0)
                {
                    line = line + $"{StringLookup.GetString(-1399403168)}{query.GetRetryCount()}";
                }
                yield return line;
            }
        }
    }

    /// <summary>
    /// Exposes the live list, which the worker thread refills during each document load.
    /// </summary>
    public IReadOnlyList<string> LoadErrors
    {
        get { return loadErrors; }
    }

    public IEnumerable<TableEditorIndex> Indexes
    {
        get { return indexes; }
    }

    /// <summary>
    /// Setting the selection raises the change and recomputes commands, because drop, modify and
    /// edit depend on a selected index that is not being created.
    /// </summary>
    public TableEditorIndex SelectedIndex
    {
        get { return selectedIndex; }
        set
        {
            selectedIndex = value;
            RaisePageChanged(ObjectNode.SelectedIndex, null);
            UpdateCommands();
        }
    }

    /// <summary>
    /// Bound to RenameCommand. Nothing happens without a selection, and the row is removed locally
    /// only when baseHandler.Find returns true for the selected name.
    /// </summary>
    private void DropSelectedIndex()
    {
        if (selectedIndex is null)
        {
            return;
        }
        if (baseHandler.Find(userEditor, selectedIndex.Name))
        {
            RemoveIndex(selectedIndex.Name);
        }
    }

    /// <summary>
    /// Removes the first row with this name. If it was selected, the selection moves to the next
    /// row, else the previous one, else null; with rows a, b, c, removing selected b selects c,
    /// removing selected c selects b, and removing the only row clears the selection.
    /// </summary>
    private void RemoveIndex(string name)
    {
        int position = indexes.FindIndex(index => index.Name == name);
        if (position == -1)
        {
            return;
        }
        if (ReferenceEquals(selectedIndex, indexes[position]))
        {
            if (position < indexes.Count - 1)
            {
                selectedIndex = indexes[position + 1];
            }
            else if (position > 0)
            {
                selectedIndex = indexes[position - 1];
            }
            else
            {
                selectedIndex = null;
            }
            RaisePageChanged(ObjectNode.SelectedIndex, null);
        }
        indexes.RemoveAt(position);
        RaisePageChanged(ObjectNode.Indexes, null);
    }

    /// <summary>
    /// Bound to GoToCommand; the dialog gets this editor so it can call CreateIndexAsync.
    /// </summary>
    private void ShowNewIndexDialog()
    {
        entryWriter.ShowCreateIndex(userEditor, this);
    }

    /// <summary>
    /// Reads selectedIndex without a null check. UpdateCommands enables ModifyIndexCommand only
    /// when an index is selected and not being created.
    /// </summary>
    private void ModifySelectedIndex()
    {
        commandDispatcher.Dispatch(userEditor, selectedIndex.Name, this);
    }

    /// <summary>
    /// Copies the five stored fields of one recent query back into the query inputs without running
    /// it. The index must be within recentQueries, or List indexing throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void ApplyRecentQuery(int index)
    {
        ConnectionSettings32 query = recentQueries[index];
        KeysText.SetValue(query.GetHost());
        SortText.SetValue(query.GetDatabase());
        ProjectionText.SetValue(query.GetCollection());
        PageLimit.SetValue(query.GetTimeoutSeconds());
        SkipCount.SetValue(query.GetRetryCount());
    }

    /// <summary>
    /// Blocks leaving the validation page while indexView reports pending changes, and shows a
    /// message in that case.
    /// </summary>
    public bool CanLeaveValidation()
    {
        if (activePage == TableEditorActivePage.Validation && indexView.HasPendingChanges())
        {
            pageTextWriter.ShowMessage(StringLookup.GetString(-1399406019), StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Forwards to IndexProgress with the arguments swapped into name, progress order.
    /// </summary>
    void IEventLogger.SetBarText(int progress, string name)
    {
        IndexProgress?.Invoke(name, progress);
    }

    void IEventLogger.ReplaceBarContent(int number, string name, bool first, bool second)
    {
        IndexPropertyChanged?.Invoke(number, name, first, second);
    }

    string IEventLogger.KeysText()
    {
        return KeysText.GetValue();
    }

    /// <summary>
    /// Despite the name, this checks validation support, and LoadProperties uses it to enable or
    /// clear the validator inputs.
    /// </summary>
    public bool CanEditIndexes
    {
        get { return account.GetClusterSettings().GetCapabilities().SupportsValidation(); }
    }

    /// <summary>
    /// Gates the stats sequence in LoadProperties, not index removal.
    /// </summary>
    public bool CanDropIndex
    {
        get { return account.GetClusterSettings().GetCapabilities().SupportsCollectionStats(); }
    }

    /// <summary>
    /// Gates loading of the geo, collation and TTL option fields in LoadProperties.
    /// </summary>
    public bool CanShowStats
    {
        get { return account.GetClusterSettings().GetCapabilities().SupportsCollectionOptions(); }
    }

    public IEditorState OpenCommandState { get; private set; }

    public IEditorState EditIndexCommand { get; }

    public IEditorState RefreshIndexCommand { get; private set; }

    public IntegerValue SortLimit { get; private set; }

    /// <summary>
    /// Uses the title without the instance number, so every open copy of the same collection gives
    /// the same title.
    /// </summary>
    public override CommandResult GetResult()
    {
        return ConnectionEntry.CreateForScript(BuildTitle(false), userEditor);
    }

    public IPageDocumentStore Session { get; private set; }

    public IDocumentBatch2 Workspace
    {
        get { return workspace; }
    }

    /// <summary>
    /// Returns null when the cluster settings or their connection are null.
    /// </summary>
    public override Color? GetColor()
    { return account.GetClusterSettings()?.GetConnection()?.GetHighlightColor(); }

    public override Account GetStyle()
    { return account; }

    /// <summary>
    /// Asked before closing, and it prompts only when the validation inputs were edited. Save calls
    /// ApplyValidation, which shows its own errors and never throws, so closing goes ahead after a
    /// failed save too. Discard closes and Cancel keeps the editor open.
    /// </summary>
    protected override bool CanExecute()
    {
        if (!validationChanged)
        {
            return true;
        }
        switch (schemaLookup.ResolveState(StringLookup.GetString(-1399405626)))
        {
            case CloseChoice.Save:
                ApplyValidation();
                return true;
            case CloseChoice.Discard:
                return true;
            case CloseChoice.Cancel:
                return false;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Teardown order matters. The storage callback is removed first, then the worker is detached,
    /// state is saved while userEditor and account are still usable, pending index builds are
    /// cancelled and unhooked, and then the session and workspace are flushed. Session is null
    /// afterwards, so members that use it cannot run after teardown.
    /// </summary>
    protected override void Execute()
    {
        // Removal works because delegates built from the same target and method compare equal.
        storage.RemoveEntryChanged(new EntryCallback(OnEntryChanged));
        DetachWorker();
        SaveState();
        foreach (LoadOperation operation in pendingIndexes)
        {
            operation.SetCancelled(true);
            operation.RemoveCompletedHandler(new CompletedCallback(OnIndexOperationCompleted));
            operation.RemoveProgressHandler(new ResultHandler(OnIndexOperationProgress));
        }
        indexView.Cancel();
        Session.Flush();
        Session = null;
        workspace.Flush();
        StatsOptions.IsSequenceActive();
        storage.SetStatusText(string.Empty);
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    /// <summary>
    /// Puts the path, wrapped in two lookup strings, into ProjectionText, which OnWorkerDoWork
    /// applies as the sort document, and then runs the custom query.
    /// </summary>
    public void SetPath(string path)
    {
        ProjectionText.SetValue(StringLookup.GetString(-1399405809) + path + StringLookup.GetString(-1399405807));
        RunQuery();
    }

    /// <summary>
    /// Replaces the whole filter text with a one-field document. The value is formatted with the
    /// host's format and time-zone settings, and with indenting, ISO dates and JSON object ids and
    /// timestamps turned on, before the custom query runs.
    /// </summary>
    public void AddFilterField(string name, BsonValue value)
    {
        SearchSettings settings = storage.Host().GetSettings();
        BsonConverter converter = new BsonConverter(LanguageConverter.ToRuntimeKind(settings.GetFormatKind()), settings.GetTimeZoneKind());
        converter.SetIndent(true);
        converter.SetIsoDateFormat(true);
        converter.SetObjectIdAsJson(true);
        converter.SetTimestampAsJson(true);
        KeysText.SetValue($"{StringLookup.GetString(-1399405809)}{name}{StringLookup.GetString(-1399599008)}{converter.FormatValue(value, true)}{StringLookup.GetString(-1399405785)}");
        RunQuery();
    }

    private void RefreshTree()
    {
        refreshable.Refresh();
    }

    /// <summary>
    /// Saved state is keyed by the cluster and account tooltips, with the item keyed by the
    /// collection tooltip. showAll is the negation of IsEnabled, and paging stays on if either
    /// IsVisible or IsEnabled is set. When the configured page mode is UseRecent, the saved mode is
    /// used, and if that is UseRecent too or nothing was saved, Properties is chosen.
    /// </summary>
    private void LoadState()
    {
        ItemStore store = storage.Host().GetSettings().GetDataStore().GetItemStore(account.GetClusterSettings().GetTooltip(), account.GetTooltip());
        ConfigSection section = storage.Host().GetSettings().GetRecentMode();
        ReportOptions options = store.FindItem(userEditor.GetTooltip());
        if (options != null)
        {
            SortLimit.SetValue(options.Size);
            KeysText.SetValue(options.Header);
            SortText.SetValue(options.Footer);
            ProjectionText.SetValue(options.Caption);
            PageLimit.SetValue(options.Width);
            SkipCount.SetValue(options.Height);
            showAll = !options.IsEnabled;
            SetUsePaging(options.IsVisible || options.IsEnabled);
            if (section == ConfigSection.UseRecent)
            {
                section = options.Mode;
            }
            recentQueries.Clear();
            recentQueries.AddRange(options.Entries);
        }
        if (section == ConfigSection.UseRecent)
        {
            section = ConfigSection.Properties;
        }
        // Assigns the field directly, so no page-change event is raised and no load starts here.
        activePage = ToActivePage(section);
    }

    /// <summary>
    /// Mirrors LoadState: IsEnabled stores !showAll, IsVisible stores UsePaging, and Mode stores
    /// the active page. The item is written under the collection tooltip, replacing what the store
    /// held for that key.
    /// </summary>
    private void SaveState()
    {
        ItemStore store = storage.Host().GetSettings().GetDataStore().GetItemStore(account.GetClusterSettings().GetTooltip(), account.GetTooltip());
        ReportOptions options = new ReportOptions();
        options.Title = userEditor.GetTooltip();
        options.Size = SortLimit.GetValue();
        options.Header = KeysText.GetValue();
        options.Footer = SortText.GetValue();
        options.Caption = ProjectionText.GetValue();
        options.Width = PageLimit.GetValue();
        options.Height = SkipCount.GetValue();
        options.IsEnabled = !showAll;
        options.IsVisible = UsePaging;
        options.Mode = ToConfigSection(activePage);
        options.Entries.AddRange(recentQueries);
        store.SetItem(options);
    }

    /// <summary>
    /// On the stats page this only resets the workspace options. In full-listing mode the whole
    /// collection is exported. Otherwise each non-empty text is parsed and an empty one becomes
    /// null, with the page limit and skip passed along, and parse errors are shown rather than
    /// thrown.
    /// </summary>
    private void ExportDocuments()
    {
        if (ActivePage == TableEditorActivePage.Stats)
        {
            workspace.GetOptions().Reset();
            return;
        }
        if (showAll)
        {
            dispatcher.Export(userEditor);
            return;
        }
        try
        {
            BsonDocument filter = !BsonConverter.IsEmptyDocument(KeysText.GetValue()) ? ParseKeysText() : null;
            BsonDocument sort = !BsonConverter.IsEmptyDocument(SortText.GetValue()) ? ParseSortText() : null;
            BsonDocument projection = !BsonConverter.IsEmptyDocument(ProjectionText.GetValue()) ? ParseProjectionText() : null;
            dispatcher.Export(userEditor, filter, sort, projection, PageLimit.GetValue(), SkipCount.GetValue());
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex);
        }
    }

    private void AssignUser()
    {
        userRoleEditor.AssignUser(account, userEditor);
    }

    private void RenameItem()
    {
        itemNamer.SetItemName(account, userEditor.GetTooltip());
    }

    private void HandleQuery()
    {
        queryHandler.Handle(userEditor);
    }

    private void LoadNextPage()
    {
        LoadDocuments(true);
    }

    /// <summary>
    /// Closes the editor when its account is removed or loses privilege, or when the collection
    /// itself is removed. Updates or reloads of the collection trigger a full reset and reload,
    /// Added is ignored, and any other change kind throws.
    /// </summary>
    private void OnEntryChanged(INodeBase node, ChangeKind kind)
    {
        if (node is IDocumentEntry && ReferenceEquals(node, account))
        {
            if (!account.IsPrivileged() || kind == ChangeKind.Removed)
            {
                Deactivate();
                return;
            }
        }
        else if (ReferenceEquals(node, userEditor))
        {
            switch (kind)
            {
                case ChangeKind.Added:
                    break;
                case ChangeKind.Removed:
                    Deactivate();
                    return;
                case ChangeKind.Updated:
                case ChangeKind.Reloaded:
                    RefreshActivePage(true, IsFiltered());
                    return;
                default:
                    throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399405784));
            }
        }
    }

    /// <summary>
    /// Each call wraps the kind and argument in a new ItemContext, and nothing is built when no
    /// handler is attached.
    /// </summary>
    private void RaisePageChanged(ObjectNode kind, object argument)
    {
        if (PageChanged != null)
        {
            ItemContext context = new ItemContext(kind, argument);
            PageChanged.Invoke(context);
        }
    }

    /// <summary>
    /// Rebuilds the grid from the server list and keeps the selection by name. Pending background
    /// builds then replace any server row with the same name and are appended at the end with their
    /// progress and error; with server rows a, b and a pending b, the result is a followed by a
    /// creating b. If no name matched, the first row is selected.
    /// </summary>
    private void UpdateIndexes(NamedItemCollection2<IDatabaseAware> items)
    {
        string selectedName = selectedIndex is not null ? selectedIndex.Name : string.Empty;
        selectedIndex = null;
        indexes.Clear();
        foreach (IDatabaseAware item in items)
        {
            TableEditorIndex index = CreateIndex(item.GetSource(), false);
            indexes.Add(index);
            if (index.Name == selectedName)
            {
                selectedIndex = index;
            }
        }
        foreach (LoadOperation operation in pendingIndexes)
        {
            TableEditorIndex replacement = CreateIndex(operation.GetOptions(), true);
            replacement.CreationProgress = operation.GetProgress();
            if (operation.GetFailure() != null)
            {
                replacement.IndexError = operation.GetFailure().Message;
            }
            int position = indexes.FindIndex(index => index.Name == replacement.Name);
            if (position != -1)
            {
                indexes.RemoveAt(position);
            }
            indexes.Add(replacement);
            if (replacement.Name == selectedName)
            {
                selectedIndex = replacement;
            }
        }
        if (selectedIndex is null && indexes.Count != 0)
        {
            selectedIndex = indexes[0];
        }
    }

    /// <summary>
    /// The validator shows as empty text when it has zero elements, and otherwise as JSON. Without
    /// validation support the text is cleared and all three inputs are disabled. The stats sequence
    /// is always reset, then refilled only when supported.
    /// </summary>
    private void LoadProperties()
    {
        UpdateTitle();
        if (CanEditIndexes)
        {
            ValidatorText.SetValue(userEditor.GetConnection().GetValidator().ElementCount == 0 ? string.Empty : new BsonConverter().ToJson(userEditor.GetConnection().GetValidator()));
            ValidationLevelOptions.SetValue(LevelConverter.GetLevelText(userEditor.GetConnection().GetValidationLevel()));
            ValidationActionOptions.SetValue(SeverityLabels.FormatSeverity(userEditor.GetConnection().GetValidationAction()));
            ValidatorText.SetEnabled(true);
            ValidationLevelOptions.SetEnabled(true);
            ValidationActionOptions.SetEnabled(true);
        }
        else
        {
            ValidatorText.SetValue(string.Empty);
            ValidatorText.SetEnabled(false);
            ValidationLevelOptions.SetEnabled(false);
            ValidationActionOptions.SetEnabled(false);
        }
        StatsOptions.ResetSequence();
        if (CanDropIndex)
        {
            StatsOptions.AddSequenceItem(userEditor.GetConnection().GetStats());
        }
        if (CanShowStats)
        {
            GeoSouthWestText.SetValue(userEditor.GetConnection().GetOptions().GetSouthWest());
            GeoNorthEastText.SetValue(userEditor.GetConnection().GetOptions().GetNorthEast());
            CollationOptions.SetValue(CollationHelper.GetName(userEditor.GetConnection().GetOptions().GetCollation()));
            TtlSeconds.SetValue(userEditor.GetConnection().GetOptions().GetTtlSeconds());
        }
    }

    /// <summary>
    /// Builds one grid row from index options. IndexType stays empty for the default kind. Keys are
    /// joined with a separator string, so keys k1 and k2 give k1, then the separator, then k2,
    /// while a single key gives just its text.
    /// </summary>
    private TableEditorIndex CreateIndex(QueryState options, bool creating)
    {
        TableEditorIndex index = new TableEditorIndex(creating)
        {
            Name = options.GetName(),
            Sparse = options.GetSparse(),
            Unique = options.GetUnique(),
            Version = options.GetVersion(),
            Keys = string.Empty,
            IndexType = options.GetIndexKind() != default ? DisplayNames.GetDisplayName(options.GetIndexKind()) : string.Empty,
            TextOptions = { DefaultLanguage = options.GetTextOptions().GetDefaultLanguage(), LanguageOverride = options.GetTextOptions().GetLanguageOverride() },
            GeoHaystackOptions = { BucketSize = options.GetBucketSize().GetValue() },
            TwoDIndexOptions = { Bits = options.GetGeoOptions().GetBits(), Min = options.GetGeoOptions().GetMin(), Max = options.GetGeoOptions().GetMax() },
            IsTTL = options.GetExpireEnabled(),
            ExpireAfterSeconds = options.GetExpireAfterSeconds()
        };
        foreach (BsonFieldView key in options.GetKeys())
        {
            if (index.Keys != string.Empty)
            {
                index.Keys += StringLookup.GetString(-1399670167);
            }
            index.Keys += key.ToString();
        }
        return index;
    }

    /// <summary>
    /// Runs once per reset and fetches one document as the sample. A fetch error gives an empty
    /// list and sets SampleErrorMessage. If the editor closed during the await, the method returns
    /// without marking the sample loaded or raising events.
    /// </summary>
    private async Task LoadSampleAsync()
    {
        if (sampleLoaded)
        {
            return;
        }
        StatusChanged?.Invoke(StringLookup.GetString(-1399403051));
        SampleErrorMessage = string.Empty;
        List<BsonDocument> documents;
        try
        {
            documents = new List<BsonDocument> { await userEditor.GetUserDocumentAsync() };
            if (IsClosed())
            {
                return;
            }
        }
        catch (Exception ex)
        {
            documents = new List<BsonDocument>();
            SampleErrorMessage = ex.Message;
        }
        sampleLoaded = true;
        workspace.AddDocuments(documents);
        RaisePageChanged(ObjectNode.Sample, null);
        LoadCompleted?.Invoke();
    }

    /// <summary>
    /// Loads the collection, fills properties, fetches the index list and field names, then raises
    /// the index and column changes. Failures land in ErrorMessage, which keeps GoToCommand and
    /// ModifyIndexCommand unavailable, and indexesLoaded is set even then, so no retry happens
    /// until a reset. The finally clears suppressValidationChange even on the early returns after
    /// closing, which skip the events and LoadCompleted.
    /// </summary>
    private async Task LoadIndexesAsync()
    {
        if (indexesLoaded)
        {
            return;
        }
        StatusChanged?.Invoke(StringLookup.GetString(-1399403025));
        ErrorMessage = string.Empty;
        suppressValidationChange = true;
        try
        {
            try
            {
                await userEditor.SaveAsync();
                if (IsClosed())
                {
                    return;
                }
                LoadProperties();
                MessageRaised?.Invoke(StringLookup.GetString(-1399403263));
                NamedItemCollection2<IDatabaseAware> items = await userEditor.GetUsersAsync();
                if (IsClosed())
                {
                    return;
                }
                UpdateIndexes(items);
                columnNames.Clear();
                foreach (string name in userEditor.GetConnection().GetFieldNames())
                {
                    columnNames.Add(name);
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            RaisePageChanged(ObjectNode.Indexes, null);
            RaisePageChanged(ObjectNode.Columns, null);
            // Cleared here because LoadProperties just replaced the validator inputs with server
            // values.
            validationChanged = false;
            indexesLoaded = true;
        }
        finally
        {
            suppressValidationChange = false;
        }
        LoadCompleted?.Invoke();
    }

    /// <summary>
    /// Async void, so callers go on before loading finishes. isBusy makes UpdateCommands disable
    /// most commands meanwhile. resetState drops every cache. The data page loads indexes first and
    /// then documents from offset 0, unless keepDocuments is set, documents are already loaded or
    /// the editor closed. The validation page loads nothing here.
    /// </summary>
    private async void RefreshActivePage(bool resetState, bool keepDocuments)
    {
        isBusy = true;
        UpdateCommands();
        UpdateTitle();
        if (resetState)
        {
            indexesLoaded = false;
            dataLoaded = false;
            sampleLoaded = false;
        }
        try
        {
            switch (activePage)
            {
                case TableEditorActivePage.Properties:
                    await LoadIndexesAsync();
                    break;
                case TableEditorActivePage.Data:
                    await LoadIndexesAsync();
                    if (!keepDocuments && !dataLoaded && !IsClosed())
                    {
                        offset = 0;
                        LoadDocuments(false);
                    }
                    break;
                case TableEditorActivePage.Stats:
                    await LoadSampleAsync();
                    break;
                case TableEditorActivePage.Validation:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        finally
        {
            isBusy = false;
        }
        UpdateCommands();
    }

    private void UpdateTitle()
    {
        SetText(BuildTitle(true));
        TitleText.SetValue(userEditor.GetTooltip());
    }

    /// <summary>
    /// Joins the account and collection tooltips with a separator. With withNumber and
    /// instanceNumber 2, the number 2 is appended between two lookup strings; with 0 nothing is
    /// appended.
    /// </summary>
    private string BuildTitle(bool withNumber)
    {
        string title = account.GetTooltip() + StringLookup.GetString(-1399670158) + userEditor.GetTooltip();
        if (withNumber && instanceNumber > 0)
        {
            title = $"{title}{StringLookup.GetString(-1399673193)}{instanceNumber}{StringLookup.GetString(-1399669886)}";
        }
        return title;
    }

    /// <summary>
    /// Starts a document load on the UI thread. In custom mode the projected fields are parsed
    /// first, and a parse error is shown and aborts before any state changes. The current query
    /// then moves to the front of recentQueries unless it already sits at position 0: an existing
    /// copy is removed, the new entry is inserted, the list is trimmed to 15, and IndexListChanged
    /// fires. Finally the session is prepared with the fields and a cancellable worker starts with
    /// nextPage as its argument.
    /// </summary>
    private void LoadDocuments(bool nextPage)
    {
        IEnumerable<string> fields = null;
        if (!showAll)
        {
            try
            {
                fields = GetProjectedFields();
            }
            catch (Exception ex)
            {
                errorLogger.ShowError(ex.Message);
                return;
            }
        }
        readCount = 0L;
        shownCount = 0L;
        isLoading = true;
        queryStarted = false;
        StatusChanged?.Invoke(StringLookup.GetString(-1399405773));
        Session.GetSecondQuery().SetValue(showAll ? StringLookup.GetString(-1399405720) : StringLookup.GetString(-1399405736));
        if (!showAll)
        {
            int position = recentQueries.FindIndex(query => query.GetHost() == KeysText.GetValue() && query.GetDatabase() == SortText.GetValue() && query.GetCollection() == ProjectionText.GetValue() && query.GetTimeoutSeconds() == PageLimit.GetValue() && query.GetRetryCount() == SkipCount.GetValue());
            if (position != 0)
            {
                if (position != -1)
                {
                    recentQueries.RemoveAt(position);
                }
                ConnectionSettings32 recent = new ConnectionSettings32();
                recent.SetHost(KeysText.GetValue());
                recent.SetDatabase(SortText.GetValue());
                recent.SetCollection(ProjectionText.GetValue());
                recent.SetTimeoutSeconds(PageLimit.GetValue());
                recent.SetRetryCount(SkipCount.GetValue());
                recentQueries.Insert(0, recent);
                // With 15 saved queries and a new one inserted, the count reaches 16 and the
                // oldest entry is dropped.
                while (recentQueries.Count > 15)
                {
                    recentQueries.RemoveAt(recentQueries.Count - 1);
                }
                IndexListChanged?.Invoke();
            }
        }
        Session.CreateIndex(account.GetClusterSettings(), fields);
        UpdateCommands();
        worker = new BackgroundWorker();
        worker.WorkerSupportsCancellation = true;
        worker.WorkerReportsProgress = true;
        worker.RunWorkerCompleted += OnWorkerCompleted;
        worker.ProgressChanged += OnWorkerProgress;
        worker.DoWork += OnWorkerDoWork;
        worker.RunWorkerAsync(nextPage);
    }

    /// <summary>
    /// Returns the field names from SortText, the text OnWorkerDoWork applies as the projection,
    /// skipping fields whose value is the Int32 zero. For a document with a set to 1, b set to 0
    /// and c set to true, it returns a and c. Empty text gives an empty list.
    /// </summary>
    private IEnumerable<string> GetProjectedFields()
    {
        List<string> fields = new List<string>();
        if (BsonConverter.IsEmptyDocument(SortText.GetValue()))
        {
            return fields;
        }
        foreach (BsonElement element in ParseSortText())
        {
            if (!element.Value.IsInt32 || element.Value.AsInt32 != 0)
            {
                fields.Add(element.Name);
            }
        }
        return fields;
    }

    /// <summary>
    /// Runs on the worker thread. The collector is seeded from userEditor, and failures there are
    /// ignored. Any exception, including the InvalidStateException thrown for an early cancel, is
    /// stored in e.Result rather than rethrown, so OnWorkerCompleted reads errors from Result.
    /// Collected paths are copied into loadErrors even after a failure.
    /// </summary>
    private void OnWorkerDoWork(object sender, DoWorkEventArgs e)
    {
        loadErrors.Clear();
        IFindFluent<BsonDocument, BsonDocument> find;
        List<BsonDocument> batch;
        BackgroundWorker backgroundWorker;
        FieldPathCollector collector = new FieldPathCollector();
        try
        {
            collector.Collect(userEditor.GetUserNames(true));
        }
        catch (Exception)
        {
        }
        backgroundWorker = (BackgroundWorker)sender;
        try
        {
            bool nextPage = (bool)e.Argument;
            IMongoCollection<BsonDocument> collection = userEditor.GetCollection();
            if (backgroundWorker.CancellationPending)
            {
                throw new InvalidStateException();
            }
            // In full-listing mode a limit and step apply only when SortLimit is positive, and a
            // first load keeps the offset that RefreshActivePage set to 0.
            if (showAll)
            {
                find = collection.Find(FilterFactory.Empty());
                if (SortLimit.GetValue() > 0)
                {
                    find.Limit(SortLimit.GetValue());
                    if (nextPage)
                    {
                        offset += SortLimit.GetValue();
                    }
                }
            }
            else
            {
                // Custom mode uses KeysText as the filter, SortText as the projection and
                // ProjectionText as the sort. The offset starts at SkipCount and grows by
                // PageLimit on each next page, so skip 20 with limit 50 reads from 20, then 70,
                // then 120.
                find = BsonConverter.IsEmptyDocument(KeysText.GetValue()) ? collection.Find(FilterFactory.Empty()) : collection.Find((FilterDefinition<BsonDocument>)ParseKeysText());
                if (!BsonConverter.IsEmptyDocument(SortText.GetValue()))
                {
                    find = find.Project((ProjectionDefinition<BsonDocument, BsonDocument>)ParseSortText());
                }
                if (!BsonConverter.IsEmptyDocument(ProjectionText.GetValue()))
                {
                    find.Sort(ParseProjectionText());
                }
                find.Limit(PageLimit.GetValue());
                if (nextPage)
                {
                    offset += PageLimit.GetValue();
                }
                else
                {
                    offset = SkipCount.GetValue();
                }
            }
            if (offset > 0)
            {
                find.Skip(offset);
            }
            if (backgroundWorker.CancellationPending)
            {
                throw new InvalidStateException();
            }
            queryStarted = true;
            batch = new List<BsonDocument>();
            // Documents are sent to the UI in batches of 100, with a 20 ms pause after each so the
            // UI can keep up. Cancellation during reading just stops the loop without an error.
            foreach (BsonDocument document in find.ToEnumerable())
            {
                if (backgroundWorker.CancellationPending)
                {
                    break;
                }
                collector.Collect(document);
                readCount++;
                batch.Add(document);
                if (batch.Count == 100)
                {
                    backgroundWorker.ReportProgress(0, batch);
                    batch = new List<BsonDocument>();
                    Thread.Sleep(20);
                }
            }
            // A final partial batch is sent, and an empty batch is sent when nothing was read, so
            // the UI still gets one progress call for an empty result.
            if (batch.Count != 0 || readCount == 0L)
            {
                backgroundWorker.ReportProgress(0, batch);
            }
        }
        catch (Exception ex)
        {
            e.Result = ex;
        }
        loadErrors.AddRange(collector.GetPaths());
    }

    /// <summary>
    /// Each parse helper rethrows any parse failure as a ContextualException carrying a message for
    /// its own input, so the user can tell which text was malformed.
    /// </summary>
    private BsonDocument ParseProjectionText()
    {
        try
        {
            return BsonConverter.ParseLenientDocument(ProjectionText.GetValue());
        }
        catch (Exception ex)
        {
            throw new ContextualException(StringLookup.GetString(-1399405703), ex);
        }
    }

    private BsonDocument ParseSortText()
    {
        try
        {
            return BsonConverter.ParseLenientDocument(SortText.GetValue());
        }
        catch (Exception ex)
        {
            throw new ContextualException(StringLookup.GetString(-1399406437), ex);
        }
    }

    private BsonDocument ParseKeysText()
    {
        try
        {
            return BsonConverter.ParseLenientDocument(KeysText.GetValue());
        }
        catch (Exception ex)
        {
            throw new ContextualException(StringLookup.GetString(-1399418772), ex);
        }
    }

    /// <summary>
    /// Raised on the UI context by BackgroundWorker. It adds the batch to the running shown count,
    /// reports that count with the current offset and inserts the batch into the session.
    /// </summary>
    private void OnWorkerProgress(object sender, ProgressChangedEventArgs e)
    {
        List<BsonDocument> batch = (List<BsonDocument>)e.UserState;
        shownCount += batch.Count;
        MessageRaised?.Invoke($"{StringLookup.GetString(-1399419065)}{shownCount}{StringLookup.GetString(-1399406398)}{offset}");
        Session.InsertBatch(batch);
    }

    /// <summary>
    /// Detaches the worker first so isLoading is false before commands are recomputed. dataLoaded
    /// is set even when the run failed, and the error text stays empty on success. The session gets
    /// the error and the final offset.
    /// </summary>
    private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        DetachWorker();
        string error = string.Empty;
        if (e.Result is Exception exception)
        {
            error = exception.Message;
        }
        dataLoaded = true;
        Session.SetLimit(error, offset);
        RaisePageChanged(ObjectNode.Documents, error);
        LoadCompleted?.Invoke();
        UpdateCommands();
    }

    /// <summary>
    /// Bound to AddIndexCommand. If the cursor is already being read, a cooperative cancel lets the
    /// loop break and completion runs normally. Otherwise the worker is detached at once, so its
    /// completion handler no longer runs, and a stop message is reported as the documents result.
    /// </summary>
    private void StopLoading()
    {
        if (queryStarted)
        {
            worker.CancelAsync();
        }
        else
        {
            DetachWorker();
            Session.SetLimit(StringLookup.GetString(-1399418191), offset);
            RaisePageChanged(ObjectNode.Documents, StringLookup.GetString(-1399418191));
        }
        UpdateCommands();
    }

    /// <summary>
    /// Unhooks all three handlers so a late finish cannot touch the editor, asks a busy worker to
    /// cancel, and drops the reference. It does nothing when no worker exists.
    /// </summary>
    private void DetachWorker()
    {
        if (worker == null)
        {
            return;
        }
        isLoading = false;
        worker.RunWorkerCompleted -= OnWorkerCompleted;
        worker.ProgressChanged -= OnWorkerProgress;
        worker.DoWork -= OnWorkerDoWork;
        if (worker.IsBusy)
        {
            worker.CancelAsync();
        }
        worker = null;
    }

    /// <summary>
    /// Adds and selects a row only when no row with this name exists, which avoids a second row
    /// when the server listing already contains the new index.
    /// </summary>
    private void AddIndexIfMissing(QueryState options, bool creating)
    {
        if (indexes.Find(index => index.Name == options.GetName()) is null)
        {
            TableEditorIndex index = CreateIndex(options, creating);
            indexes.Add(index);
            selectedIndex = index;
            RaisePageChanged(ObjectNode.Indexes, null);
        }
    }

    /// <summary>
    /// On success the row is found by the result's name and replaced with a finished row, and the
    /// selection moves to the new object if it pointed at the old one. On failure the placeholder
    /// keeps its place but gets an empty name and the error text, so the name passes the duplicate
    /// check in CreateIndexAsync again.
    /// </summary>
    private void OnIndexOperationCompleted(LoadOperation operation)
    {
        DetachOperation(operation);
        if (operation.GetResult() != null)
        {
            int position = indexes.FindIndex(index => index.Name == operation.GetResult().GetTooltip());
            if (position != -1)
            {
                TableEditorIndex created = CreateIndex(operation.GetResult().GetSource(), false);
                if (ReferenceEquals(indexes[position], selectedIndex))
                {
                    selectedIndex = created;
                }
                indexes[position] = created;
                RaisePageChanged(ObjectNode.Indexes, null);
            }
        }
        else
        {
            TableEditorIndex failed = indexes.Find(index => index.Name == operation.GetOptions().GetName());
            if (failed is not null)
            {
                failed.Name = string.Empty;
                failed.IndexError = operation.GetFailure().Message;
                RaisePageChanged(ObjectNode.Indexes, null);
            }
        }
        UpdateCommands();
    }

    private void OnIndexOperationProgress(LoadOperation operation)
    {
        IndexFailed?.Invoke(operation.GetOptions().GetName(), operation.GetProgress());
    }

    /// <summary>
    /// Marks the operation cancelled, removes both handlers and drops it from pendingIndexes, so it
    /// no longer appears in UpdateIndexes.
    /// </summary>
    private void DetachOperation(LoadOperation operation)
    {
        operation.SetCancelled(true);
        operation.RemoveCompletedHandler(new CompletedCallback(OnIndexOperationCompleted));
        operation.RemoveProgressHandler(new ResultHandler(OnIndexOperationProgress));
        if (pendingIndexes.Contains(operation))
        {
            pendingIndexes.Remove(operation);
        }
    }

    /// <summary>
    /// SetSelected ties each command to the page it belongs to, and the value passed to SetLocked
    /// is true exactly when the action is allowed. Loading-related commands need the editor to be
    /// neither busy nor loading; the stop command (AddIndexCommand) gets true only while loading;
    /// SortLimit is editable only in full-listing mode; DeleteCommand is allowed only in
    /// custom-query mode.
    /// </summary>
    private void UpdateCommands()
    {
        RefreshIndexCommand.SetSelected(activePage == TableEditorActivePage.Data);
        AddIndexCommand.SetSelected(activePage == TableEditorActivePage.Data);
        SortLimit.SetSelected(activePage == TableEditorActivePage.Data);
        SaveCommand.SetSelected(activePage == TableEditorActivePage.Data || activePage == TableEditorActivePage.Stats);
        RefreshIndexCommand.SetLocked(!isBusy && dataLoaded && !isLoading);
        // Export is allowed on the data page once documents are loaded and idle, or on the stats
        // page when the workspace options report IsLocked.
        SaveCommand.SetLocked(!isBusy && (activePage == TableEditorActivePage.Data && dataLoaded && !isLoading || activePage == TableEditorActivePage.Stats && workspace.GetOptions().IsLocked()));
        GoToCommand.SetLocked(!isBusy && userEditor != null && ErrorMessage == string.Empty);
        RenameCommand.SetLocked(!isBusy && selectedIndex is not null && !selectedIndex.IsCreatingNow);
        ModifyIndexCommand.SetLocked(!isBusy && ErrorMessage == string.Empty && selectedIndex is not null && !selectedIndex.IsCreatingNow);
        AssignUserCommand.SetLocked(!isBusy && !isLoading);
        DiscardCommand.SetLocked(!isBusy && !isLoading);
        SetNameCommand.SetLocked(!isBusy && !isLoading);
        SortLimit.SetEnabled(!isBusy && !isLoading && showAll);
        AddIndexCommand.SetLocked(isLoading);
        OpenCommandState.SetLocked(!isBusy && !isLoading);
        CreateCommand.SetLocked(!isBusy && !isLoading);
        DeleteCommand.SetLocked(!isBusy && !isLoading && !showAll);
        PageTitle.SetValue(showAll ? StringLookup.GetString(-1399768910) : StringLookup.GetString(-1399406372));
        EditIndexCommand.SetLocked(!isBusy && selectedIndex is not null && !selectedIndex.IsCreatingNow);
        ApplyValidationCommand.SetSelected(SupportsValidationApply() && activePage == TableEditorActivePage.Properties);
        ApplyValidationCommand.SetLocked(!isBusy && ApplyValidationCommand.IsSelected() && validationChanged);
    }

    /// <summary>
    /// Switches to full listing and drops the loaded data. Documents reload at once only when the
    /// data page is active; on other pages they load on the next visit.
    /// </summary>
    private void ShowAllDocuments()
    {
        showAll = true;
        dataLoaded = false;
        RefreshActivePage(false, false);
    }

    /// <summary>
    /// Like ShowAllDocuments but for the custom query. Callers such as SetPath and AddFilterField
    /// rely on it to start the reload.
    /// </summary>
    private void RunQuery()
    {
        showAll = false;
        dataLoaded = false;
        RefreshActivePage(false, false);
    }

    /// <summary>
    /// UseRecent is not a page and throws here, so LoadState resolves it before calling this.
    /// </summary>
    private static TableEditorActivePage ToActivePage(ConfigSection section)
    {
        switch (section)
        {
            case ConfigSection.Properties:
                return TableEditorActivePage.Properties;
            case ConfigSection.Data:
                return TableEditorActivePage.Data;
            case ConfigSection.Stats:
                return TableEditorActivePage.Stats;
            case ConfigSection.Validation:
                return TableEditorActivePage.Validation;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private static ConfigSection ToConfigSection(TableEditorActivePage page)
    {
        ConfigSection section;
        switch (page)
        {
            case TableEditorActivePage.Properties:
                section = ConfigSection.Properties;
                break;
            case TableEditorActivePage.Data:
                section = ConfigSection.Data;
                break;
            case TableEditorActivePage.Stats:
                section = ConfigSection.Stats;
                break;
            case TableEditorActivePage.Validation:
                section = ConfigSection.Validation;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return section;
    }

    private void OpenDeleteDialog()
    {
        deleteSink.Open(userEditor);
    }

    private void EditSelectedIndex()
    {
        pageIndexer.EditIndex(userEditor, selectedIndex.Name);
    }

    /// <summary>
    /// Parses the validator text, level and action and sends them to the account. Only success
    /// clears validationChanged. Errors are shown and the edits remain marked, so closing prompts
    /// again.
    /// </summary>
    private void ApplyValidation()
    {
        try
        {
            account.UpdateDocumentOptions(userEditor, BsonConverter.ParseLenientDocument(ValidatorText.GetValue()), LevelConverter.ParseLevelText(ValidationLevelOptions.GetValue()), SeverityLabels.ParseSeverity(ValidationActionOptions.GetValue()));
            validationChanged = false;
        }
        catch (Exception ex)
        {
            errorLogger.ShowError(ex.Message);
        }
        UpdateCommands();
    }

    /// <summary>
    /// Ignored while LoadIndexesAsync writes server values. Otherwise any change to the three
    /// inputs marks the validation as edited.
    /// </summary>
    private void OnValidationChanged(string value)
    {
        if (suppressValidationChange)
        {
            return;
        }
        validationChanged = true;
        UpdateCommands();
    }

    /// <summary>
    /// Rejects a blank or duplicate name with StoreException3. A foreground build is awaited, its
    /// progress goes to ProgressCallback, any failure is rethrown to the caller and the row is
    /// added after success. A background build gets a creating placeholder, is started without
    /// awaiting and is tracked in pendingIndexes. The caller's thread is blocked up to one second
    /// so that a quick failure can be shown at once.
    /// </summary>
    public async Task CreateIndexAsync(QueryState options)
    {
        if (options.GetName().Trim() == string.Empty)
        {
            throw new StoreException3(StringLookup.GetString(-1399403099), null);
        }
        if (indexes.Find(index => index.Name == options.GetName()) is not null)
        {
            throw new StoreException3(string.Concat(StringLookup.GetString(-1399403065), options.GetName(), StringLookup.GetString(-1399680731)), null);
        }
        LoadOperation operation = new LoadOperation(userEditor, options);
        if (CanHandle(options))
        {
            operation.AddProgressHandler(new ResultHandler(current => ProgressCallback?.Invoke(current.GetProgress())));
            await operation.StartLoad();
            if (operation.GetFailure() != null)
            {
                throw operation.GetFailure();
            }
            AddIndexIfMissing(operation.GetResult().GetSource(), false);
        }
        else
        {
            operation.AddCompletedHandler(new CompletedCallback(OnIndexOperationCompleted));
            operation.AddProgressHandler(new ResultHandler(OnIndexOperationProgress));
            pendingIndexes.Add(operation);
            AddIndexIfMissing(options, true);
            _ = operation.StartLoad();
            if (operation.WaitFor(1000) && operation.GetFailure() != null)
            {
                errorLogger.ShowError(operation.GetFailure().Message);
            }
            UpdateCommands();
        }
    }

    /// <summary>
    /// The build runs in the foreground only when the options do not ask for background mode and
    /// the cluster does not require background indexing.
    /// </summary>
    public bool CanHandle(QueryState options)
    {
        return !options.GetBackground() && !account.GetClusterSettings().GetCapabilities().RequiresBackgroundIndexing();
    }

    public IndexCallback ProgressCallback { get; set; }

    private bool IsFiltered()
    {
        return storage.Host().GetSettings().GetIsFiltered();
    }

    private bool SupportsValidationApply()
    {
        return account.GetClusterSettings().GetCapabilities().CanApplyValidation();
    }

    public IEditorState WriteItemCommand { get; }

    public IEditorState GoToCommand { get; }

    public IEditorState RenameCommand { get; }

    public IEditorState ModifyIndexCommand { get; }

    /// <summary>
    /// Returns null rather than an empty sequence while no field names are loaded.
    /// </summary>
    public IEnumerable<string> ColumnNames
    {
        get
        {
            if (columnNames.Count == 0)
            {
                return null;
            }
            return columnNames;
        }
    }

    public TextObservable GeoSouthWestText { get; }

    public TextObservable GeoNorthEastText { get; }

    public ObservableValues CollationOptions { get; }

    public IntegerValue TtlSeconds { get; }

    /// <summary>
    /// Bound to OpenCommandState. It clears every cache and reloads the active page, including
    /// documents on the data page.
    /// </summary>
    private void ReloadAll()
    {
        RefreshActivePage(true, false);
    }

    private void WriteItem()
    {
        textItemWriter.WriteItem(account, userEditor.GetTooltip());
    }
}
