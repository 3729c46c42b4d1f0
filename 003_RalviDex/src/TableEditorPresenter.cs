using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;

/// <summary>
/// The collection editor presenter.
/// </summary>
internal class TableEditorPresenter : DocumentViewModelBase, IDocumentPager, ICursorReader, IFieldSetter, IKeyRemover, IColorSource
{
    /// <summary>
    /// The lock guarding index creations.
    /// </summary>
    private readonly object syncRoot = new object();

    /// <summary>
    /// The collection name.
    /// </summary>
    private ColorBrush collectionName;

    /// <summary>
    /// The rename collection command.
    /// </summary>
    private readonly IDocument renameTableCommand;

    /// <summary>
    /// The save validator command.
    /// </summary>
    private readonly IDocument saveValidatorCommand;

    /// <summary>
    /// The validator text.
    /// </summary>
    private readonly ColorBrush validatorText;

    /// <summary>
    /// The validation level list.
    /// </summary>
    private readonly ChoiceProperty validationLevelList;

    /// <summary>
    /// The validation action list.
    /// </summary>
    private readonly ChoiceProperty validationActionList;

    /// <summary>
    /// The mapper feed.
    /// </summary>
    private readonly IMapperFeed mapperFeed;

    /// <summary>
    /// The workarea model.
    /// </summary>
    private readonly IDatabaseSession2 workareaModel;

    /// <summary>
    /// The stat viewer model.
    /// </summary>
    private readonly IResultSet statViewerModel;

    /// <summary>
    /// The data editor model.
    /// </summary>
    private readonly IBulkWriter dataEditorModel;

    /// <summary>
    /// The error dialog.
    /// </summary>
    private readonly ILogger errorDialog;

    /// <summary>
    /// The confirmation dialog.
    /// </summary>
    private readonly IValueParser confirmationDialog;

    /// <summary>
    /// The information dialog.
    /// </summary>
    private readonly IMessageBox informationDialog;

    /// <summary>
    /// The new index action.
    /// </summary>
    private readonly INewIndexService newIndexAction;

    /// <summary>
    /// The delete index action.
    /// </summary>
    private readonly IEntityMapper deleteIndexAction;

    /// <summary>
    /// The duplicate index action.
    /// </summary>
    private readonly IIndexPresenter duplicateIndexAction;

    /// <summary>
    /// The export data action.
    /// </summary>
    private readonly IDocumentChangeListener exportDataAction;

    /// <summary>
    /// The show options action.
    /// </summary>
    private readonly IStateMachine showOptionsAction;

    /// <summary>
    /// The duplicate table action.
    /// </summary>
    private readonly IDuplicateTableAction duplicateTableAction;

    /// <summary>
    /// The copy collections action.
    /// </summary>
    private readonly ICopyCollectionsAction copyCollectionsAction;

    /// <summary>
    /// The import file action.
    /// </summary>
    private readonly IImportFileAction importFileAction;

    /// <summary>
    /// The rename table action.
    /// </summary>
    private readonly IRenameTableAction renameTableAction;

    /// <summary>
    /// The index creating wait dialog action.
    /// </summary>
    private readonly IBatchCounter indexCreatingWaitDialogAction;

    /// <summary>
    /// The view index action.
    /// </summary>
    private readonly IEntityNamer viewIndexAction;

    /// <summary>
    /// The collection validation model.
    /// </summary>
    private readonly IPipelineRunner collectionValidationModel;

    /// <summary>
    /// The export data command.
    /// </summary>
    private IDocument exportDataCommand;

    /// <summary>
    /// The duplicate table command.
    /// </summary>
    private IDocument duplicateTableCommand;

    /// <summary>
    /// The copy collection command.
    /// </summary>
    private IDocument copyCollectionCommand;

    /// <summary>
    /// The import file command.
    /// </summary>
    private readonly IDocument importFileCommand;

    /// <summary>
    /// The abort data loading command.
    /// </summary>
    private IDocument abortCommand;

    /// <summary>
    /// The status text.
    /// </summary>
    private ColorBrush statusText;

    /// <summary>
    /// The show options command.
    /// </summary>
    private IDocument showOptionsCommand;

    /// <summary>
    /// The query text.
    /// </summary>
    private ColorBrush queryText;

    /// <summary>
    /// The projection text.
    /// </summary>
    private ColorBrush projectionText;

    /// <summary>
    /// The order text.
    /// </summary>
    private ColorBrush orderText;

    /// <summary>
    /// The apply query command.
    /// </summary>
    private IDocument applyQueryCommand;

    /// <summary>
    /// The discard query command.
    /// </summary>
    private IDocument discardQueryCommand;

    /// <summary>
    /// The query hint.
    /// </summary>
    private readonly ColorBrush queryHint;

    /// <summary>
    /// The query limit.
    /// </summary>
    private readonly IntValue queryLimit;

    /// <summary>
    /// The query skip.
    /// </summary>
    private readonly IntValue querySkip;

    /// <summary>
    /// The filter panel height.
    /// </summary>
    private int filterPanelHeight;

    /// <summary>
    /// The show query panel flag.
    /// </summary>
    private bool showQueryPanel;

    /// <summary>
    /// The refresh command.
    /// </summary>
    private IDocument refreshCommand;

    /// <summary>
    /// The view index command.
    /// </summary>
    private readonly IDocument viewIndexCommand;

    /// <summary>
    /// The load more data command.
    /// </summary>
    private IDocument loadMoreCommand;

    /// <summary>
    /// The data limit.
    /// </summary>
    private IntValue dataLimit;

    /// <summary>
    /// The editor event handler.
    /// </summary>
    private ActivePageChangedHandler pageChangedHandler;

    /// <summary>
    /// The query history changed handler.
    /// </summary>
    private IndexChangedHandler indexChangedHandler;

    /// <summary>
    /// The background index progress handler.
    /// </summary>
    private IndexProgressHandler2 savingHandler;

    /// <summary>
    /// The loading handler.
    /// </summary>
    private LoadingHandler loadingHandler;

    /// <summary>
    /// The committed handler.
    /// </summary>
    private CommittedHandler committedHandler;

    /// <summary>
    /// The current database.
    /// </summary>
    private IMongoRepository database;

    /// <summary>
    /// The current collection.
    /// </summary>
    private IMongoStore collection;

    /// <summary>
    /// The selected index.
    /// </summary>
    private SolbeDex.MongoDB.Common.TableEditorIndex selectedIndex;

    /// <summary>
    /// The table editor active page.
    /// </summary>
    private SolbeDex.MongoDB.Common.TableEditorActivePage activePage;

    /// <summary>
    /// Whether the information page is loaded.
    /// </summary>
    private bool infoPageLoaded;

    /// <summary>
    /// Whether the statistics are loaded.
    /// </summary>
    private bool statsLoaded;

    /// <summary>
    /// Whether the data is loaded.
    /// </summary>
    private bool dataLoaded;

    /// <summary>
    /// The documents fetched by the worker.
    /// </summary>
    private long documentsFetched;

    /// <summary>
    /// The documents shown.
    /// </summary>
    private long documentsShown;

    /// <summary>
    /// Whether data is being loaded.
    /// </summary>
    private volatile bool isLoading;

    /// <summary>
    /// Whether the loading can be cancelled.
    /// </summary>
    private volatile bool cancelAllowed;

    /// <summary>
    /// The skip.
    /// </summary>
    private int skip;

    /// <summary>
    /// Whether the validator has been changed.
    /// </summary>
    private bool validatorChanged;

    /// <summary>
    /// Whether the validator fields are being updated.
    /// </summary>
    private bool updatingValidator;

    /// <summary>
    /// The data worker.
    /// </summary>
    private System.ComponentModel.BackgroundWorker dataWorker;

    /// <summary>
    /// Whether the query is switched off.
    /// </summary>
    private bool queryDisabled;

    /// <summary>
    /// The data query history.
    /// </summary>
    private readonly List<FindOptions> queryHistory;

    /// <summary>
    /// The data field names.
    /// </summary>
    private readonly SortedList<string, string> dataFieldNames;

    /// <summary>
    /// The current indexes.
    /// </summary>
    private readonly List<SolbeDex.MongoDB.Common.TableEditorIndex> indexes;

    /// <summary>
    /// The index creations.
    /// </summary>
    private readonly List<IndexBuildMonitor> indexCreations;


    /// <summary>
    /// Initializes a new instance of the <see cref="TableEditorPresenter"/> class.
    /// </summary>
    /// <param name="workareaModel">
    /// The workarea model.
    /// </param>
    /// <param name="statViewerModel">
    /// The stat viewer model.
    /// </param>
    /// <param name="dataEditorModel">
    /// The data editor model.
    /// </param>
    /// <param name="errorDialog">
    /// The error dialog.
    /// </param>
    /// <param name="confirmationDialog">
    /// The confirmation dialog.
    /// </param>
    /// <param name="informationDialog">
    /// The information dialog.
    /// </param>
    /// <param name="newIndexAction">
    /// The new index action.
    /// </param>
    /// <param name="deleteIndexAction">
    /// The delete index action.
    /// </param>
    /// <param name="duplicateIndexAction">
    /// The duplicate index action.
    /// </param>
    /// <param name="exportDataAction">
    /// The export data action.
    /// </param>
    /// <param name="showOptionsAction">
    /// The show options action.
    /// </param>
    /// <param name="duplicateTableAction">
    /// The duplicate table action.
    /// </param>
    /// <param name="copyCollectionsAction">
    /// The copy collections action.
    /// </param>
    /// <param name="importFileAction">
    /// The import file action.
    /// </param>
    /// <param name="renameTableAction">
    /// The rename table action.
    /// </param>
    /// <param name="tableIndexCreatingWaitDialogAction">
    /// The table index creating wait dialog action.
    /// </param>
    /// <param name="viewIndexAction">
    /// The view index action.
    /// </param>
    /// <param name="collectionValidationModel">
    /// The collection validation model.
    /// </param>
    /// <exception cref="System.ArgumentNullException"/>
    public TableEditorPresenter(
        IDatabaseSession2 workareaModel,
        IResultSet statViewerModel,
        IBulkWriter dataEditorModel,
        ILogger errorDialog,
        IValueParser confirmationDialog,
        IMessageBox informationDialog,
        INewIndexService newIndexAction,
        IEntityMapper deleteIndexAction,
        IIndexPresenter duplicateIndexAction,
        IDocumentChangeListener exportDataAction,
        IStateMachine showOptionsAction,
        IDuplicateTableAction duplicateTableAction,
        ICopyCollectionsAction copyCollectionsAction,
        IImportFileAction importFileAction,
        IRenameTableAction renameTableAction,
        IBatchCounter tableIndexCreatingWaitDialogAction,
        IEntityNamer viewIndexAction,
        IPipelineRunner collectionValidationModel)
    {
        if (workareaModel == null)
        {
            throw new ArgumentNullException("workareaModel");
        }

        if (statViewerModel == null)
        {
            throw new ArgumentNullException("statViewerModel");
        }

        if (dataEditorModel == null)
        {
            throw new ArgumentNullException("dataEditorModel");
        }

        if (errorDialog == null)
        {
            throw new ArgumentNullException("errorDialog");
        }

        if (confirmationDialog == null)
        {
            throw new ArgumentNullException("confirmationDialog");
        }

        if (informationDialog == null)
        {
            throw new ArgumentNullException("informationDialog");
        }

        if (newIndexAction == null)
        {
            throw new ArgumentNullException("newIndexAction");
        }

        if (deleteIndexAction == null)
        {
            throw new ArgumentNullException("deleteIndexAction");
        }

        if (duplicateIndexAction == null)
        {
            throw new ArgumentNullException("duplicateIndexAction");
        }

        if (exportDataAction == null)
        {
            throw new ArgumentNullException("exportDataAction");
        }

        if (showOptionsAction == null)
        {
            throw new ArgumentNullException("showOptionsAction");
        }

        if (duplicateTableAction == null)
        {
            throw new ArgumentNullException("duplicateTableAction");
        }

        if (copyCollectionsAction == null)
        {
            throw new ArgumentNullException("copyCollectionsAction");
        }

        if (importFileAction == null)
        {
            throw new ArgumentNullException("importFileAction");
        }

        if (renameTableAction == null)
        {
            throw new ArgumentNullException("renameTableAction");
        }

        if (tableIndexCreatingWaitDialogAction == null)
        {
            throw new ArgumentNullException("tableIndexCreatingWaitDialogAction");
        }

        if (viewIndexAction == null)
        {
            throw new ArgumentNullException("viewIndexAction");
        }

        if (collectionValidationModel == null)
        {
            throw new ArgumentNullException("collectionValidationModel");
        }

        this.workareaModel = workareaModel;
        this.statViewerModel = statViewerModel;
        this.dataEditorModel = dataEditorModel;
        // The presenter registers itself as the grid's remover and setter. Grid sort and filter
        // requests therefore come back through RemoveKey and SetField.
        this.dataEditorModel.SetRemover(this);
        this.dataEditorModel.SetSetter(this);
        this.statViewerModel.SetEmpty(true);
        this.errorDialog = errorDialog;
        this.confirmationDialog = confirmationDialog;
        this.informationDialog = informationDialog;
        this.newIndexAction = newIndexAction;
        this.deleteIndexAction = deleteIndexAction;
        this.duplicateIndexAction = duplicateIndexAction;
        this.exportDataAction = exportDataAction;
        this.showOptionsAction = showOptionsAction;
        this.duplicateTableAction = duplicateTableAction;
        this.copyCollectionsAction = copyCollectionsAction;
        this.importFileAction = importFileAction;
        this.renameTableAction = renameTableAction;
        this.indexCreatingWaitDialogAction = tableIndexCreatingWaitDialogAction;
        this.viewIndexAction = viewIndexAction;
        this.collectionValidationModel = collectionValidationModel;
        SetGrid(new ObservableState(Refresh));
        viewIndexCommand = new ObservableState(ViewIndex);
        SetRow(new ObservableState(LoadMoreData));
        SetTile(new ObservableState(ExportData));
        importFileCommand = new ObservableState(ImportFile);
        SetSpan(new ObservableState(DuplicateTable));
        SetSlot(new ObservableState(CopyCollection));
        SetLane(new ObservableState(AbortDataLoading));
        // Both the data limit and the query limit start from the global documents limit. Saved
        // collection settings override them in Load.
        SetCell(new IntValue(this.workareaModel.GetMetadataSet().GetTableEditorOptions().QueryDocsLimit));
        SetHeading(new ColorBrush());
        SetDivider(new ObservableState(ShowOptions));
        SetSeparator(new ColorBrush());
        renameTableCommand = new ObservableState(RenameTable);
        saveValidatorCommand = new ObservableState(SaveValidator);
        validatorText = new ColorBrush();
        // Edits to the validator text, level or action mark the validator as changed, unless
        // updatingValidator is set.
        Overlay().imethod_8(new ValueChangedHandler<string>(OnValidatorChanged));
        validationLevelList = new ChoiceProperty(ValidationLevelConverter.FormatMode(LocaleOption.Strict), ValidationLevelConverter.GetModeNames());
        Scroll().imethod_8(new ValueChangedHandler<string>(OnValidatorChanged));
        validationActionList = new ChoiceProperty(LogLevelConverter.FormatLevel(ChangeType.Error), LogLevelConverter.GetLevelNames());
        Wheel().imethod_8(new ValueChangedHandler<string>(OnValidatorChanged));
        mapperFeed = new ConnectionOptionsModel();
        // The query, projection and order start as empty documents, and the query starts switched
        // off.
        SetRule(new ColorBrush("{}"));
        SetGuide(new ColorBrush("{}"));
        SetMarker(new ColorBrush("{}"));
        queryDisabled = true;
        SetCaret(new ObservableState(ApplyQuery));
        SetCursor(new ObservableState(DiscardQuery));
        queryHint = new ColorBrush();
        queryLimit = new IntValue(this.workareaModel.GetMetadataSet().GetTableEditorOptions().QueryDocsLimit);
        querySkip = new IntValue(0);
        SetDirtyFlag(true);
        indexes = new List<SolbeDex.MongoDB.Common.TableEditorIndex>();
        queryHistory = new List<FindOptions>();
        dataFieldNames = new SortedList<string, string>();
        indexCreations = new List<IndexBuildMonitor>();
        this.activePage = SolbeDex.MongoDB.Common.TableEditorActivePage.TABLE_DATA_COLUMN_INFO_ACTIVE;
    }

    #region IDocumentPager Members

    /// <summary>
    /// The initialize.
    /// </summary>
    /// <param name="source">
    /// The source collection.
    /// </param>
    public void Load(IMongoStore source)
    {
        // The database is taken from the collection's owner. Settings are loaded before the first
        // view, because they set the active page, the limits and the query.
        collection = source;
        database = collection.GetDatabase;
        infoPageLoaded = false;
        dataLoaded = false;
        statsLoaded = false;
        workareaModel.imethod_9(OnModelChanged);
        Separator().imethod_7(true);
        LoadCollectionSettings();
        dataEditorModel.GetReader().imethod_6(false);
        dataEditorModel.AddMapping(new FieldEditService(this, collection));
        collectionValidationModel.Add(collection);
        // The first view passes inputChanged as true, so the active page is always filled for the
        // new collection.
        ViewActivePage(true, IsDocumentLoadingDisabled());
        UpdateCommandStates();
        base.Initialize();
    }

    /// <summary>
    /// The get table editor active page.
    /// </summary>
    /// <returns>
    /// The <see cref="TableEditorActivePage" />.
    /// </returns>
    public SolbeDex.MongoDB.Common.TableEditorActivePage ActivePage()
    {
        return this.activePage;
    }

    /// <summary>
    /// The set table editor active page.
    /// </summary>
    /// <param name="page">
    /// The table editor active page.
    /// </param>
    public void SetActivePage(SolbeDex.MongoDB.Common.TableEditorActivePage page)
    {
        this.activePage = page;
        RaiseEditorEvent(TableEditorEvent.TableActivePageChanged);
        // inputChanged is false here, so switching to a page that is already loaded does not fetch
        // it again.
        ViewActivePage(false, IsDocumentLoadingDisabled());
        UpdateCommandStates();
    }

    /// <summary>
    /// The get collection name.
    /// </summary>
    /// <returns>
    /// The collection name.
    /// </returns>
    public ColorBrush Separator()
    {
        return collectionName;
    }

    /// <summary>
    /// The set collection name.
    /// </summary>
    /// <param name="value">
    /// The collection name.
    /// </param>
    private void SetSeparator(ColorBrush value)
    {
        collectionName = value;
    }

    /// <summary>
    /// The get rename collection command.
    /// </summary>
    /// <returns>
    /// The rename collection command.
    /// </returns>
    public IDocument Fill()
    {
        return renameTableCommand;
    }

    /// <summary>
    /// The get save validator command.
    /// </summary>
    /// <returns>
    /// The save validator command.
    /// </returns>
    public IDocument Hatch()
    {
        return saveValidatorCommand;
    }

    /// <summary>
    /// The get validator text.
    /// </summary>
    /// <returns>
    /// The validator text.
    /// </returns>
    public ColorBrush Overlay()
    {
        return validatorText;
    }

    /// <summary>
    /// The get validation level list.
    /// </summary>
    /// <returns>
    /// The <see cref="ChoiceProperty"/>.
    /// </returns>
    public ChoiceProperty Scroll()
    {
        return validationLevelList;
    }

    /// <summary>
    /// The get validation action list.
    /// </summary>
    /// <returns>
    /// The <see cref="ChoiceProperty"/>.
    /// </returns>
    public ChoiceProperty Wheel()
    {
        return validationActionList;
    }

    /// <summary>
    /// The get mapper feed.
    /// </summary>
    /// <returns>
    /// The <see cref="IMapperFeed"/>.
    /// </returns>
    public IMapperFeed Document()
    {
        return mapperFeed;
    }

    /// <summary>
    /// The get collection validation model.
    /// </summary>
    /// <returns>
    /// The <see cref="IPipelineRunner"/>.
    /// </returns>
    public IPipelineRunner Session()
    {
        return collectionValidationModel;
    }

    /// <summary>
    /// The get export data command.
    /// </summary>
    /// <returns>
    /// The export data command.
    /// </returns>
    public IDocument Tile()
    {
        return exportDataCommand;
    }

    /// <summary>
    /// The set export data command.
    /// </summary>
    /// <param name="command">
    /// The export data command.
    /// </param>
    private void SetTile(IDocument command)
    {
        exportDataCommand = command;
    }

    /// <summary>
    /// The get duplicate table command.
    /// </summary>
    /// <returns>
    /// The duplicate table command.
    /// </returns>
    public IDocument Span()
    {
        return duplicateTableCommand;
    }

    /// <summary>
    /// The set duplicate table command.
    /// </summary>
    /// <param name="command">
    /// The duplicate table command.
    /// </param>
    private void SetSpan(IDocument command)
    {
        duplicateTableCommand = command;
    }

    /// <summary>
    /// The get copy collection command.
    /// </summary>
    /// <returns>
    /// The copy collection command.
    /// </returns>
    public IDocument Slot()
    {
        return copyCollectionCommand;
    }

    /// <summary>
    /// The set copy collection command.
    /// </summary>
    /// <param name="command">
    /// The copy collection command.
    /// </param>
    private void SetSlot(IDocument command)
    {
        copyCollectionCommand = command;
    }

    /// <summary>
    /// The get import file command.
    /// </summary>
    /// <returns>
    /// The import file command.
    /// </returns>
    public IDocument Gap()
    {
        return importFileCommand;
    }

    /// <summary>
    /// The get abort data loading command.
    /// </summary>
    /// <returns>
    /// The abort command.
    /// </returns>
    public IDocument Lane()
    {
        return abortCommand;
    }

    /// <summary>
    /// The set abort data loading command.
    /// </summary>
    /// <param name="command">
    /// The abort command.
    /// </param>
    private void SetLane(IDocument command)
    {
        abortCommand = command;
    }

    /// <summary>
    /// The get status text.
    /// </summary>
    /// <returns>
    /// The status text.
    /// </returns>
    public ColorBrush Heading()
    {
        return statusText;
    }

    /// <summary>
    /// The set status text.
    /// </summary>
    /// <param name="value">
    /// The status text.
    /// </param>
    private void SetHeading(ColorBrush value)
    {
        statusText = value;
    }

    /// <summary>
    /// The get show options command.
    /// </summary>
    /// <returns>
    /// The show options command.
    /// </returns>
    public IDocument Divider()
    {
        return showOptionsCommand;
    }

    /// <summary>
    /// The set show options command.
    /// </summary>
    /// <param name="command">
    /// The show options command.
    /// </param>
    private void SetDivider(IDocument command)
    {
        showOptionsCommand = command;
    }

    /// <summary>
    /// The get query text.
    /// </summary>
    /// <returns>
    /// The query text.
    /// </returns>
    public ColorBrush Rule()
    {
        return queryText;
    }

    /// <summary>
    /// The set query text.
    /// </summary>
    /// <param name="value">
    /// The query text.
    /// </param>
    private void SetRule(ColorBrush value)
    {
        queryText = value;
    }

    /// <summary>
    /// The get projection text.
    /// </summary>
    /// <returns>
    /// The projection text.
    /// </returns>
    public ColorBrush Guide()
    {
        return projectionText;
    }

    /// <summary>
    /// The set projection text.
    /// </summary>
    /// <param name="value">
    /// The projection text.
    /// </param>
    private void SetGuide(ColorBrush value)
    {
        projectionText = value;
    }

    /// <summary>
    /// The get order text.
    /// </summary>
    /// <returns>
    /// The order text.
    /// </returns>
    public ColorBrush Marker()
    {
        return orderText;
    }

    /// <summary>
    /// The set order text.
    /// </summary>
    /// <param name="value">
    /// The order text.
    /// </param>
    private void SetMarker(ColorBrush value)
    {
        orderText = value;
    }

    /// <summary>
    /// The get apply query command.
    /// </summary>
    /// <returns>
    /// The apply query command.
    /// </returns>
    public IDocument Caret()
    {
        return applyQueryCommand;
    }

    /// <summary>
    /// The set apply query command.
    /// </summary>
    /// <param name="command">
    /// The apply query command.
    /// </param>
    private void SetCaret(IDocument command)
    {
        applyQueryCommand = command;
    }

    /// <summary>
    /// The get discard query command.
    /// </summary>
    /// <returns>
    /// The discard query command.
    /// </returns>
    public IDocument Cursor()
    {
        return discardQueryCommand;
    }

    /// <summary>
    /// The set discard query command.
    /// </summary>
    /// <param name="command">
    /// The discard query command.
    /// </param>
    private void SetCursor(IDocument command)
    {
        discardQueryCommand = command;
    }

    /// <summary>
    /// The get query hint.
    /// </summary>
    /// <returns>
    /// The query hint.
    /// </returns>
    public ColorBrush Selector()
    {
        return queryHint;
    }

    /// <summary>
    /// The get query limit.
    /// </summary>
    /// <returns>
    /// The query limit.
    /// </returns>
    public IntValue Stroke()
    {
        return queryLimit;
    }

    /// <summary>
    /// The get query skip.
    /// </summary>
    /// <returns>
    /// The query skip.
    /// </returns>
    public IntValue Hue()
    {
        return querySkip;
    }

    /// <summary>
    /// The get filter panel height.
    /// </summary>
    /// <returns>
    /// The filter panel height.
    /// </returns>
    public int Position()
    {
        return filterPanelHeight;
    }

    /// <summary>
    /// The set filter panel height.
    /// </summary>
    /// <param name="value">
    /// The filter panel height.
    /// </param>
    public void SetPosition(int value)
    {
        filterPanelHeight = value;
    }

    /// <summary>
    /// The get show query panel flag.
    /// </summary>
    /// <returns>
    /// The show query panel flag.
    /// </returns>
    public bool IsDirtyFlag()
    {
        return showQueryPanel;
    }

    /// <summary>
    /// The set show query panel flag.
    /// </summary>
    /// <param name="value">
    /// The show query panel flag.
    /// </param>
    public void SetDirtyFlag(bool value)
    {
        showQueryPanel = value;
    }

    /// <summary>
    /// The get descriptions of the data query history.
    /// </summary>
    /// <returns>
    /// The <see cref="IEnumerable&lt;string&gt;" />.
    /// </returns>
    public IEnumerable<string> Names()
    {
        foreach (FindOptions entry in queryHistory)
        {
            string str = string.Format(
                "Query: {0}\r\nProjection: {1}\r\nOrder: {2}\r\nLimit: {3}",
                entry.Query,
                entry.Projection,
                entry.Order,
                entry.Limit);
            // Skip is added to the description only when it is positive. For example: "Query:
            // {}\r\nProjection: {}\r\nOrder: {}\r\nLimit: 100, Skip: 20".
            if (entry.Skip > 0)
            {
                str += string.Format(", Skip: {0}", entry.Skip);
            }

            yield return str;
        }
    }

    /// <summary>
    /// The get data field names.
    /// </summary>
    /// <returns>
    /// The <see cref="ICollection&lt;string&gt;" />.
    /// </returns>
    public ICollection<string> NameSet()
    {
        return dataFieldNames.Values;
    }

    /// <summary>
    /// The get indexes.
    /// </summary>
    /// <returns>
    /// The <see cref="IEnumerable&lt;TableEditorIndex&gt;"/>.
    /// </returns>
    public IEnumerable<SolbeDex.MongoDB.Common.TableEditorIndex> Indexes()
    {
        return indexes;
    }

    /// <summary>
    /// The get selected index.
    /// </summary>
    /// <returns>
    /// The <see cref="TableEditorIndex" />.
    /// </returns>
    public SolbeDex.MongoDB.Common.TableEditorIndex SelectedIndex()
    {
        return this.selectedIndex;
    }

    /// <summary>
    /// The set selected index.
    /// </summary>
    /// <param name="index">
    /// The index.
    /// </param>
    public void SetSelectedIndex(SolbeDex.MongoDB.Common.TableEditorIndex index)
    {
        this.selectedIndex = index;
        RaiseEditorEvent(TableEditorEvent.SelectedIndexChanged);
        UpdateCommandStates();
    }

    /// <summary>
    /// The remove selected index action.
    /// </summary>
    public void Reload()
    {
        // Nothing is deleted when no index is selected or when the selected name no longer exists
        // on the server. The latter covers a build that is still in progress.
        if (this.selectedIndex == null)
        {
            return;
        }

        IRecordEntry index = this.collection.Results().FindByName(this.selectedIndex.Name);
        if (index == null)
        {
            return;
        }

        this.deleteIndexAction.MapEntity(this.collection, index);
        UpdateIndexes();
        RaiseEditorEvent(TableEditorEvent.TableIndexChanged);
        UpdateCommandStates();
    }

    /// <summary>
    /// The create index action.
    /// </summary>
    public void Save()
    {
        // OnIndexCreating is attached only for the duration of the dialog call and is detached
        // even if the call throws.
        this.newIndexAction.AddChangeObserver(OnIndexCreating);
        try
        {
            this.newIndexAction.NotifyChange(this.collection);
        }
        finally
        {
            this.newIndexAction.RemoveChangeObserver(OnIndexCreating);
        }
    }

    /// <summary>
    /// The duplicate selected index.
    /// </summary>
    public void Commit()
    {
        this.duplicateIndexAction.AddChangeHandler(OnIndexCreating);
        try
        {
            // A selected index is required; without one, reading selectedIndex.Name throws.
            this.duplicateIndexAction.NotifyEntityChanged(this.collection, this.selectedIndex.Name);
        }
        finally
        {
            this.duplicateIndexAction.RemoveChangeHandler(OnIndexCreating);
        }
    }

    /// <summary>
    /// The get whether a collection is loaded.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool IsSaved()
    {
        return this.collection != null;
    }

    /// <summary>
    /// The get whether the selected index can be duplicated.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool IsCommitted()
    {
        return this.selectedIndex != null && !this.selectedIndex.IsCreatingNow;
    }

    /// <summary>
    /// The select data query from history.
    /// </summary>
    /// <param name="historyIndex">
    /// The query history index.
    /// </param>
    public void SetPage(int historyIndex)
    {
        // historyIndex must be within the history; the list indexer throws otherwise. This only
        // fills the query fields and does not reload; the caller applies the query.
        FindOptions entry = queryHistory[historyIndex];
        Rule().imethod_2(entry.Query);
        Guide().imethod_2(entry.Projection);
        Marker().imethod_2(entry.Order);
        Stroke().imethod_2(entry.Limit);
        Hue().imethod_2(entry.Skip);
    }

    /// <summary>
    /// The get whether the active page can be changed.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool HasPage()
    {
        // Leaving the validator page is refused while validation runs, because that process locks
        // the collection exclusively.
        if (this.activePage == SolbeDex.MongoDB.Common.TableEditorActivePage.COLLECTION_VALIDATOR_ACTIVE
            && this.collectionValidationModel.IsRunning())
        {
            this.informationDialog.ShowMessage("Active page cannot be changed because validation process locks the collection exclusively.\r\nPlease wait until the process is over.", "OK", "Information");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Raises the loading handler.
    /// </summary>
    /// <param name="position">
    /// The position.
    /// </param>
    /// <param name="text">
    /// The text.
    /// </param>
    void ICursorReader.SetCount(int position, string text)
    {
        if (this.loadingHandler != null)
        {
            this.loadingHandler(text, position);
        }
    }


    /// <summary>
    /// Raises the committed handler.
    /// </summary>
    /// <param name="position">
    /// The position.
    /// </param>
    /// <param name="text">
    /// The text.
    /// </param>
    /// <param name="showError">
    /// The show error.
    /// </param>
    /// <param name="highlight">
    /// The highlight.
    /// </param>
    void ICursorReader.SetFlags(int position, string text, bool showError, bool highlight)
    {
        if (this.committedHandler != null)
        {
            this.committedHandler(position, text, showError, highlight);
        }
    }

    /// <summary>
    /// The get query text.
    /// </summary>
    /// <returns>
    /// The query text.
    /// </returns>
    string ICursorReader.Release()
    {
        return Rule().imethod_1();
    }

    #endregion

    #region IFieldSetter Members

    /// <summary>
    /// The check validator functionality.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool IsBusy()
    {
        // These checks go to the server capability object of the current database, so Load must
        // have run before they are called.
        return this.database.Server.ServerVersion.IsAtLeast3_4Alt();
    }

    /// <summary>
    /// The check mapper functionality.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool IsReady2()
    {
        return this.database.Server.ServerVersion.IsAtLeast3_4Alt3();
    }

    /// <summary>
    /// The get refresh command.
    /// </summary>
    /// <returns>
    /// The refresh command.
    /// </returns>
    public IDocument Grid()
    {
        return this.refreshCommand;
    }

    /// <summary>
    /// The set refresh command.
    /// </summary>
    /// <param name="command">
    /// The refresh command.
    /// </param>
    private void SetGrid(IDocument command)
    {
        this.refreshCommand = command;
    }

    /// <summary>
    /// The get view index command.
    /// </summary>
    /// <returns>
    /// The view index command.
    /// </returns>
    public IDocument Column()
    {
        return this.viewIndexCommand;
    }

    /// <summary>
    /// The get load more data command.
    /// </summary>
    /// <returns>
    /// The load more data command.
    /// </returns>
    public IDocument Row()
    {
        return this.loadMoreCommand;
    }

    /// <summary>
    /// The set load more data command.
    /// </summary>
    /// <param name="command">
    /// The load more data command.
    /// </param>
    private void SetRow(IDocument command)
    {
        this.loadMoreCommand = command;
    }

    /// <summary>
    /// The get data limit.
    /// </summary>
    /// <returns>
    /// The data limit.
    /// </returns>
    public IntValue Cell()
    {
        return this.dataLimit;
    }

    /// <summary>
    /// The set data limit.
    /// </summary>
    /// <param name="value">
    /// The data limit.
    /// </param>
    private void SetCell(IntValue value)
    {
        this.dataLimit = value;
    }

    /// <summary>
    /// The get is index edit allowed.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool IsReloaded()
    {
        return this.selectedIndex != null && !this.selectedIndex.IsCreatingNow;
    }
    #endregion

    /// <summary>
    /// Creates the request describing the current collection.
    /// </summary>
    /// <returns>
    /// The <see cref="ActionRequest"/>.
    /// </returns>
    public override ActionRequest CreateInfo()
    {
        return ConnectionInfoModel.smethod_0(Name, this.collection);
    }

    /// <summary>
    /// The get data editor model.
    /// </summary>
    /// <returns>
    /// The <see cref="IBulkWriter"/>.
    /// </returns>
    public IBulkWriter Pager()
    {
        return this.dataEditorModel;
    }

    /// <summary>
    /// The get stat viewer model.
    /// </summary>
    /// <returns>
    /// The <see cref="IResultSet"/>.
    /// </returns>
    public IResultSet Toolbar()
    {
        return this.statViewerModel;
    }

    /// <summary>
    /// Adds an editor event handler.
    /// </summary>
    public void AddPageChanged(ActivePageChangedHandler handler)
    {
        { ActivePageChangedHandler oldHandler = this.pageChangedHandler;
          // This is a lock-free add. If another thread replaced the handler between the read and
          // the compare-exchange, the loop retries with the newer value, so no concurrent
          // subscription is lost.
          ActivePageChangedHandler assumed;
          do
          {
            assumed = oldHandler;
            ActivePageChangedHandler newHandler = (ActivePageChangedHandler) Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.pageChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes an editor event handler.
    /// </summary>
    public void RemovePageChanged(ActivePageChangedHandler handler)
    {
        { ActivePageChangedHandler oldHandler = this.pageChangedHandler;
          // This is a lock-free remove that retries the same way as the add above.
          ActivePageChangedHandler assumed;
          do
          {
            assumed = oldHandler;
            ActivePageChangedHandler newHandler = (ActivePageChangedHandler) Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.pageChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a query history changed handler.
    /// </summary>
    public void AddIndexChanged(IndexChangedHandler handler)
    {
        { IndexChangedHandler oldHandler = this.indexChangedHandler;
          IndexChangedHandler assumed;
          do
          {
            assumed = oldHandler;
            IndexChangedHandler newHandler = (IndexChangedHandler) Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.indexChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a query history changed handler.
    /// </summary>
    public void RemoveIndexChanged(IndexChangedHandler handler)
    {
        { IndexChangedHandler oldHandler = this.indexChangedHandler;
          IndexChangedHandler assumed;
          do
          {
            assumed = oldHandler;
            IndexChangedHandler newHandler = (IndexChangedHandler) Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.indexChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a background index progress handler.
    /// </summary>
    public void AddSaving(IndexProgressHandler2 handler)
    {
        { IndexProgressHandler2 oldHandler = this.savingHandler;
          IndexProgressHandler2 assumed;
          do
          {
            assumed = oldHandler;
            IndexProgressHandler2 newHandler = (IndexProgressHandler2) Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.savingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a background index progress handler.
    /// </summary>
    public void RemoveSaving(IndexProgressHandler2 handler)
    {
        { IndexProgressHandler2 oldHandler = this.savingHandler;
          IndexProgressHandler2 assumed;
          do
          {
            assumed = oldHandler;
            IndexProgressHandler2 newHandler = (IndexProgressHandler2) Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.savingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a loading handler.
    /// </summary>
    public void AddLoading(LoadingHandler handler)
    {
        { LoadingHandler oldHandler = this.loadingHandler;
          LoadingHandler assumed;
          do
          {
            assumed = oldHandler;
            LoadingHandler newHandler = (LoadingHandler) Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.loadingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a loading handler.
    /// </summary>
    public void RemoveLoading(LoadingHandler handler)
    {
        { LoadingHandler oldHandler = this.loadingHandler;
          LoadingHandler assumed;
          do
          {
            assumed = oldHandler;
            LoadingHandler newHandler = (LoadingHandler) Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.loadingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a committed handler.
    /// </summary>
    public void AddCommitted(CommittedHandler handler)
    {
        { CommittedHandler oldHandler = this.committedHandler;
          CommittedHandler assumed;
          do
          {
            assumed = oldHandler;
            CommittedHandler newHandler = (CommittedHandler) Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.committedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a committed handler.
    /// </summary>
    public void RemoveCommitted(CommittedHandler handler)
    {
        { CommittedHandler oldHandler = this.committedHandler;
          CommittedHandler assumed;
          do
          {
            assumed = oldHandler;
            CommittedHandler newHandler = (CommittedHandler) Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.committedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// The get visual identity color.
    /// </summary>
    /// <returns>
    /// The <see cref="System.Drawing.Color"/>.
    /// </returns>
    public override Nullable<System.Drawing.Color> get_Color()
    {
        // Without a connection, or without the object that supplies the color, the editor has no
        // identity color.
        return this.database.Server == null || this.database.Server.Properties == null ? (System.Drawing.Color?)null : this.database.Server.Properties.TagColor;
    }
    /// <summary>
    /// The get database.
    /// </summary>
    /// <returns>
    /// The <see cref="IProcessorController"/>.
    /// </returns>
    public override IProcessorController get_Info()
    {
        return this.database;
    }

    /// <summary>
    /// Asks to save a changed validator before closing.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    protected override bool OnClosing()
    {
        if (!validatorChanged)
        {
            return true;
        }

        // Yes saves and closes even if the save fails, because SaveValidator only logs its errors.
        // Cancel keeps the editor open. Any other result throws.
        switch (this.confirmationDialog.Parse("Document validator has been changed.\r\nDo you wish to save changes?"))
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ConfirmationResult.Yes:
                SaveValidator();
                return true;
            case ConfirmationResult.No:
                return true;
            case ConfirmationResult.Cancel:
                return false;
        }
    }

    /// <summary>
    /// Releases the editor resources.
    /// </summary>
    protected override void OnClosed()
    {
        // The model-change subscription is dropped first, so events raised while closing no longer
        // reach the editor. The data worker is stopped before the settings are saved.
        this.workareaModel.imethod_10(OnModelChanged);
        StopDataWorker();
        SaveCollectionSettings();
        lock (this.syncRoot)
        {
            // Running builds are marked done and detached, but not removed from the list. Any
            // callback arriving after close then returns early in OnIndexCreationCompleted.
            foreach (IndexBuildMonitor creation in indexCreations)
            {
                creation.SetIsDone(true);
                creation.RemoveCompleted(OnIndexCreationCompleted);
                creation.RemoveProgress(OnIndexCreationProgress);
            }
        }
        collectionValidationModel.Run();
        dataEditorModel.Commit();
        statViewerModel.Clear();
    }

    /// <summary>
    /// Computes the display name.
    /// </summary>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    protected override string ComputeDisplayName()
    {
        return NodeHelper.BuildNodeSummary(get_Info());
    }

    /// <summary>
    /// Sorts the data by the property selected in a grid.
    /// </summary>
    /// <param name="propertyName">
    /// The property name.
    /// </param>
    public void RemoveKey(string propertyName)
    {
        // A grid sort request replaces the order with an ascending sort on that field, for example
        // { "name" : 1 }. It then applies the query, which also switches the query on.
        this.Marker().imethod_2(string.Format("{{ \"{0}\" : 1 }}", propertyName));
        this.ApplyQuery();
    }

    /// <summary>
    /// Filters the data by the value selected in a grid.
    /// </summary>
    /// <param name="propertyName">
    /// The property name.
    /// </param>
    /// <param name="value">
    /// The value.
    /// </param>
    public void SetField(string propertyName, BsonValue value)
    {
        ViewSettings viewSettings = this.workareaModel.GetMetadataSet().GetTableEditorOptions();
        // The value is formatted with the workarea's UUID and date settings, so the generated
        // filter matches the text form used elsewhere in the editor. For example, a field "age"
        // with value 5 gives { "age" : 5 }. Applying it switches the query on.
        BsonConverter converter = new BsonConverter(UuidEncodingConverter.ToRepresentation(viewSettings.UuidEncoding), viewSettings.DateTimeFormat);
        converter.SetIndent(true);
        converter.SetObjectIdAsJson(true);
        converter.SetTimestampAsJson(true);
        this.Rule().imethod_2(string.Format("{{ \"{0}\" : {1} }}", propertyName, converter.FormatValueWithQuotes(value, true)));
        this.ApplyQuery();
    }

    /// <summary>
    /// Shows the options.
    /// </summary>
    private void ShowOptions()
    {
        this.showOptionsAction.Start();
    }

    /// <summary>
    /// Loads the collection settings.
    /// </summary>
    private void LoadCollectionSettings()
    {
        CollectionSettings documentsLayout = this.workareaModel.GetMetadataSet().GetTableEditorOptions().DbCollections.method_0(this.database.Server.Title, this.database.Title);
        ActivePageKind pageKind = this.workareaModel.GetMetadataSet().GetTableEditorOptions().OpenOnPage;
        CollectionOptions2 options = documentsLayout.FindCollection(this.collection.Title);
        if (options != null)
        {
            this.Cell().imethod_2(options.Limit);
            this.Rule().imethod_2(options.Query);
            this.Guide().imethod_2(options.Projection);
            this.Marker().imethod_2(options.Sort);
            this.Stroke().imethod_2(options.QueryLimit);
            this.Hue().imethod_2(options.QuerySkip);
            this.queryDisabled = !options.UseQuery;
            this.SetPosition(options.FilterPanelHeight);
            // The query panel is shown when it was left open or when the query was in use.
            this.SetDirtyFlag(options.ShowQueryPanel || options.UseQuery);
            // The global "open on page" setting wins. The page saved for this collection is used
            // only when that setting is Unknown, and Tabular is the fallback.
            if (pageKind == ActivePageKind.Unknown)
            {
                pageKind = options.RecentPage;
            }

            this.queryHistory.Clear();
            this.queryHistory.AddRange(options.RecentQueries);
        }

        if (pageKind == ActivePageKind.Unknown)
        {
            pageKind = ActivePageKind.Tabular;
        }

        this.activePage = ToActivePage(pageKind);
    }

    /// <summary>
    /// Saves the collection settings.
    /// </summary>
    private void SaveCollectionSettings()
    {
        CollectionSettings documentsLayout =
            this.workareaModel.GetMetadataSet().GetTableEditorOptions().DbCollections.method_0(
                this.database.Server.Title, this.database.Title);
        // A new entry is built on every save, so the stored settings for this collection are
        // replaced as a whole. That includes a copy of the current query history.
        CollectionOptions2 map = new CollectionOptions2();
        map.CollectionName = this.collection.Title;
        map.Limit = this.Cell().imethod_1();
        map.Query = this.Rule().imethod_1();
        map.Projection = this.Guide().imethod_1();
        map.Sort = this.Marker().imethod_1();
        map.QueryLimit = this.Stroke().imethod_1();
        map.QuerySkip = this.Hue().imethod_1();
        map.UseQuery = !this.queryDisabled;
        map.FilterPanelHeight = this.Position();
        map.ShowQueryPanel = this.IsDirtyFlag();
        map.RecentPage = ToActivePageKind(this.activePage);
        map.RecentQueries.AddRange(this.queryHistory);
        documentsLayout.SaveCollection(map);
    }

    /// <summary>
    /// Exports the data.
    /// </summary>
    private void ExportData()
    {
        // With the query off, the whole collection is exported. Otherwise an empty query,
        // projection or sort text is passed as null, meaning no filter, no projection or no order.
        // Parse errors are logged and nothing is exported.
        if (this.queryDisabled)
        {
            this.exportDataAction.OnEntityAdded(this.collection);
            return;
        }

        try
        {
            BsonDocument query = BsonConverter.IsEmptyDocument(this.Rule().imethod_1()) ? null : this.ParseQuery();
            BsonDocument projection = BsonConverter.IsEmptyDocument(this.Guide().imethod_1()) ? null : this.ParseProjection();
            BsonDocument sortBy = BsonConverter.IsEmptyDocument(this.Marker().imethod_1()) ? null : this.ParseOrder();
            this.exportDataAction.OnEntityChanged(
                this.collection,
                query,
                projection,
                sortBy);
        }
        catch (Exception ex)
        {
            this.errorDialog.LogError(ex);
        }
    }

    /// <summary>
    /// Imports a file.
    /// </summary>
    private void ImportFile()
    {
        this.importFileAction.Execute(this.database, this.collection);
    }

    /// <summary>
    /// Copies the collection.
    /// </summary>
    private void CopyCollection()
    {
        this.copyCollectionsAction.Execute(this.database, this.collection.Title);
    }

    /// <summary>
    /// Duplicates the collection.
    /// </summary>
    private void DuplicateTable()
    {
        this.duplicateTableAction.Execute(this.collection);
    }

    /// <summary>
    /// Loads the next portion of data.
    /// </summary>
    private void LoadMoreData()
    {
        this.LoadData(true);
    }

    /// <summary>
    /// Handles a change of the workarea model.
    /// </summary>
    /// <param name="viewModel">
    /// The view model.
    /// </param>
    /// <param name="changeType">
    /// The change type.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// </exception>
    private void OnModelChanged(ITreeNode viewModel, ModelChangeKind changeType)
    {
        // Changes to the database close the editor only when it is removed or no longer open.
        if (viewModel is IMongoRepository
            && viewModel == this.database)
        {
            if (this.database.IsEnabled && changeType != ModelChangeKind.Removed)
            {
                return;
            }

            this.Release();
        }
        else if (viewModel == this.collection)
        {
            // For the collection itself, Added is ignored and Removed closes the editor. Changed
            // and Refreshed reload the active page non-silently, so data is fetched even when
            // loading on open is disabled. Any other kind throws.
            switch (changeType)
            {
                case ModelChangeKind.Added:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("changeType");
                case ModelChangeKind.Removed:
                    this.Release();
                    return;
                case ModelChangeKind.Changed:
                case ModelChangeKind.Refreshed:
                    this.ViewActivePage(true, false);
                    return;
            }
        }
    }

    /// <summary>
    /// Raises the editor event.
    /// </summary>
    /// <param name="editorEvent">
    /// The event type.
    /// </param>
    /// <param name="argument">
    /// The argument.
    /// </param>
    private void RaiseEditorEvent(TableEditorEvent editorEvent, object argument = null)
    {
        if (this.pageChangedHandler != null)
        {
            var host = new TaskArguments(editorEvent, argument);
            this.pageChangedHandler(host);
        }
    }

    /// <summary>
    /// The update indexes.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    private bool UpdateIndexes()
    {
        try
        {
            // The selection is remembered by name and restored after the list is rebuilt, because
            // the rebuilt items are new objects.
            string selectedName = this.selectedIndex == null ? string.Empty : this.selectedIndex.Name;
            this.selectedIndex = null;
            this.indexes.Clear();
            foreach (IRecordEntry entry in this.collection.Results())
            {
                SolbeDex.MongoDB.Common.TableEditorIndex item = this.CreateIndexItem(entry.Record(), false);
                this.indexes.Add(item);
                if (item.Name == selectedName)
                {
                    this.selectedIndex = item;
                }
            }

            object lockObject = syncRoot;
            bool lockTaken = false;
            try
            {
                // This is equivalent to a lock statement on syncRoot: the lock is released only if
                // it was actually taken.
                System.Threading.Monitor.Enter(lockObject, ref lockTaken);
                // Builds still in progress replace a server entry of the same name and are added
                // at the end. They carry their progress and any error text.
                foreach (IndexBuildMonitor creation in this.indexCreations)
                {
                    SolbeDex.MongoDB.Common.TableEditorIndex creatingIndex = this.CreateIndexItem(creation.Properties(), true);
                    creatingIndex.CreationProgress = creation.ProgressPercent();
                    if (creation.Error() != null)
                    {
                        creatingIndex.IndexError = creation.Error().Message;
                    }

                    var position = this.indexes.FindIndex(_ => _.Name == creatingIndex.Name);
                    if (position != -1)
                    {
                        this.indexes.RemoveAt(position);
                    }

                    this.indexes.Add(creatingIndex);
                    if (creatingIndex.Name == selectedName)
                    {
                        this.selectedIndex = creatingIndex;
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockObject);
                }
            }

            // If the remembered index is gone, the first index is selected; with an empty list the
            // selection stays null.
            if (this.selectedIndex == null
                && this.indexes.Count != 0)
            {
                this.selectedIndex = this.indexes[0];
            }
        }
        catch (Exception ex)
        {
            this.errorDialog.LogError(ex);
            return false;
        }

        return true;
    }

    /// <summary>
    /// The update validator fields.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    private bool UpdateValidator()
    {
        // When validators are supported, an empty validator document is shown as empty text rather
        // than "{}". When they are not supported, the fields are cleared and disabled.
        if (this.IsBusy())
        {
            this.Overlay().imethod_2(
                this.collection.Options.ExtraOptions.ElementCount == 0
                    ? string.Empty
                    : new BsonConverter().ToJson(this.collection.Options.ExtraOptions));
            this.Scroll().imethod_2(ValidationLevelMapper.FormatLevel(this.collection.Options.Direction));
            this.Wheel().imethod_2(ValidationActionMapper.FormatLevel(this.collection.Options.Kind));
            this.Overlay().method_0(true);
            this.Scroll().method_0(true);
            this.Wheel().method_0(true);
        }
        else
        {
            this.Overlay().imethod_2(string.Empty);
            this.Overlay().method_0(false);
            this.Scroll().method_0(false);
            this.Wheel().method_0(false);
        }

        // The mapper feed is always emptied. It is refilled only when the server supports it.
        this.Document().Flush();

        if (this.IsReady2())
        {
            this.Document().AddMapper(this.collection.Options.Collation);
        }

        return true;
    }

    /// <summary>
    /// Creates the index list item.
    /// </summary>
    /// <param name="index">
    /// The index.
    /// </param>
    /// <param name="canView">
    /// The can view.
    /// </param>
    /// <returns>
    /// The <see cref="TableEditorIndex"/>.
    /// </returns>
    private SolbeDex.MongoDB.Common.TableEditorIndex CreateIndexItem(IndexModel index, bool canView)
    {
        var item = new SolbeDex.MongoDB.Common.TableEditorIndex(canView)
               {
                   Name = index.Name(),
                   Sparse = index.Enabled(),
                   Unique = index.Sparse(),
                   Version = index.Limit(),
                   Keys = string.Empty,
                   IndexType = index.Kind() != Enum15.RegularIndex
                                   ? IndexTypeFormatter.Format(index.Kind())
                                   : string.Empty,
                   TextOptions =
                   {
                       DefaultLanguage = index.TextOptions().DefaultLanguage(),
                       LanguageOverride = index.TextOptions().LanguageOverride()
                   },
                   GeoHaystackOptions =
                   {
                       BucketSize = index.ExpireAfter().BucketSize()
                   },
                   TwoDIndexOptions =
                   {
                       Bits = index.GeoOptions().Bits(),
                       Min = index.GeoOptions().Min(),
                       Max = index.GeoOptions().Max()
                   }
               };
        foreach (BsonElementEntry key in index.Keys())
        {
            if (item.Keys != string.Empty)
            {
                item.Keys += ", ";
            }

            item.Keys += key.ToString();
        }

        return item;
    }

    /// <summary>
    /// Loads the collection statistics.
    /// </summary>
    private void LoadStats()
    {
        List<BsonDocument> results;
        try
        {
            // statsLoaded is set only on success, so a failed load is retried on the next visit.
            // On failure the viewer is given null.
            results = new List<BsonDocument> { this.collection.Document() };
            this.statsLoaded = true;
        }
        catch (Exception ex)
        {
            results = null;
            this.errorDialog.LogError(ex);
        }

        this.statViewerModel.SetDocuments(results);
    }

    /// <summary>
    /// The view active page.
    /// </summary>
    /// <param name="inputChanged">
    /// The input Changed.
    /// </param>
    /// <param name="silent">
    /// The silent.
    /// </param>
    private void ViewActivePage(bool inputChanged, bool silent)
    {
        // The title is set to "database.collection" on every view, so a rename shows up after the
        // next refresh.
        this.SetTitle(this.database.Title + "." + this.collection.Title);
        this.Separator().imethod_2(this.collection.Title);
        switch (this.activePage)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case SolbeDex.MongoDB.Common.TableEditorActivePage.TABLE_DATA_COLUMN_INFO_ACTIVE:
                // While the fields are filled from the server, updatingValidator makes
                // OnValidatorChanged ignore the change notifications, so a reload does not mark
                // the validator as edited.
                this.updatingValidator = true;
                try
                {
                    if (inputChanged || !this.infoPageLoaded)
                    {
                        var indexesUpdated = this.UpdateIndexes();
                        this.RaiseEditorEvent(TableEditorEvent.TableIndexChanged);
                        // The page counts as loaded only when both steps succeed, so a failed load
                        // is retried on the next visit. The changed flag is cleared either way,
                        // because the fields now show the server state.
                        if (indexesUpdated && this.UpdateValidator())
                        {
                            this.infoPageLoaded = true;
                        }

                        this.validatorChanged = false;
                    }
                }
                finally
                {
                    this.updatingValidator = false;
                }

                break;
            
            case SolbeDex.MongoDB.Common.TableEditorActivePage.DATA_ACITVE:
                // Silent means the data page is not fetched. This happens on opening, or on
                // switching pages, when document loading on open is disabled.
                if (silent)
                {
                    break;
                }

                // A page switch keeps data that is already loaded. Only changed input, such as a
                // refresh, an applied or discarded query, or a collection change, reloads it.
                if (!inputChanged
                    && this.dataLoaded)
                {
                    break;
                }

                // A fresh load starts from the beginning; only LoadMoreData keeps and advances
                // skip.
                this.skip = 0;
                this.LoadData(false);
                break;
            case SolbeDex.MongoDB.Common.TableEditorActivePage.INDEX_ACTIVE:
                if (inputChanged || !this.statsLoaded)
                {
                    this.LoadStats();
                    this.RaiseEditorEvent(TableEditorEvent.StatsRequested);
                }
                break;
            case SolbeDex.MongoDB.Common.TableEditorActivePage.COLLECTION_VALIDATOR_ACTIVE:
                break;
            
        }

        this.UpdateCommandStates();
    }

    /// <summary>
    /// Starts loading the data.
    /// </summary>
    /// <param name="loadMore">
    /// Whether the next portion is loaded.
    /// </param>
    private void LoadData(bool loadMore)
    {
        IEnumerable<string> fieldNames = null;
        // The projection is parsed before any loading state changes. A bad projection then only
        // logs a message and leaves the previous data and commands as they were.
        if (!this.queryDisabled)
        {
            try
            {
                fieldNames = this.GetProjectionFields();
            }
            catch (Exception ex)
            {
                this.errorDialog.LogMessage(ex.Message);
                return;
            }
        }

        this.documentsFetched = 0;
        this.documentsShown = 0;
        this.isLoading = true;
        this.cancelAllowed = false;
        this.Heading().imethod_2("Retrieving data from server...");
        this.dataEditorModel.GetWriterAlt().imethod_2(this.queryDisabled ? "Query: OFF" : "Query: ON");

        if (!this.queryDisabled)
        {
            // This keeps the query history most-recent-first. If the current query is already at
            // the front, nothing changes and no history event is raised. A matching entry further
            // down is moved to the front, and a new query is inserted there.
            int num = this.queryHistory.FindIndex(IsCurrentQuery);
            if (num != 0)
            {
                if (num != -1)
                {
                    this.queryHistory.RemoveAt(num);
                }

                this.queryHistory.Insert(
                    0,
                    new FindOptions
                        {
                            Query = this.Rule().imethod_1(),
                            Projection = this.Guide().imethod_1(),
                            Order = this.Marker().imethod_1(),
                            Limit = this.Stroke().imethod_1(),
                            Skip = this.Hue().imethod_1()
                        });
                // The history keeps at most 15 entries; the oldest are dropped from the end.
                while (this.queryHistory.Count > 15)
                {
                    this.queryHistory.RemoveAt(this.queryHistory.Count - 1);
                }

                if (this.indexChangedHandler != null)
                {
                    this.indexChangedHandler();
                }
            }
        }

        this.dataEditorModel.SetIndexes(this.database.Server, fieldNames);
        this.RaiseEditorEvent(TableEditorEvent.DataLoadingStarted);
        this.UpdateCommandStates();
        this.dataWorker = new System.ComponentModel.BackgroundWorker
                                {
                                    WorkerSupportsCancellation = true,
                                    WorkerReportsProgress = true
                                };
        this.dataWorker.RunWorkerCompleted += this.DataWorkerRunWorkerCompleted;
        this.dataWorker.ProgressChanged += this.DataWorkerProgressChanged;
        this.dataWorker.DoWork += this.DataWorkerDoWork;
        this.dataWorker.RunWorkerAsync(loadMore);
    }

    /// <summary>
    /// Gets the fields included by the projection.
    /// </summary>
    /// <returns>
    /// The <see cref="IEnumerable&lt;string&gt;" />.
    /// </returns>
    /// <exception cref="Exception">
    /// </exception>
    private IEnumerable<string> GetProjectionFields()
    {
        var list = new List<string>();
        if (BsonConverter.IsEmptyDocument(Guide().imethod_1()))
        {
            return list;
        }

        foreach (BsonElement element in this.ParseProjection())
        {
            // Only an Int32 zero excludes a field here. For example, { a: 1, b: 0, c: true } lists
            // a and c.
            if (!element.Value.IsInt32 || element.Value.AsInt32 != 0)
            {
                list.Add(element.Name);
            }
        }

        return list;
    }

    /// <summary>
    /// The check order.
    /// </summary>
    /// <returns>
    /// The <see cref="BsonDocument"/>.
    /// </returns>
    /// <exception cref="Exception">
    /// </exception>
    private BsonDocument ParseOrder()
    {
        try
        {
            // Parse failures are wrapped with a message that names the field, for display to the
            // user.
            return BsonConverter.ParseLenientDocument(this.Marker().imethod_1());
        }
        catch (Exception ex)
        {
            throw new DetailedException("Unable to parse order JSON.", ex);
        }
    }

    /// <summary>
    /// The check projection.
    /// </summary>
    /// <returns>
    /// The <see cref="BsonDocument"/>.
    /// </returns>
    /// <exception cref="Exception">
    /// </exception>
    private BsonDocument ParseProjection()
    {
        try
        {
            return BsonConverter.ParseLenientDocument(this.Guide().imethod_1());
        }
        catch (Exception ex)
        {
            throw new DetailedException("Unable to parse projection JSON.", ex);
        }
    }

    /// <summary>
    /// The check query.
    /// </summary>
    /// <returns>
    /// The <see cref="BsonDocument"/>.
    /// </returns>
    /// <exception cref="Exception">
    /// </exception>
    private BsonDocument ParseQuery()
    {
        try
        {
            return BsonConverter.ParseLenientDocument(this.Rule().imethod_1());
        }
        catch (Exception ex)
        {
            throw new DetailedException("Unable to parse query JSON.", ex);
        }
    }

    /// <summary>
    /// The update data field names.
    /// </summary>
    /// <param name="elements">
    /// The elements.
    /// </param>
    private void UpdateDataFieldNames(IEnumerable<BsonElement> elements)
    {
        foreach (BsonElement element in elements)
        {
            // Keying by name keeps each field name once, in sorted order.
            this.dataFieldNames[element.Name] = element.Name;
        }
    }

    /// <summary>
    /// The data loader thread on progress changed.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void DataWorkerProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        // This handler runs through the BackgroundWorker's progress event. documentsShown counts
        // documents handed to the grid, while documentsFetched counts documents read by the
        // worker.
        var progressResult = (List<BsonDocument>)e.UserState;
        this.documentsShown += progressResult.Count;
        this.Heading().imethod_2(string.Format("Documents fetched: {0}, skipped: {1}", this.documentsShown, this.skip));
        this.dataEditorModel.SetDocumentList(progressResult);
    }

    /// <summary>
    /// The data loader thread on completed.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void DataWorkerRunWorkerCompleted(
        object sender,
        System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // The worker is detached first, so isLoading is already false when UpdateCommandStates
        // runs below.
        this.StopDataWorker();
        string error = string.Empty;
        string summary = string.Empty;
        // DoWork catches all exceptions and never sets e.Cancel, so reading e.Result here does not
        // throw. A stored exception is shown as the error; otherwise the fetched count becomes the
        // summary.
        if (e.Result is Exception)
        {
            error = ((Exception)e.Result).Message;
        }
        else
        {
            summary =
                string.Format("Documents fetched: {0}, skipped: {1}", this.documentsFetched, this.skip);
        }

        this.dataLoaded = true;
        this.dataEditorModel.RenameCollection(error, summary);
        this.RaiseEditorEvent(TableEditorEvent.DataLoadingCompleted, error);
        this.UpdateCommandStates();
    }

    /// <summary>
    /// Aborts the data loading.
    /// </summary>
    private void AbortDataLoading()
    {
        // Once enumeration has begun, the worker is cancelled cooperatively and finishes through
        // the normal completion path. Before that point it is detached at once and the abort is
        // reported directly.
        if (this.cancelAllowed)
        {
            this.dataWorker.CancelAsync();
        }
        else
        {
            this.StopDataWorker();
            this.dataEditorModel.RenameCollection("Aborted by user request.", string.Empty);
            this.RaiseEditorEvent(TableEditorEvent.DataLoadingCompleted, "Aborted by user request.");
        }

        this.UpdateCommandStates();
    }

    /// <summary>
    /// Stops the data worker.
    /// </summary>
    private void StopDataWorker()
    {
        if (this.dataWorker == null)
        {
            return;
        }

        this.isLoading = false;
        // The handlers are removed before cancelling. An abandoned worker that is still running
        // can then no longer report progress or completion into this presenter or into a newer
        // load.
        this.dataWorker.RunWorkerCompleted -= DataWorkerRunWorkerCompleted;
        this.dataWorker.ProgressChanged -= DataWorkerProgressChanged;
        this.dataWorker.DoWork -= DataWorkerDoWork;
        if (this.dataWorker.IsBusy)
        {
            this.dataWorker.CancelAsync();
        }

        // Clearing the reference makes repeated calls no-ops and lets LoadData start a fresh
        // worker.
        this.dataWorker = null;
    }

    /// <summary>
    /// Selects the index by name.
    /// </summary>
    /// <param name="indexName">
    /// The index name.
    /// </param>
    private void SelectIndex(string indexName)
    {
        this.UpdateIndexes();

        var tableEditorIndex = this.indexes.Find(_ => _.Name == indexName);

        if (tableEditorIndex != null)
        {
            this.selectedIndex = tableEditorIndex;
            this.RaiseEditorEvent(TableEditorEvent.TableIndexChanged);
        }
    }

    /// <summary>
    /// Starts creating a new index.
    /// </summary>
    /// <param name="newIndex">
    /// The new index.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool OnIndexCreating(IndexModel newIndex)
    {
        // The name is checked against the list shown, which includes builds still in progress.
        if (this.indexes.Find(_ => _.Name == newIndex.Name()) != null)
        {
            this.errorDialog.LogMessage(string.Format("Index '{0}' already exists.", newIndex.Name()));
            return false;
        }

        var creation = new IndexBuildMonitor(this.collection, newIndex);
        creation.AddCompleted(this.OnIndexCreationCompleted);
        creation.AddProgress(this.OnIndexCreationProgress);
        bool waitDialogNeeded = false;

        // The creation is registered and started under the lock. OnIndexCreationCompleted takes
        // the same lock, so a completion raised on another thread waits until this method has
        // decided how to handle the build.
        lock (this.syncRoot)
        {
            this.AddIndexCreation(creation);
            creation.Start();
            // If the build ends within the WaitForCompletion(1000) wait, it is unregistered here
            // and selected by the name returned in the result. A background build still running is
            // selected at once and reports through the progress handler. A foreground build still
            // running needs the wait dialog.
            if (creation.WaitForCompletion(1000))
            {
                this.RemoveIndexCreation(creation);
                if (creation.Error() != null)
                {
                    this.errorDialog.LogMessage(creation.Error().Message);
                    return false;
                }

                this.SelectIndex(creation.Result().Title);
            }
            else if (newIndex.Background())
            {
                this.SelectIndex(newIndex.Name());
            }
            else
            {
                waitDialogNeeded = true;
            }
        }

        // The wait dialog is counted after the lock is released. OnIndexCreationCompleted takes
        // the lock before Decrement, so holding it here while the dialog is up could keep the
        // completion from being handled.
        if (waitDialogNeeded)
        {
            this.indexCreatingWaitDialogAction.Increment();
        }

        this.UpdateCommandStates();
        return true;
    }

    /// <summary>
    /// Handles a finished index creation.
    /// </summary>
    /// <param name="creation">
    /// The index creation.
    /// </param>
    private void OnIndexCreationCompleted(IndexBuildMonitor creation)
    {
        lock (this.syncRoot)
        {
            // A creation already marked done is ignored. That covers builds unregistered after the
            // initial wait and builds left behind when the editor closed, so no Decrement is made
            // for them.
            if (creation.IsDone())
            {
                return;
            }

            this.indexCreatingWaitDialogAction.Decrement();
            // Errors are shown in a message only for foreground builds.
            if (creation.Error() != null
                && !creation.Properties().Background())
            {
                this.errorDialog.LogMessage(creation.Error().Message);
            }

            // A failed background build is still registered when UpdateIndexes runs below, so its
            // error text is carried onto its list item.
            if (creation.Error() == null
                || !creation.Properties().Background())
            {
                this.RemoveIndexCreation(creation);
            }

            this.UpdateIndexes();
            this.RaiseEditorEvent(TableEditorEvent.TableIndexChanged);
            this.UpdateCommandStates();
            this.RemoveIndexCreation(creation);
        }
    }

    /// <summary>
    /// Reports the index creation progress.
    /// </summary>
    /// <param name="creation">
    /// The index creation.
    /// </param>
    private void OnIndexCreationProgress(IndexBuildMonitor creation)
    {
        // Background builds report progress to subscribers together with the index name.
        // Foreground builds move the wait dialog instead.
        if (creation.Properties().Background())
        {
            if (this.savingHandler != null)
            {
                this.savingHandler(
                    creation.Properties().Name(),
                    creation.ProgressPercent());
            }
        }
        else
        {
            this.indexCreatingWaitDialogAction.SetCount(creation.ProgressPercent());
        }
    }

    /// <summary>
    /// Adds the index creation.
    /// </summary>
    /// <param name="creation">
    /// The index creation.
    /// </param>
    private void AddIndexCreation(IndexBuildMonitor creation)
    {
        this.indexCreations.Add(creation);
    }

    /// <summary>
    /// Removes the index creation.
    /// </summary>
    /// <param name="creation">
    /// The index creation.
    /// </param>
    private void RemoveIndexCreation(IndexBuildMonitor creation)
    {
        // The creation is marked done first, so a completion callback racing with this removal
        // returns early.
        creation.SetIsDone(true);
        creation.RemoveCompleted(this.OnIndexCreationCompleted);
        creation.RemoveProgress(this.OnIndexCreationProgress);
        // The Contains check lets this run more than once for the same creation, as
        // OnIndexCreationCompleted does.
        if (this.indexCreations.Contains(creation))
        {
            this.indexCreations.Remove(creation);
        }
    }

    /// <summary>
    /// The update command states.
    /// </summary>
    private void UpdateCommandStates()
    {
        IDocument loadMore = this.Row();
        IDocument export = this.Tile();
        IDocument abort = this.Lane();

        bool isDataPage = this.activePage
                          == SolbeDex.MongoDB.Common.TableEditorActivePage.DATA_ACITVE;
        // Load more and export need loaded data and no load in progress. Abort is open only while
        // loading. The data limit can be edited only with the query off, because the query limit
        // applies otherwise.
        this.Cell().imethod_5(isDataPage);
        abort.SetIsDirty(isDataPage);
        export.SetIsDirty(isDataPage);
        loadMore.SetIsDirty(isDataPage);
        this.Row().SetIsOpen(this.dataLoaded && !this.isLoading);
        this.Tile().SetIsOpen(this.dataLoaded && !this.isLoading);
        this.Gap().SetIsOpen(!this.isLoading);
        this.Span().SetIsOpen(!this.isLoading);
        this.Slot().SetIsOpen(!this.isLoading);
        this.Cell().method_0(!this.isLoading && this.queryDisabled);
        this.Lane().SetIsOpen(this.isLoading);
        this.Grid().SetIsOpen(!this.isLoading);
        this.Caret().SetIsOpen(!this.isLoading);
        this.Cursor().SetIsOpen(!this.isLoading && !this.queryDisabled);
        this.Selector().imethod_2(
            this.queryDisabled ? "应用查询点击请求数据" : "要丢弃查询，请单击“丢弃”查询");
        this.Column().SetIsOpen(this.selectedIndex != null && !this.selectedIndex.IsCreatingNow);
        // Saving the validator needs server support and the information page, and it is enabled
        // only after the fields have been edited.
        this.Hatch().SetIsDirty(
            this.CanEditValidator() && this.activePage == SolbeDex.MongoDB.Common.TableEditorActivePage.TABLE_DATA_COLUMN_INFO_ACTIVE);
        this.Hatch().SetIsOpen(this.Hatch().GetIsDirty() && this.validatorChanged);
    }

    /// <summary>
    /// The show data without query.
    /// </summary>
    private void DiscardQuery()
    {
        // Both commands force a reload of the active page, because the query switch changes what
        // the data page shows.
        this.queryDisabled = true;
        this.ViewActivePage(true, false);
    }

    /// <summary>
    /// The apply data query.
    /// </summary>
    private void ApplyQuery()
    {
        this.queryDisabled = false;
        this.ViewActivePage(true, false);
    }

    /// <summary>
    /// The convert active page.
    /// </summary>
    /// <param name="pageKind">
    /// The page kind.
    /// </param>
    /// <returns>
    /// The <see cref="SolbeDex.MongoDB.Common.TableEditorActivePage"/>.
    /// </returns>
    /// <exception cref="ArgumentOutOfRangeException">
    /// </exception>
    private static SolbeDex.MongoDB.Common.TableEditorActivePage ToActivePage(ActivePageKind pageKind)
    {
        switch (pageKind)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ActivePageKind.Tabular:
                return SolbeDex.MongoDB.Common.TableEditorActivePage.TABLE_DATA_COLUMN_INFO_ACTIVE;
            case ActivePageKind.Data:
                return SolbeDex.MongoDB.Common.TableEditorActivePage.DATA_ACITVE;
            case ActivePageKind.Index:
                return SolbeDex.MongoDB.Common.TableEditorActivePage.INDEX_ACTIVE;
            case ActivePageKind.CollectionValidator:
                return SolbeDex.MongoDB.Common.TableEditorActivePage.COLLECTION_VALIDATOR_ACTIVE;
        }
    }

    /// <summary>
    /// The convert active page to the settings page kind.
    /// </summary>
    /// <param name="tableEditorActivePage">
    /// The table Editor Active Page.
    /// </param>
    /// <returns>
    /// The <see cref="ActivePageKind"/>.
    /// </returns>
    private static ActivePageKind ToActivePageKind(SolbeDex.MongoDB.Common.TableEditorActivePage tableEditorActivePage)
    {
        switch (tableEditorActivePage)
        {
            default:
                throw new ArgumentOutOfRangeException();
            case SolbeDex.MongoDB.Common.TableEditorActivePage.TABLE_DATA_COLUMN_INFO_ACTIVE:
                return ActivePageKind.Tabular;
            case SolbeDex.MongoDB.Common.TableEditorActivePage.DATA_ACITVE:
                return ActivePageKind.Data;
            case SolbeDex.MongoDB.Common.TableEditorActivePage.INDEX_ACTIVE:
                return ActivePageKind.Index;
            case SolbeDex.MongoDB.Common.TableEditorActivePage.COLLECTION_VALIDATOR_ACTIVE:
                return ActivePageKind.CollectionValidator;
        }
    }
    


    /// <summary>
    /// Renames the collection.
    /// </summary>
    private void RenameTable()
    {
        this.renameTableAction.Execute(this.collection);
    }

    /// <summary>
    /// Views the selected index.
    /// </summary>
    private void ViewIndex()
    {
        this.viewIndexAction.AssignName(this.collection, this.selectedIndex.Name);
    }

    /// <summary>
    /// The save validator.
    /// </summary>
    private void SaveValidator()
    {
        try
        {
            this.database.InsertRecord(
                this.collection,
                BsonConverter.ParseLenientDocument(this.Overlay().imethod_1()),
                ValidationLevelConverter.ParseMode(this.Scroll().imethod_1()),
                LogLevelConverter.ParseLevel(this.Wheel().imethod_1()));
            this.validatorChanged = false;
        }
        catch (Exception ex)
        {
            this.errorDialog.LogMessage(ex.Message);
        }

        this.UpdateCommandStates();
    }

    /// <summary>
    /// The data loader thread on do work.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void DataWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // The field names are cleared at the start of every load, including "load more".
        // Afterwards they list only the fields seen in this load.
        this.dataFieldNames.Clear();
        System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;
        try
        {
            bool loadMore = (bool)e.Argument;
            MongoCollection<BsonDocument> mongoCollection = this.collection.Collection();
            // Cancellation is checked before the cursor is built and again before enumeration. A
            // cancel raised while cancelAllowed was still false is honoured as early as possible.
            if (worker.CancellationPending)
            {
                throw new UserAbortException();
            }

            MongoCursor<BsonDocument> cursor;
            if (this.queryDisabled)
            {
                cursor = mongoCollection.FindAll();
                if (this.Cell().imethod_1() > 0)
                {
                    cursor = cursor.SetLimit(this.Cell().imethod_1());
                    // With the query off, skip starts at 0 (ViewActivePage resets it) and grows by
                    // the data limit on each "load more". For example, with a limit of 50 the
                    // loads skip 0, 50 and then 100. A limit of 0 or less reads the whole
                    // collection, and "load more" then never advances skip.
                    if (loadMore)
                    {
                        this.skip += this.Cell().imethod_1();
                    }
                }
            }
            else
            {
                cursor = BsonConverter.IsEmptyDocument(this.Rule().imethod_1())
                              ? mongoCollection.FindAll()
                              : mongoCollection.Find(new QueryDocument(this.ParseQuery()));
                if (!BsonConverter.IsEmptyDocument(this.Guide().imethod_1()))
                {
                    cursor = cursor.SetFields(new FieldsDocument(this.ParseProjection()));
                }

                if (!BsonConverter.IsEmptyDocument(this.Marker().imethod_1()))
                {
                    cursor = cursor.SetSortOrder(new SortByDocument(this.ParseOrder()));
                }

                // With the query on, the query limit is always applied, including on "load more".
                cursor = cursor.SetLimit(this.Stroke().imethod_1());
                // With the query on, the first load starts at the query skip and each "load more"
                // adds the query limit. For example, skip 10 and limit 20 give loads at 10, 30 and
                // 50.
                if (loadMore)
                {
                    this.skip += this.Stroke().imethod_1();
                }
                else
                {
                    this.skip = this.Hue().imethod_1();
                }
            }

            if (this.skip > 0)
            {
                // The skip is only applied when it is positive.
                cursor = cursor.SetSkip(this.skip);
            }

            if (worker.CancellationPending)
            {
                throw new UserAbortException();
            }

            // Only from this point, when the cursor is about to be enumerated, does
            // AbortDataLoading ask the worker to cancel. Before it, an abort detaches the worker
            // instead and lets it run on unobserved.
            this.cancelAllowed = true;
            var elements = new List<BsonDocument>();
            // Documents go to the UI in batches of 100. After each report a new list is started,
            // because the list just reported is still read by DataWorkerProgressChanged on the UI
            // side. The short sleep after each batch gives the UI thread time to handle the report
            // before the next batch arrives.
            foreach (BsonDocument document in cursor)
            {
                if (worker.CancellationPending)
                {
                    break;
                }

                this.UpdateDataFieldNames(document);
                this.documentsFetched++;
                elements.Add(document);
                if (elements.Count == 100)
                {
                    worker.ReportProgress(0, elements);
                    elements = new List<BsonDocument>();
                    System.Threading.Thread.Sleep(20);
                }
            }

            // This sends the last partial batch. For example, 250 documents are reported as 100,
            // 100 and then 50 here. With no documents at all, one empty list is still reported, so
            // the grid gets an update and the status text gets set.
            if (elements.Count != 0
                || this.documentsFetched == 0)
            {
                worker.ReportProgress(0, elements);
            }
        }
        catch (Exception ex)
        {
            // Every failure, including a user abort, is handed to the completion handler as the
            // result instead of being thrown. e.Error therefore stays null, and the completion
            // handler shows the message from e.Result.
            e.Result = ex;
        }
    }

    /// <summary>
    /// Marks the validator as changed.
    /// </summary>
    private void OnValidatorChanged(string value)
    {
        if (this.updatingValidator)
        {
            return;
        }

        this.validatorChanged = true;
        this.UpdateCommandStates();
    }

    /// <summary>
    /// The check whether documents are loaded on opening.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool IsDocumentLoadingDisabled()
    {
        return this.workareaModel.GetMetadataSet().GetTableEditorOptions().DontLoadDocuments;
    }

    /// <summary>
    /// The check whether the validator can be edited.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool CanEditValidator()
    {
        return this.database.Server.ServerVersion.IsAtLeast3_2();
    }

    /// <summary>
    /// The show current data.
    /// </summary>
    private void Refresh()
    {
        this.ViewActivePage(true, false);
    }

    /// <summary>
    /// Checks whether the history entry matches the current query.
    /// </summary>
    /// <param name="entry">
    /// The query history entry.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool IsCurrentQuery(FindOptions entry)
    {
        // Entries match on exact text, so the same query typed with different spacing is stored as
        // a separate history entry.
        return entry.Query == this.Rule().imethod_1()
               && entry.Projection == this.Guide().imethod_1()
               && entry.Order == this.Marker().imethod_1()
               && entry.Limit == this.Stroke().imethod_1()
               && entry.Skip == this.Hue().imethod_1();
    }
}
