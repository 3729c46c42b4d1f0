using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;

/// <summary>
/// Provides a task for defining and executing an MapReduce query.
/// </summary>
internal sealed class MapReducePanel : CommandBase2, ProfileModel, IDataNode
{
    #region Fields

    private IEditorState RefreshTask;
    private string TaskStatus;
    private TextObservable MapFunction;
    private TextObservable ReduceFunction;
    private TextObservable FinalizeFunction;
    private TextObservable Filter;
    private TextObservable Scope;
    private TextObservable Sort;
    private BoolSetting LimitEnabled;
    private IntegerValue Limit;
    private TextObservable SelectedCollectionName;
    private TextObservable OutputMode;
    private TextObservable OutputCollection;
    private TextObservable OutputDatabase;
    private string FileName;
    private PageRecordHandler StatusChanged;

    private readonly IDocumentBatch2 DocumentBatch;
    private readonly IChangeNotifier2 ChangeNotifier;
    private readonly IPageSettings2 SaveDialog;
    private readonly IAffixSettings OpenDialog;
    private readonly IEntryFactory EntryFactory;
    private readonly ISettingsProvider SettingsProvider;
    private readonly IRenameable2 MessageSink;
    private readonly IStorageService StorageService;

    private IDocumentEntry Database;
    private int ShelfIndex;
    private IEnumerable<BsonDocument> PreviewResults;
    private readonly List<string> CollectionNames;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes instance.
    /// </summary>
    public MapReducePanel(
        IStorageService     storageService,
        IDocumentBatch2      documentBatch,
        IChangeNotifier2     changeNotifier,
        IPageSettings2      saveDialog,
        IAffixSettings openDialog,
        IEntryFactory       entryFactory,
        ISettingsProvider   settingsProvider,
        IRenameable2         messageSink
    )
    {
        if (storageService == null) throw new ArgumentNullException(nameof(storageService));
        if (documentBatch == null) throw new ArgumentNullException(nameof(documentBatch));
        if (changeNotifier == null) throw new ArgumentNullException(nameof(changeNotifier));
        if (saveDialog == null) throw new ArgumentNullException(nameof(saveDialog));
        if (openDialog == null) throw new ArgumentNullException(nameof(openDialog));
        if (entryFactory == null) throw new ArgumentNullException(nameof(entryFactory));
        if (settingsProvider == null) throw new ArgumentNullException(nameof(settingsProvider));
        if (messageSink == null) throw new ArgumentNullException(nameof(messageSink));

        StorageService   = storageService;
        DocumentBatch    = documentBatch;
        ChangeNotifier   = changeNotifier;
        SaveDialog       = saveDialog;
        OpenDialog       = openDialog;
        EntryFactory     = entryFactory;
        SettingsProvider = settingsProvider;
        MessageSink      = messageSink;

        // The refresh command runs RefreshTaskExecute, which builds and runs the query from the
        // current field values; it stays locked until UpdateRefreshTask finds a collection and a
        // usable output target.
        RefreshTask      = new StateNotifier(new PageEndHandler(RefreshTaskExecute));
        // The map, reduce and finalize fields start from template text. ExecuteMapReduceQuery
        // compares the finalize text with this same template, so the two lookups must keep using
        // one key.
        MapFunction      = new TextObservable(StringLookup.GetString(-1399395538));
        ReduceFunction   = new TextObservable(StringLookup.GetString(-1399396195));
        FinalizeFunction = new TextObservable(StringLookup.GetString(-1399396320));
        Filter           = new TextObservable();
        Scope            = new TextObservable();
        Sort             = new TextObservable();
        // The limit starts at 1000 but only counts once LimitEnabled is on; until then it is left
        // out of the query options.
        Limit            = new IntegerValue(1000);
        LimitEnabled     = new BoolSetting();
        // The handler is attached before SetValue(false) so that the limit box starts out disabled
        // in step with the flag.
        LimitEnabled.AddChangedHandler(new ValueChangedHandler<bool>(OnLimitEnabledChanged));
        LimitEnabled.SetValue(false);

        SelectedCollectionName = new TextObservable();
        SelectedCollectionName.AddChangedHandler(new ValueChangedHandler<string>(OnSelectedCollectionNameChanged));
        CollectionNames = new List<string>();

        OutputCollection = new TextObservable();
        OutputCollection.AddChangedHandler(new ValueChangedHandler<string>(OnOutputCollectionChanged));
        OutputDatabase = new TextObservable();
        OutputMode = new TextObservable();
        // The handler is attached before the default mode is set, so Inline disables the output
        // collection and database fields and the refresh state is worked out on construction.
        OutputMode.AddChangedHandler(new ValueChangedHandler<string>(OnOutputModeChanged));
        OutputMode.SetValue(OutputTypeNames.ToName(OutputType.Inline));

        // An empty file name makes BuildIndex suggest a default path in the export folder.
        SetServerName(string.Empty);

        string fileFilter = StringLookup.GetString(-1399679354);
        SaveDialog.SetUser(fileFilter);
        OpenDialog.SetSuffix(fileFilter);

        // The save and open dialogs get the same filter and extension, so a saved script can be
        // found and opened again.
        string fileExtension = StringLookup.GetString(-1399680992);
        SaveDialog.SetPassword(fileExtension);
        OpenDialog.SetSeparator(fileExtension);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the state of the refresh command.
    /// </summary>
    public IEditorState GetIndexes()
    {
        return RefreshTask;
    }

    /// <summary>
    /// Gets the status text of the last execution.
    /// </summary>
    public string GetIndexLabel()
    {
        return TaskStatus;
    }

    /// <summary>
    /// Gets the function that will be used for the map step.
    /// </summary>
    public TextObservable GetMapFunction()
    {
        return MapFunction;
    }

    /// <summary>
    /// Gets the function that will be used for the reduce step.
    /// </summary>
    public TextObservable GetIndexUnique()
    {
        return ReduceFunction;
    }

    /// <summary>
    /// Gets the function that will be used for the finalize step.
    /// </summary>
    public TextObservable GetIndexSparse()
    {
        return FinalizeFunction;
    }

    /// <summary>
    /// Gets the filter that can be applied to the documents in the input collection.
    /// </summary>
    public TextObservable GetFilter()
    {
        return Filter;
    }

    /// <summary>
    /// Gets global variables that are accessible in the map, reduce, and finalize functions.
    /// </summary>
    public TextObservable GetScope()
    {
        return Scope;
    }

    /// <summary>
    /// Gets the sort order of the documents to process prior to applying the map function.
    /// </summary>
    public TextObservable GetIndexBackground()
    {
        return Sort;
    }

    /// <summary>
    /// Gets flag to enable / disable result set limiting.
    /// </summary>
    public BoolSetting GetIndexDefinition()
    {
        return LimitEnabled;
    }

    /// <summary>
    /// Gets the maximum number of documents to return to the map function.
    /// </summary>
    public IntegerValue GetIndexStats()
    {
        return Limit;
    }

    /// <summary>
    /// Gets the name of the selected input collection.
    /// </summary>
    public TextObservable GetIndexName()
    {
        return SelectedCollectionName;
    }

    /// <summary>
    /// Gets the names of the available collections.
    /// </summary>
    public IEnumerable<string> GetIndexFields()
    {
        return CollectionNames;
    }

    /// <summary>
    /// Gets the output method for the map reduce query.
    /// </summary>
    public TextObservable GetIndexPartial()
    {
        return OutputMode;
    }

    /// <summary>
    /// Gets the name of the target output collection.
    /// </summary>
    public TextObservable GetIndexCollation()
    {
        return OutputCollection;
    }

    /// <summary>
    /// Gets the name of the target output database.
    /// </summary>
    public TextObservable GetIndexWeights()
    {
        return OutputDatabase;
    }

    /// <summary>
    /// Gets the batch that receives the query results.
    /// </summary>
    public IDocumentBatch2 GetIndexOptions()
    {
        return DocumentBatch;
    }

    /// <summary>
    /// Gets the file name of the task.
    /// </summary>
    public string GetServerName()
    {
        return FileName;
    }

    /// <summary>
    /// Sets the file name of the task.
    /// </summary>
    public void SetServerName(string fileName)
    {
        FileName = fileName;
    }

    public override Color? GetColor()
    {
        return Database?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return Database;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Sets the context of the task.
    /// </summary>
    public void AddIndex(IDocumentEntry database, int shelfIndex, string collectionName)
    {
        if (database == null) throw new ArgumentNullException(nameof(database));

        Database = database;
        ShelfIndex = shelfIndex;

        CollectionNames.Clear();
        CollectionNames.AddRange(Database.GetDocuments().GetNames());

        // An empty name picks the first collection. If the database has none, the selection stays
        // empty and the refresh command stays locked.
        if (collectionName == string.Empty && CollectionNames.Count != 0)
        {
            collectionName = CollectionNames[0];
        }

        SelectedCollectionName.SetValue(collectionName);
        // The storage handler keeps the collection list current and closes the panel when the
        // database goes away. Execute removes it again.
        StorageService.AddChangedHandler(new EntryCallback(OnEntryChanged));

        string toolTip = Database.GetTooltip() + StringLookup.GetString(-1399395949);
        // The shelf index is shown in the tooltip only when it is not 1, so several panels on one
        // database can be told apart.
        if (ShelfIndex != 1)
            toolTip += StringLookup.GetString(-1399673193) + ShelfIndex + StringLookup.GetString(-1399669886);
        SetText(toolTip);

        // When this setting is on, a message is shown here, and RefreshTaskExecute shows it again
        // and refuses to run.
        if (SettingsProvider.IsEnabled())
        {
            MessageSink.Rename(StringLookup.GetString(-1399415100));
        }

        base.Reset();
    }

    /// <summary>
    /// Returns the names of the available output modes.
    /// </summary>
    public IEnumerable<string> GetIndexKeys()
    {
        return OutputTypeNames.GetNames();
    }

    /// <summary>
    /// Saves the task to a file.
    /// </summary>
    public void BuildIndex()
    {
        // With no file name yet, the suggested name is the selected collection name plus a fixed
        // suffix, placed in the export folder.
        if (GetServerName() == string.Empty)
        {
            SetServerName(Path.Combine(StorageService.Host().GetAppDataSettings().GetLogFolder(), SelectedCollectionName.GetValue() + StringLookup.GetString(-1399395923)));
        }

        string fileName = GetServerName();
        // A cancelled dialog leaves the file name, the last-file setting and the notifier
        // unchanged.
        if (!SaveDialog.ShowDialog(ref fileName))
            return;

        SetServerName(fileName);
        StorageService.Host().GetAppDataSettings().SetLogFolderFromFile(GetServerName());
        ChangeNotifier.Attach(this);
    }

    /// <summary>
    /// Opens the task from a file.
    /// </summary>
    public void OpenFile()
    {
        string fileName = GetServerName();
        if (!OpenDialog.TryParse(ref fileName))
            return;

        SetServerName(fileName);
        StorageService.Host().GetAppDataSettings().SetLogFolderFromFile(GetServerName());
        ChangeNotifier.AttachTyped(this);
    }

    /// <summary>
    /// Adds a handler that is notified about the task status.
    /// </summary>
    public void AddIndexHandler(PageRecordHandler handler)
    {
        // This lock-free compare-and-swap loop retries whenever another thread changed the handler
        // list between reading and writing, so no add or remove is lost.
        PageRecordHandler current = StatusChanged;
        PageRecordHandler previous;
        do
        {
            previous = current;
            PageRecordHandler combined = (PageRecordHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange(ref StatusChanged, combined, previous);
        } while (current != previous);
    }

    /// <summary>
    /// Removes a handler that is notified about the task status.
    /// </summary>
    public void RemoveIndexHandler(PageRecordHandler handler)
    {
        // This uses the same compare-and-swap retry as AddIndexHandler. Removing a handler that
        // was never added leaves the list unchanged.
        PageRecordHandler current = StatusChanged;
        PageRecordHandler previous;
        do
        {
            previous = current;
            PageRecordHandler remaining = (PageRecordHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange(ref StatusChanged, remaining, previous);
        } while (current != previous);
    }

    protected override bool CanExecute()
    {
        return true;
    }

    protected override void Execute()
    {
        // The storage handler is removed first so that no collection change reaches a panel whose
        // observables are being deactivated.
        StorageService.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
        DocumentBatch.Flush();

        RefreshTask.Deactivate();
        MapFunction.Deactivate();
        ReduceFunction.Deactivate();
        FinalizeFunction.Deactivate();
        Filter.Deactivate();
        Scope.Deactivate();
        Sort.Deactivate();
        Limit.Deactivate();
        LimitEnabled.Deactivate();
        SelectedCollectionName.Deactivate();
        OutputCollection.Deactivate();
        OutputDatabase.Deactivate();
        OutputMode.Deactivate();
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    /// <summary>
    /// Execute the map-reduce query to get a preview of the result.
    /// </summary>
    private void RefreshTaskExecute()
    {
        if (SettingsProvider.IsEnabled())
        {
            MessageSink.Rename(StringLookup.GetString(-1399415100));
            return;
        }

        // The results and status from the previous run are cleared first, so a failed run never
        // shows old results.
        PreviewResults = null;
        List<BsonDocument> previewResults = null;
        TaskStatus = string.Empty;

        IToolbarView toolbar = EntryFactory.CreateToolbar();
        toolbar.SetChecked(true);

        Exception taskException = null;
        // The work runs through the toolbar runner. Results and any exception come back through
        // the captured locals and are checked after Bind returns.
        toolbar.Bind(new ClickHandler3(runner =>
        {
            runner.SetFlag(StringLookup.GetString(-1399666696), false);
            try
            {
                // Execute the query
                ExecuteMapReduceQuery();
                // The results are copied into a list inside the runner, which reads the whole
                // query there. Server errors thrown while reading are therefore caught here and
                // not later by the batch.
                previewResults = new List<BsonDocument>(PreviewResults);
            }
            catch (Exception ex)
            {
                PreviewResults = null;
                TaskStatus = ex.Message;
                taskException = ex;
            }
        }));

        if (taskException == null)
        {
            // Only a run that succeeded adds documents. On failure, TaskStatus holds the exception
            // message.
            DocumentBatch.AddDocuments(previewResults);
            RaiseStatusChanged(CommandKind.Completed);
            return;
        }

        RaiseStatusChanged(CommandKind.Failed);
    }

    /// <summary>
    /// Enables the refresh command when a collection and a valid output target are set.
    /// </summary>
    private void UpdateRefreshTask()
    {
        // Inline output needs no target collection. Every other mode needs a non-empty output
        // collection name.
        RefreshTask.SetLocked
        (
            SelectedCollectionName.GetValue() != string.Empty
         && (GetOutputMode() == OutputType.Inline || OutputCollection.GetValue() != string.Empty)
        );
    }

    /// <summary>
    /// Invoked when an entry of the storage has changed.
    /// </summary>
    private void OnEntryChanged(INodeBase node, ChangeKind kind)
    {
        if (ReferenceEquals(node, Database))
        {
            // Losing the privilege or removing the database closes the panel.
            if (!Database.IsPrivileged() || kind == ChangeKind.Removed)
            {
                Deactivate();
                return;
            }
        }
        else if (node is IUserEditor)
        {
            CollectionNames.Clear();
            CollectionNames.AddRange(Database.GetDocuments().GetNames());
            // If the selected collection's name is not in the refreshed list, the selection falls
            // back to the first collection, or to empty when none is left.
            if (CollectionNames.IndexOf(SelectedCollectionName.GetValue()) == -1)
            {
                SelectedCollectionName.SetValue(CollectionNames.Count != 0 ? CollectionNames[0] : string.Empty);
            }
            RaiseStatusChanged(CommandKind.Refreshed);
        }
    }

    private void RaiseStatusChanged(CommandKind kind)
    {
        // The delegate is read once into a local by ?. so a concurrent remove cannot make it null
        // between the check and the call.
        StatusChanged?.Invoke(new ContextHolder6(kind));
    }

    /// <summary>
    /// Executes the map-reduce query and keeps its results for the preview.
    /// </summary>
    private void ExecuteMapReduceQuery()
    {
        IUserEditor collection = Database.GetDocuments().FindByName(SelectedCollectionName.GetValue());
        if (collection == null)
        {
            throw new RoleEditorException(SelectedCollectionName.GetValue());
        }

        MapReduceOptions<BsonDocument, BsonDocument> MapReduceOptions = new();

        // A finalize step is sent only when the text differs from the starting template; text left
        // unchanged means no finalize.
        if (FinalizeFunction.GetValue() != StringLookup.GetString(-1399396320))
        {
            MapReduceOptions.Finalize = new BsonJavaScript(FinalizeFunction.GetValue());
        }

        // Each empty text field is left out of the options. A non-empty field is parsed as a loose
        // document, and text that does not parse makes the run fail with the parser's message.
        if (Filter.GetValue() != string.Empty)
        {
            MapReduceOptions.Filter = new BsonDocumentFilterDefinition<BsonDocument>(BsonConverter.ParseLenientDocument(Filter.GetValue()));
        }

        if (Scope.GetValue() != string.Empty)
        {
            MapReduceOptions.Scope = BsonConverter.ParseLenientDocument(Scope.GetValue());
        }

        if (Sort.GetValue() != string.Empty)
        {
            MapReduceOptions.Sort = new BsonDocumentSortDefinition<BsonDocument>(BsonConverter.ParseLenientDocument(Sort.GetValue()));
        }

        if (LimitEnabled.GetValue())
        {
            MapReduceOptions.Limit = Limit.GetValue();
        }

        OutputType outputMode = GetOutputMode();

        switch (outputMode)
        {
            case OutputType.Inline:
                MapReduceOptions.OutputOptions = MapReduceOutputOptions.Inline;
                break;

            // Replace, Merge and Reduce write to the output collection. The output database comes
            // from its own field and may be empty.
            case OutputType.Replace:
                MapReduceOptions.OutputOptions = MapReduceOutputOptions
                                                 .Replace(OutputCollection.GetValue(), OutputDatabase.GetValue());
                break;

            case OutputType.Merge:
                MapReduceOptions.OutputOptions = MapReduceOutputOptions
                                                 .Merge(OutputCollection.GetValue(), OutputDatabase.GetValue());
                break;

            case OutputType.Reduce:
                MapReduceOptions.OutputOptions = MapReduceOutputOptions
                                                 .Reduce(OutputCollection.GetValue(), OutputDatabase.GetValue());
                break;

            // A mode name the converter maps outside these four values fails the run with this
            // exception.
            default:
                throw new ArgumentOutOfRangeException();
        }

        IMongoCollection<BsonDocument> mongoCollection = collection.GetCollection();
        // Only a lazy sequence is kept here; the caller reads it.
        PreviewResults = mongoCollection
                            .MapReduce
                            (
                                new BsonJavaScript(MapFunction.GetValue()),
                                new BsonJavaScript(ReduceFunction.GetValue()),
                                MapReduceOptions
                            )
                            .ToEnumerable();
    }

    /// <summary>
    /// Gets the configured <see cref="OutputType"/> value.
    /// </summary>
    /// <returns>A <see cref="OutputType"/> value representing the user's selection.</returns>
    private OutputType GetOutputMode()
    {
        return OutputTypeNames.FromName(OutputMode.GetValue());
    }

    private void OnLimitEnabledChanged(bool enabled)
    {
        Limit.SetEnabled(enabled);
    }

    private void OnSelectedCollectionNameChanged(string value)
    {
        UpdateRefreshTask();
    }

    private void OnOutputCollectionChanged(string value)
    {
        UpdateRefreshTask();
    }

    private void OnOutputModeChanged(string value)
    {
        // Output collection and database only apply to modes that write to a collection, so they
        // are disabled for Inline.
        OutputCollection.SetEnabled(GetOutputMode() != OutputType.Inline);
        OutputDatabase.SetEnabled(GetOutputMode() != OutputType.Inline);
        UpdateRefreshTask();
    }

    #endregion
}
