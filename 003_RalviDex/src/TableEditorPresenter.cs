using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using SolbeDex.MongoDB.Common;

/// <summary>
/// The collection editor presenter.
/// </summary>
internal class TableEditorPresenter : ViewModelBase, IListBoxModel, ICursorReader, IFieldSetter, IKeyRemover, IStyledControl
{
    /// <summary>
    /// The lock guarding index creations.
    /// </summary>
    private readonly object syncRoot = new object();

    /// <summary>
    /// The collection name.
    /// </summary>
    private StringValue collectionName;

    /// <summary>
    /// The rename collection command.
    /// </summary>
    private readonly IToggleControl renameTableCommand;

    /// <summary>
    /// The save validator command.
    /// </summary>
    private readonly IToggleControl saveValidatorCommand;

    /// <summary>
    /// The validator text.
    /// </summary>
    private readonly StringValue validatorText;

    /// <summary>
    /// The validation level list.
    /// </summary>
    private readonly StringListValue validationLevelList;

    /// <summary>
    /// The validation action list.
    /// </summary>
    private readonly StringListValue validationActionList;

    /// <summary>
    /// The mapper feed.
    /// </summary>
    private readonly IDocumentSink mapperFeed;

    /// <summary>
    /// The workarea model.
    /// </summary>
    private readonly IWorkspace workareaModel;

    /// <summary>
    /// The stat viewer model.
    /// </summary>
    private readonly IDocumentBatch statViewerModel;

    /// <summary>
    /// The data editor model.
    /// </summary>
    private readonly IQueryExecutor dataEditorModel;

    /// <summary>
    /// The error dialog.
    /// </summary>
    private readonly IErrorLogger errorDialog;

    /// <summary>
    /// The confirmation dialog.
    /// </summary>
    private readonly ISettingLookup confirmationDialog;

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
    private readonly IEventBus exportDataAction;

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
    private readonly IChangeSource collectionValidationModel;

    /// <summary>
    /// The export data command.
    /// </summary>
    private IToggleControl exportDataCommand;

    /// <summary>
    /// The duplicate table command.
    /// </summary>
    private IToggleControl duplicateTableCommand;

    /// <summary>
    /// The copy collection command.
    /// </summary>
    private IToggleControl copyCollectionCommand;

    /// <summary>
    /// The import file command.
    /// </summary>
    private readonly IToggleControl importFileCommand;

    /// <summary>
    /// The abort data loading command.
    /// </summary>
    private IToggleControl abortCommand;

    /// <summary>
    /// The status text.
    /// </summary>
    private StringValue statusText;

    /// <summary>
    /// The show options command.
    /// </summary>
    private IToggleControl showOptionsCommand;

    /// <summary>
    /// The query text.
    /// </summary>
    private StringValue queryText;

    /// <summary>
    /// The projection text.
    /// </summary>
    private StringValue projectionText;

    /// <summary>
    /// The order text.
    /// </summary>
    private StringValue orderText;

    /// <summary>
    /// The apply query command.
    /// </summary>
    private IToggleControl applyQueryCommand;

    /// <summary>
    /// The discard query command.
    /// </summary>
    private IToggleControl discardQueryCommand;

    /// <summary>
    /// The query hint.
    /// </summary>
    private readonly StringValue queryHint;

    /// <summary>
    /// The query limit.
    /// </summary>
    private readonly IntSetting queryLimit;

    /// <summary>
    /// The query skip.
    /// </summary>
    private readonly IntSetting querySkip;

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
    private IToggleControl refreshCommand;

    /// <summary>
    /// The view index command.
    /// </summary>
    private readonly IToggleControl viewIndexCommand;

    /// <summary>
    /// The load more data command.
    /// </summary>
    private IToggleControl loadMoreCommand;

    /// <summary>
    /// The data limit.
    /// </summary>
    private IntSetting dataLimit;

    /// <summary>
    /// The editor event handler.
    /// </summary>
    private SelectionHandler3 pageChangedHandler;

    /// <summary>
    /// The query history changed handler.
    /// </summary>
    private SortHandler indexChangedHandler;

    /// <summary>
    /// The background index progress handler.
    /// </summary>
    private FilterHandler savingHandler;

    /// <summary>
    /// The loading handler.
    /// </summary>
    private GroupHandler loadingHandler;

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
        IWorkspace workareaModel,
        IDocumentBatch statViewerModel,
        IQueryExecutor dataEditorModel,
        IErrorLogger errorDialog,
        ISettingLookup confirmationDialog,
        IMessageBox informationDialog,
        INewIndexService newIndexAction,
        IEntityMapper deleteIndexAction,
        IIndexPresenter duplicateIndexAction,
        IEventBus exportDataAction,
        IStateMachine showOptionsAction,
        IDuplicateTableAction duplicateTableAction,
        ICopyCollectionsAction copyCollectionsAction,
        IImportFileAction importFileAction,
        IRenameTableAction renameTableAction,
        IBatchCounter tableIndexCreatingWaitDialogAction,
        IEntityNamer viewIndexAction,
        IChangeSource collectionValidationModel)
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
        this.statViewerModel.SetIsLoaded(false);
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
        SetGrid(new ChangeNotifier(Refresh));
        viewIndexCommand = new ChangeNotifier(ViewIndex);
        SetRow(new ChangeNotifier(LoadMoreData));
        SetTile(new ChangeNotifier(ExportData));
        importFileCommand = new ChangeNotifier(ImportFile);
        SetSpan(new ChangeNotifier(DuplicateTable));
        SetSlot(new ChangeNotifier(CopyCollection));
        SetLane(new ChangeNotifier(AbortDataLoading));
        // Both the data limit and the query limit start from the global documents limit. Saved
        // collection settings override them in Load.
        SetCell(new IntSetting(this.workareaModel.GetOptions().GetTableEditorOptions().QueryDocsLimit));
        SetHeading(new StringValue());
        SetDivider(new ChangeNotifier(ShowOptions));
        SetSeparator(new StringValue());
        renameTableCommand = new ChangeNotifier(RenameTable);
        saveValidatorCommand = new ChangeNotifier(SaveValidator);
        validatorText = new StringValue();
        // Edits to the validator text, level or action mark the validator as changed, unless
        // updatingValidator is set.
        GetSearchSource().AddChanging(new ValueChangedHandler<string>(OnValidatorChanged));
        validationLevelList = new StringListValue(ValidationLevelMapper.FormatLevel(CollectionType.Strict), ValidationLevelMapper.GetNames());
        GetSortRule().AddChanging(new ValueChangedHandler<string>(OnValidatorChanged));
        validationActionList = new StringListValue(ValidationActionMapper.FormatLevel(CollectionLocation.Error), ValidationActionMapper.GetNames());
        GetGroupRule().AddChanging(new ValueChangedHandler<string>(OnValidatorChanged));
        mapperFeed = new FieldEditorModel();
        // The query, projection and order start as empty documents, and the query starts switched
        // off.
        SetRule(new StringValue("{}"));
        SetGuide(new StringValue("{}"));
        SetMarker(new StringValue("{}"));
        queryDisabled = true;
        SetCaret(new ChangeNotifier(ApplyQuery));
        SetCursor(new ChangeNotifier(DiscardQuery));
        queryHint = new StringValue();
        queryLimit = new IntSetting(this.workareaModel.GetOptions().GetTableEditorOptions().QueryDocsLimit);
        querySkip = new IntSetting(0);
        SetIsEmpty(true);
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
    public void AddItem(IMongoStore source)
    {
        // The database is taken from the collection's owner. Settings are loaded before the first
        // view, because they set the active page, the limits and the query.
        collection = source;
        database = collection.GetDatabase;
        infoPageLoaded = false;
        dataLoaded = false;
        statsLoaded = false;
        workareaModel.AddStateChanged(OnModelChanged);
        GetValueSource().SetBusy(true);
        LoadCollectionSettings();
        dataEditorModel.ExecuteCommand().SetSelected(false);
        dataEditorModel.SetUpdater(new FieldEditService(this, collection));
        collectionValidationModel.SetTable(collection);
        // The first view passes inputChanged as true, so the active page is always filled for the
        // new collection.
        ViewActivePage(true, IsDocumentLoadingDisabled());
        UpdateCommandStates();
        this.RaiseCompleted();
    }

    /// <summary>
    /// The get table editor active page.
    /// </summary>
    /// <returns>
    /// The <see cref="TableEditorActivePage" />.
    /// </returns>
    public SolbeDex.MongoDB.Common.TableEditorActivePage GetItemState()
    {
        return this.activePage;
    }

    /// <summary>
    /// The set table editor active page.
    /// </summary>
    /// <param name="page">
    /// The table editor active page.
    /// </param>
    public void SetItemState(SolbeDex.MongoDB.Common.TableEditorActivePage page)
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
    public StringValue GetValueSource()
    {
        return collectionName;
    }

    /// <summary>
    /// The set collection name.
    /// </summary>
    /// <param name="value">
    /// The collection name.
    /// </param>
    private void SetSeparator(StringValue value)
    {
        collectionName = value;
    }

    /// <summary>
    /// The get rename collection command.
    /// </summary>
    /// <returns>
    /// The rename collection command.
    /// </returns>
    public IToggleControl GetLeadingView()
    {
        return renameTableCommand;
    }

    /// <summary>
    /// The get save validator command.
    /// </summary>
    /// <returns>
    /// The save validator command.
    /// </returns>
    public IToggleControl GetTrailingView()
    {
        return saveValidatorCommand;
    }

    /// <summary>
    /// The get validator text.
    /// </summary>
    /// <returns>
    /// The validator text.
    /// </returns>
    public StringValue GetSearchSource()
    {
        return validatorText;
    }

    /// <summary>
    /// The get validation level list.
    /// </summary>
    /// <returns>
    /// The <see cref="StringListValue"/>.
    /// </returns>
    public StringListValue GetSortRule()
    {
        return validationLevelList;
    }

    /// <summary>
    /// The get validation action list.
    /// </summary>
    /// <returns>
    /// The <see cref="StringListValue"/>.
    /// </returns>
    public StringListValue GetGroupRule()
    {
        return validationActionList;
    }

    /// <summary>
    /// The get mapper feed.
    /// </summary>
    /// <returns>
    /// The <see cref="IDocumentSink"/>.
    /// </returns>
    public IDocumentSink GetSelectionSet()
    {
        return mapperFeed;
    }

    /// <summary>
    /// The get collection validation model.
    /// </summary>
    /// <returns>
    /// The <see cref="IChangeSource"/>.
    /// </returns>
    public IChangeSource GetSelectionPolicy()
    {
        return collectionValidationModel;
    }

    /// <summary>
    /// The get export data command.
    /// </summary>
    /// <returns>
    /// The export data command.
    /// </returns>
    public IToggleControl GetHeaderView()
    {
        return exportDataCommand;
    }

    /// <summary>
    /// The set export data command.
    /// </summary>
    /// <param name="command">
    /// The export data command.
    /// </param>
    private void SetTile(IToggleControl command)
    {
        exportDataCommand = command;
    }

    /// <summary>
    /// The get duplicate table command.
    /// </summary>
    /// <returns>
    /// The duplicate table command.
    /// </returns>
    public IToggleControl GetFooterView()
    {
        return duplicateTableCommand;
    }

    /// <summary>
    /// The set duplicate table command.
    /// </summary>
    /// <param name="command">
    /// The duplicate table command.
    /// </param>
    private void SetSpan(IToggleControl command)
    {
        duplicateTableCommand = command;
    }

    /// <summary>
    /// The get copy collection command.
    /// </summary>
    /// <returns>
    /// The copy collection command.
    /// </returns>
    public IToggleControl GetRowView()
    {
        return copyCollectionCommand;
    }

    /// <summary>
    /// The set copy collection command.
    /// </summary>
    /// <param name="command">
    /// The copy collection command.
    /// </param>
    private void SetSlot(IToggleControl command)
    {
        copyCollectionCommand = command;
    }

    /// <summary>
    /// The get import file command.
    /// </summary>
    /// <returns>
    /// The import file command.
    /// </returns>
    public IToggleControl GetCellView()
    {
        return importFileCommand;
    }

    /// <summary>
    /// The get abort data loading command.
    /// </summary>
    /// <returns>
    /// The abort command.
    /// </returns>
    public IToggleControl GetGroupView()
    {
        return abortCommand;
    }

    /// <summary>
    /// The set abort data loading command.
    /// </summary>
    /// <param name="command">
    /// The abort command.
    /// </param>
    private void SetLane(IToggleControl command)
    {
        abortCommand = command;
    }

    /// <summary>
    /// The get status text.
    /// </summary>
    /// <returns>
    /// The status text.
    /// </returns>
    public StringValue GetFilterSource()
    {
        return statusText;
    }

    /// <summary>
    /// The set status text.
    /// </summary>
    /// <param name="value">
    /// The status text.
    /// </param>
    private void SetHeading(StringValue value)
    {
        statusText = value;
    }

    /// <summary>
    /// The get show options command.
    /// </summary>
    /// <returns>
    /// The show options command.
    /// </returns>
    public IToggleControl GetLabelSource()
    {
        return showOptionsCommand;
    }

    /// <summary>
    /// The set show options command.
    /// </summary>
    /// <param name="command">
    /// The show options command.
    /// </param>
    private void SetDivider(IToggleControl command)
    {
        showOptionsCommand = command;
    }

    /// <summary>
    /// The get query text.
    /// </summary>
    /// <returns>
    /// The query text.
    /// </returns>
    public StringValue GetFirstMarker()
    {
        return queryText;
    }

    /// <summary>
    /// The set query text.
    /// </summary>
    /// <param name="value">
    /// The query text.
    /// </param>
    private void SetRule(StringValue value)
    {
        queryText = value;
    }

    /// <summary>
    /// The get projection text.
    /// </summary>
    /// <returns>
    /// The projection text.
    /// </returns>
    public StringValue GetSecondMarker()
    {
        return projectionText;
    }

    /// <summary>
    /// The set projection text.
    /// </summary>
    /// <param name="value">
    /// The projection text.
    /// </param>
    private void SetGuide(StringValue value)
    {
        projectionText = value;
    }

    /// <summary>
    /// The get order text.
    /// </summary>
    /// <returns>
    /// The order text.
    /// </returns>
    public StringValue GetThirdMarker()
    {
        return orderText;
    }

    /// <summary>
    /// The set order text.
    /// </summary>
    /// <param name="value">
    /// The order text.
    /// </param>
    private void SetMarker(StringValue value)
    {
        orderText = value;
    }

    /// <summary>
    /// The get apply query command.
    /// </summary>
    /// <returns>
    /// The apply query command.
    /// </returns>
    public IToggleControl GetItemPresenter()
    {
        return applyQueryCommand;
    }

    /// <summary>
    /// The set apply query command.
    /// </summary>
    /// <param name="command">
    /// The apply query command.
    /// </param>
    private void SetCaret(IToggleControl command)
    {
        applyQueryCommand = command;
    }

    /// <summary>
    /// The get discard query command.
    /// </summary>
    /// <returns>
    /// The discard query command.
    /// </returns>
    public IToggleControl GetHeaderPresenter()
    {
        return discardQueryCommand;
    }

    /// <summary>
    /// The set discard query command.
    /// </summary>
    /// <param name="command">
    /// The discard query command.
    /// </param>
    private void SetCursor(IToggleControl command)
    {
        discardQueryCommand = command;
    }

    /// <summary>
    /// The get query hint.
    /// </summary>
    /// <returns>
    /// The query hint.
    /// </returns>
    public StringValue GetEmptyPresenter()
    {
        return queryHint;
    }

    /// <summary>
    /// The get query limit.
    /// </summary>
    /// <returns>
    /// The query limit.
    /// </returns>
    public IntSetting QueryLimit()
    {
        return queryLimit;
    }

    /// <summary>
    /// The get query skip.
    /// </summary>
    /// <returns>
    /// The query skip.
    /// </returns>
    public IntSetting QuerySkip()
    {
        return querySkip;
    }

    /// <summary>
    /// The get filter panel height.
    /// </summary>
    /// <returns>
    /// The filter panel height.
    /// </returns>
    public int GetCount()
    {
        return filterPanelHeight;
    }

    /// <summary>
    /// The set filter panel height.
    /// </summary>
    /// <param name="value">
    /// The filter panel height.
    /// </param>
    public void SetCount(int value)
    {
        filterPanelHeight = value;
    }

    /// <summary>
    /// The get show query panel flag.
    /// </summary>
    /// <returns>
    /// The show query panel flag.
    /// </returns>
    public bool GetIsEmpty()
    {
        return showQueryPanel;
    }

    /// <summary>
    /// The set show query panel flag.
    /// </summary>
    /// <param name="value">
    /// The show query panel flag.
    /// </param>
    public void SetIsEmpty(bool value)
    {
        showQueryPanel = value;
    }

    /// <summary>
    /// The get descriptions of the data query history.
    /// </summary>
    /// <returns>
    /// The <see cref="IEnumerable&lt;string&gt;" />.
    /// </returns>
    public IEnumerable<string> GetNames()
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
    public ICollection<string> GetNameList()
    {
        return dataFieldNames.Values;
    }

    /// <summary>
    /// The get indexes.
    /// </summary>
    /// <returns>
    /// The <see cref="IEnumerable&lt;TableEditorIndex&gt;"/>.
    /// </returns>
    public IEnumerable<SolbeDex.MongoDB.Common.TableEditorIndex> GetEntries()
    {
        return indexes;
    }

    /// <summary>
    /// The get selected index.
    /// </summary>
    /// <returns>
    /// The <see cref="TableEditorIndex" />.
    /// </returns>
    public SolbeDex.MongoDB.Common.TableEditorIndex GetCurrentEntry()
    {
        return this.selectedIndex;
    }

    /// <summary>
    /// The set selected index.
    /// </summary>
    /// <param name="index">
    /// The index.
    /// </param>
    public void SetCurrentEntry(SolbeDex.MongoDB.Common.TableEditorIndex index)
    {
        this.selectedIndex = index;
        RaiseEditorEvent(TableEditorEvent.SelectedIndexChanged);
        UpdateCommandStates();
    }

    /// <summary>
    /// The remove selected index action.
    /// </summary>
    public void ClearItems()
    {
        // Nothing is deleted when no index is selected or when the selected name no longer exists
        // on the server. The latter covers a build that is still in progress.
        if (this.selectedIndex == null)
        {
            return;
        }

        IOwnedNode index = this.collection.Results().FindByName(this.selectedIndex.Name);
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
    public void SelectFirst()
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
    public void SelectNext()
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
    public bool HasSelection()
    {
        return this.collection != null;
    }

    /// <summary>
    /// The get whether the selected index can be duplicated.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool HasNext()
    {
        return this.selectedIndex != null && !this.selectedIndex.IsCreatingNow;
    }

    /// <summary>
    /// The select data query from history.
    /// </summary>
    /// <param name="historyIndex">
    /// The query history index.
    /// </param>
    public void SetCapacity(int historyIndex)
    {
        // historyIndex must be within the history; the list indexer throws otherwise. This only
        // fills the query fields and does not reload; the caller applies the query.
        FindOptions entry = queryHistory[historyIndex];
        GetFirstMarker().SetCurrent(entry.Query);
        GetSecondMarker().SetCurrent(entry.Projection);
        GetThirdMarker().SetCurrent(entry.Order);
        QueryLimit().SetCurrent(entry.Limit);
        QuerySkip().SetCurrent(entry.Skip);
    }

    /// <summary>
    /// The get whether the active page can be changed.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool IsFull()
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
        return GetFirstMarker().Current();
    }

    #endregion

    #region IFieldSetter Members

    /// <summary>
    /// The check validator functionality.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool GetIsMultiSelect()
    {
        // These checks go to the server capability object of the current database, so Load must
        // have run before they are called.
        return this.database.Server.ServerVersion.SupportsValidation();
    }

    /// <summary>
    /// The check mapper functionality.
    /// </summary>
    /// <returns>
    /// The <see cref="bool" />.
    /// </returns>
    public bool GetIsSorted()
    {
        return this.database.Server.ServerVersion.SupportsCollation();
    }

    /// <summary>
    /// The get refresh command.
    /// </summary>
    /// <returns>
    /// The refresh command.
    /// </returns>
    public IToggleControl GetPrimaryView()
    {
        return this.refreshCommand;
    }

    /// <summary>
    /// The set refresh command.
    /// </summary>
    /// <param name="command">
    /// The refresh command.
    /// </param>
    private void SetGrid(IToggleControl command)
    {
        this.refreshCommand = command;
    }

    /// <summary>
    /// The get view index command.
    /// </summary>
    /// <returns>
    /// The view index command.
    /// </returns>
    public IToggleControl GetSecondaryView()
    {
        return this.viewIndexCommand;
    }

    /// <summary>
    /// The get load more data command.
    /// </summary>
    /// <returns>
    /// The load more data command.
    /// </returns>
    public IToggleControl GetTertiaryView()
    {
        return this.loadMoreCommand;
    }

    /// <summary>
    /// The set load more data command.
    /// </summary>
    /// <param name="command">
    /// The load more data command.
    /// </param>
    private void SetRow(IToggleControl command)
    {
        this.loadMoreCommand = command;
    }

    /// <summary>
    /// The get data limit.
    /// </summary>
    /// <returns>
    /// The data limit.
    /// </returns>
    public IntSetting GetItemCollection()
    {
        return this.dataLimit;
    }

    /// <summary>
    /// The set data limit.
    /// </summary>
    /// <param name="value">
    /// The data limit.
    /// </param>
    private void SetCell(IntSetting value)
    {
        this.dataLimit = value;
    }

    /// <summary>
    /// The get is index edit allowed.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public bool HasItems()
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
    public override ConnectionDescriptor GetContext()
    {
        return new ShellFactory(this.Caption(), this.database.Server.Title + "/" + this.database.Title + "/" + this.collection.Title, "tableeditor", this.database.Server.Title, this.database.Title, this.collection.Title);
    }

    /// <summary>
    /// The get data editor model.
    /// </summary>
    /// <returns>
    /// The <see cref="IQueryExecutor"/>.
    /// </returns>
    public IQueryExecutor GetEntryHost()
    {
        return this.dataEditorModel;
    }

    /// <summary>
    /// The get stat viewer model.
    /// </summary>
    /// <returns>
    /// The <see cref="IDocumentBatch"/>.
    /// </returns>
    public IDocumentBatch GetEntryFactory()
    {
        return this.statViewerModel;
    }

    /// <summary>
    /// Adds an editor event handler.
    /// </summary>
    public void AddSelectionHandler(SelectionHandler3 handler)
    {
        { SelectionHandler3 oldHandler = this.pageChangedHandler;
          // This is a lock-free add. If another thread replaced the handler between the read and
          // the compare-exchange, the loop retries with the newer value, so no concurrent
          // subscription is lost.
          SelectionHandler3 assumed;
          do
          {
            assumed = oldHandler;
            SelectionHandler3 newHandler = (SelectionHandler3)Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.pageChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes an editor event handler.
    /// </summary>
    public void RemoveSelectionHandler(SelectionHandler3 handler)
    {
        { SelectionHandler3 oldHandler = this.pageChangedHandler;
          // This is a lock-free remove that retries the same way as the add above.
          SelectionHandler3 assumed;
          do
          {
            assumed = oldHandler;
            SelectionHandler3 newHandler = (SelectionHandler3)Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.pageChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a query history changed handler.
    /// </summary>
    public void AddSortHandler(SortHandler handler)
    {
        { SortHandler oldHandler = this.indexChangedHandler;
          SortHandler assumed;
          do
          {
            assumed = oldHandler;
            SortHandler newHandler = (SortHandler)Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.indexChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a query history changed handler.
    /// </summary>
    public void RemoveSortHandler(SortHandler handler)
    {
        { SortHandler oldHandler = this.indexChangedHandler;
          SortHandler assumed;
          do
          {
            assumed = oldHandler;
            SortHandler newHandler = (SortHandler)Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.indexChangedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a background index progress handler.
    /// </summary>
    public void AddFilterHandler(FilterHandler handler)
    {
        { FilterHandler oldHandler = this.savingHandler;
          FilterHandler assumed;
          do
          {
            assumed = oldHandler;
            FilterHandler newHandler = (FilterHandler)Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.savingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a background index progress handler.
    /// </summary>
    public void RemoveFilterHandler(FilterHandler handler)
    {
        { FilterHandler oldHandler = this.savingHandler;
          FilterHandler assumed;
          do
          {
            assumed = oldHandler;
            FilterHandler newHandler = (FilterHandler)Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.savingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a loading handler.
    /// </summary>
    public void AddGroupHandler(GroupHandler handler)
    {
        { GroupHandler oldHandler = this.loadingHandler;
          GroupHandler assumed;
          do
          {
            assumed = oldHandler;
            GroupHandler newHandler = (GroupHandler)Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.loadingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a loading handler.
    /// </summary>
    public void RemoveGroupHandler(GroupHandler handler)
    {
        { GroupHandler oldHandler = this.loadingHandler;
          GroupHandler assumed;
          do
          {
            assumed = oldHandler;
            GroupHandler newHandler = (GroupHandler)Delegate.Remove(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.loadingHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Adds a committed handler.
    /// </summary>
    public void AddItemHandler(CommittedHandler handler)
    {
        { CommittedHandler oldHandler = this.committedHandler;
          CommittedHandler assumed;
          do
          {
            assumed = oldHandler;
            CommittedHandler newHandler = (CommittedHandler)Delegate.Combine(assumed, handler);
            oldHandler = Interlocked.CompareExchange(ref this.committedHandler, newHandler, assumed);
          }
          while (oldHandler != assumed);
        }
    }

    /// <summary>
    /// Removes a committed handler.
    /// </summary>
    public void RemoveItemHandler(CommittedHandler handler)
    {
        { CommittedHandler oldHandler = this.committedHandler;
          CommittedHandler assumed;
          do
          {
            assumed = oldHandler;
            CommittedHandler newHandler = (CommittedHandler)Delegate.Remove(assumed, handler);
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
    public override Nullable<System.Drawing.Color> HighlightColor()
    {
        // Without a connection, or without the object that supplies the color, the editor has no
        // identity color.
        return this.database.Server == null || this.database.Server.Properties == null ? null : this.database.Server.Properties.TagColor;
    }
    /// <summary>
    /// The get database.
    /// </summary>
    /// <returns>
    /// The <see cref="IProcessorController"/>.
    /// </returns>
    public override IPaintHandler Host()
    {
        return this.database;
    }

    /// <summary>
    /// Asks to save a changed validator before closing.
    /// </summary>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    protected override bool CanExecute()
    {
        if (!validatorChanged)
        {
            return true;
        }

        // Yes saves and closes even if the save fails, because SaveValidator only logs its errors.
        // Cancel keeps the editor open. Any other result throws.
        switch (this.confirmationDialog.Lookup("Document validator has been changed.\r\nDo you wish to save changes?"))
        {
            default:
                throw new ArgumentOutOfRangeException();
            case ConfirmationResult.Yes2:
                SaveValidator();
                return true;
            case ConfirmationResult.No2:
                return true;
            case ConfirmationResult.Cancel2:
                return false;
        }
    }

    /// <summary>
    /// Releases the editor resources.
    /// </summary>
    protected override void Finish()
    {
        // The model-change subscription is dropped first, so events raised while closing no longer
        // reach the editor. The data worker is stopped before the settings are saved.
        this.workareaModel.RemoveStateChanged(OnModelChanged);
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
        collectionValidationModel.Cancel();
        dataEditorModel.Detach();
        statViewerModel.LoadDocuments(null);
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
        this.GetThirdMarker().SetCurrent(string.Format("{{ \"{0}\" : 1 }}", propertyName));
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
        ViewSettings viewSettings = this.workareaModel.GetOptions().GetTableEditorOptions();
        // The value is formatted with the workarea's UUID and date settings, so the generated
        // filter matches the text form used elsewhere in the editor. For example, a field "age"
        // with value 5 gives { "age" : 5 }. Applying it switches the query on.
        BsonConverter converter = new BsonConverter(UuidEncodingConverter.ToRepresentation(viewSettings.UuidEncoding), viewSettings.DateTimeFormat);
        converter.SetIndent(true);
        converter.SetObjectIdAsJson(true);
        converter.SetTimestampAsJson(true);
        this.GetFirstMarker().SetCurrent(string.Format("{{ \"{0}\" : {1} }}", propertyName, converter.FormatValueWithQuotes(value, true)));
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
        QueryOptionsList documentsLayout = this.workareaModel.GetOptions().GetTableEditorOptions().CollectionOptions.FindOrCreate(this.database.Server.Title, this.database.Title);
        ActivePageKind pageKind = (ActivePageKind)(int)this.workareaModel.GetOptions().GetTableEditorOptions().OpenOnPage;
        CollectionQueryOptions options = documentsLayout.FindByName(this.collection.Title);
        if (options != null)
        {
            this.GetItemCollection().SetCurrent(options.Limit);
            this.GetFirstMarker().SetCurrent(options.Query);
            this.GetSecondMarker().SetCurrent(options.Projection);
            this.GetThirdMarker().SetCurrent(options.Order);
            this.queryDisabled = !options.UseQuery;
            this.SetCount(options.FilterPanelHeight2);
            // The query panel is shown when it was left open or when the query was in use.
            this.SetIsEmpty(options.ShowQueryPanel || options.UseQuery);
            // The global "open on page" setting wins. The page saved for this collection is used
            // only when that setting is Unknown, and Tabular is the fallback.
            if (pageKind == ActivePageKind.Unknown)
            {
                pageKind = (ActivePageKind)(int)options.RecentPage;
            }

            this.queryHistory.Clear();
            this.queryHistory.AddRange(options.RecentQueries.Select(query => new FindOptions { Query = query.Query, Projection = query.Projection, Order = query.Order, Limit = query.Limit }));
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
        QueryOptionsList documentsLayout =
            this.workareaModel.GetOptions().GetTableEditorOptions().CollectionOptions.FindOrCreate(
                this.database.Server.Title, this.database.Title);
        // A new entry is built on every save, so the stored settings for this collection are
        // replaced as a whole. That includes a copy of the current query history.
        CollectionQueryOptions map = new CollectionQueryOptions();
        map.CollectionName = this.collection.Title;
        map.Limit = this.GetItemCollection().Current();
        map.Query = this.GetFirstMarker().Current();
        map.Projection = this.GetSecondMarker().Current();
        map.Order = this.GetThirdMarker().Current();
        map.UseQuery = !this.queryDisabled;
        map.FilterPanelHeight2 = this.GetCount();
        map.ShowQueryPanel = this.GetIsEmpty();
        map.RecentPage = (PageOpenMode)(int)ToActivePageKind(this.activePage);
        map.RecentQueries.AddRange(this.queryHistory.Select(query => new QueryOptions { Query = query.Query, Projection = query.Projection, Order = query.Order, Limit = query.Limit }));
        documentsLayout.AddOrReplace(map);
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
            this.exportDataAction.RegisterDatabase(this.collection);
            return;
        }

        try
        {
            BsonDocument query = BsonConverter.IsEmptyDocument(this.GetFirstMarker().Current()) ? null : this.ParseQuery();
            BsonDocument projection = BsonConverter.IsEmptyDocument(this.GetSecondMarker().Current()) ? null : this.ParseProjection();
            BsonDocument sortBy = BsonConverter.IsEmptyDocument(this.GetThirdMarker().Current()) ? null : this.ParseOrder();
            this.exportDataAction.RegisterDatabaseWithOptions(
                this.collection,
                query,
                projection,
                sortBy);
        }
        catch (Exception ex)
        {
            this.errorDialog.LogException(ex);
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
    private void OnModelChanged(IItem viewModel, ConnectionEventKind changeType)
    {
        // Changes to the database close the editor only when it is removed or no longer open.
        if (viewModel is IMongoRepository
            && viewModel == this.database)
        {
            if (this.database.IsEnabled && changeType != ConnectionEventKind.Removed)
            {
                return;
            }

            this.Text();
        }
        else if (viewModel == this.collection)
        {
            // For the collection itself, Added is ignored and Removed closes the editor. Changed
            // and Refreshed reload the active page non-silently, so data is fetched even when
            // loading on open is disabled. Any other kind throws.
            switch (changeType)
            {
                case ConnectionEventKind.Added:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("changeType");
                case ConnectionEventKind.Removed:
                    this.Text();
                    return;
                case ConnectionEventKind.Changed:
                case ConnectionEventKind.Refreshed:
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
    /// <summary>
    /// The presenter's kinds: selected index, index list, active page, commands, data loading
    /// started (cleared), data loading completed (the error text as payload).
    /// </summary>
    private static OperationKind ToOperationKind(TableEditorEvent editorEvent)
    {
        switch (editorEvent)
        {
            case TableEditorEvent.SelectedIndexChanged:
                return OperationKind.CurrentChanged;
            case TableEditorEvent.TableIndexChanged:
                return OperationKind.EntriesReloaded;
            case TableEditorEvent.TableActivePageChanged:
                return OperationKind.StateChanged;
            case TableEditorEvent.StatsRequested:
                return OperationKind.CommandsChanged;
            case TableEditorEvent.DataLoadingStarted:
                return OperationKind.Cleared;
            case TableEditorEvent.DataLoadingCompleted:
                return OperationKind.Removed;
            default:
                throw new ArgumentOutOfRangeException("editorEvent");
        }
    }

    private void RaiseEditorEvent(TableEditorEvent editorEvent, object argument = null)
    {
        if (this.pageChangedHandler != null)
        {
            var host = new OperationContext(ToOperationKind(editorEvent), argument);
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
            foreach (IOwnedNode entry in this.collection.Results())
            {
                SolbeDex.MongoDB.Common.TableEditorIndex item = this.CreateIndexItem(entry.GetProperties(), false);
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
            this.errorDialog.LogException(ex);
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
        if (this.GetIsMultiSelect())
        {
            this.GetSearchSource().SetCurrent(
                this.collection.Options.ExtraOptions.ElementCount == 0
                    ? string.Empty
                    : new BsonConverter().ToJson(this.collection.Options.ExtraOptions));
            this.GetSortRule().SetCurrent(ValidationLevelMapper.FormatLevel(this.collection.Options.Direction));
            this.GetGroupRule().SetCurrent(ValidationActionMapper.FormatLevel(this.collection.Options.Kind));
            this.GetSearchSource().SetBusy(false);
            this.GetSortRule().SetBusy(false);
            this.GetGroupRule().SetBusy(false);
        }
        else
        {
            this.GetSearchSource().SetCurrent(string.Empty);
            this.GetSearchSource().SetBusy(true);
            this.GetSortRule().SetBusy(true);
            this.GetGroupRule().SetBusy(true);
        }

        // The mapper feed is always emptied. It is refilled only when the server supports it.
        this.GetSelectionSet().Populate(new CollationOptions());

        if (this.GetIsSorted())
        {
            this.GetSelectionSet().Populate(this.collection.Options.Collation);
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
                   IndexType = index.Kind() != IndexKind.Ordinary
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
            this.errorDialog.LogException(ex);
        }

        this.statViewerModel.LoadDocuments(new List<BsonDocument>(results));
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
        this.SetName(this.database.Title + "." + this.collection.Title);
        this.GetValueSource().SetCurrent(this.collection.Title);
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
        this.GetFilterSource().SetCurrent("Retrieving data from server...");
        this.dataEditorModel.ProjectionText().SetCurrent(this.queryDisabled ? "Query: OFF" : "Query: ON");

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
                            Query = this.GetFirstMarker().Current(),
                            Projection = this.GetSecondMarker().Current(),
                            Order = this.GetThirdMarker().Current(),
                            Limit = this.QueryLimit().Current(),
                            Skip = this.QuerySkip().Current()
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

        this.dataEditorModel.SetSource(this.database.Server, fieldNames);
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
        if (BsonConverter.IsEmptyDocument(GetSecondMarker().Current()))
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
            return BsonConverter.ParseLenientDocument(this.GetThirdMarker().Current());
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
            return BsonConverter.ParseLenientDocument(this.GetSecondMarker().Current());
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
            return BsonConverter.ParseLenientDocument(this.GetFirstMarker().Current());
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
        this.GetFilterSource().SetCurrent(string.Format("Documents fetched: {0}, skipped: {1}", this.documentsShown, this.skip));
        this.dataEditorModel.SetDocuments(progressResult);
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
        this.dataEditorModel.SetStatus(error, summary);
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
            this.dataEditorModel.SetStatus("Aborted by user request.", string.Empty);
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

            if (!creation.Properties().Background())
            {
                this.indexCreatingWaitDialogAction.Decrement();
            }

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
        IToggleControl loadMore = this.GetTertiaryView();
        IToggleControl export = this.GetHeaderView();
        IToggleControl abort = this.GetGroupView();

        bool isDataPage = this.activePage
                          == SolbeDex.MongoDB.Common.TableEditorActivePage.DATA_ACITVE;
        // Load more and export need loaded data and no load in progress. Abort is open only while
        // loading. The data limit can be edited only with the query off, because the query limit
        // applies otherwise.
        this.GetItemCollection().SetIsVisible(isDataPage);
        abort.SetSelected(isDataPage);
        export.SetSelected(isDataPage);
        loadMore.SetSelected(isDataPage);
        this.GetTertiaryView().SetChecked(this.dataLoaded && !this.isLoading);
        this.GetHeaderView().SetChecked(this.dataLoaded && !this.isLoading);
        this.GetCellView().SetChecked(!this.isLoading);
        this.GetFooterView().SetChecked(!this.isLoading);
        this.GetRowView().SetChecked(!this.isLoading);
        this.GetItemCollection().SetBusy(!(!this.isLoading && this.queryDisabled));
        this.GetGroupView().SetChecked(this.isLoading);
        this.GetPrimaryView().SetChecked(!this.isLoading);
        this.GetItemPresenter().SetChecked(!this.isLoading);
        this.GetHeaderPresenter().SetChecked(!this.isLoading && !this.queryDisabled);
        this.GetEmptyPresenter().SetCurrent(
            this.queryDisabled ? "应用查询点击请求数据" : "要丢弃查询，请单击“丢弃”查询");
        this.GetSecondaryView().SetChecked(this.selectedIndex != null && !this.selectedIndex.IsCreatingNow);
        // Saving the validator needs server support and the information page, and it is enabled
        // only after the fields have been edited.
        this.GetTrailingView().SetSelected(
            this.CanEditValidator() && this.activePage == SolbeDex.MongoDB.Common.TableEditorActivePage.TABLE_DATA_COLUMN_INFO_ACTIVE);
        this.GetTrailingView().SetChecked(this.GetTrailingView().IsSelected() && this.validatorChanged);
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
                BsonConverter.ParseLenientDocument(this.GetSearchSource().Current()),
                ValidationLevelMapper.ParseLevel(this.GetSortRule().Current()),
                ValidationActionMapper.ParseLevel(this.GetGroupRule().Current()));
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
                if (this.GetItemCollection().Current() > 0)
                {
                    cursor = cursor.SetLimit(this.GetItemCollection().Current());
                    // With the query off, skip starts at 0 (ViewActivePage resets it) and grows by
                    // the data limit on each "load more". For example, with a limit of 50 the
                    // loads skip 0, 50 and then 100. A limit of 0 or less reads the whole
                    // collection, and "load more" then never advances skip.
                    if (loadMore)
                    {
                        this.skip += this.GetItemCollection().Current();
                    }
                }
            }
            else
            {
                cursor = BsonConverter.IsEmptyDocument(this.GetFirstMarker().Current())
                              ? mongoCollection.FindAll()
                              : mongoCollection.Find(new QueryDocument(this.ParseQuery()));
                if (!BsonConverter.IsEmptyDocument(this.GetSecondMarker().Current()))
                {
                    cursor = cursor.SetFields(new FieldsDocument(this.ParseProjection()));
                }

                if (!BsonConverter.IsEmptyDocument(this.GetThirdMarker().Current()))
                {
                    cursor = cursor.SetSortOrder(new SortByDocument(this.ParseOrder()));
                }

                // With the query on, the query limit is always applied, including on "load more".
                cursor = cursor.SetLimit(this.QueryLimit().Current());
                // With the query on, the first load starts at the query skip and each "load more"
                // adds the query limit. For example, skip 10 and limit 20 give loads at 10, 30 and
                // 50.
                if (loadMore)
                {
                    this.skip += this.QueryLimit().Current();
                }
                else
                {
                    this.skip = this.QuerySkip().Current();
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
        return this.workareaModel.GetOptions().GetTableEditorOptions().DontLoadDocumentsAutomatically;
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
        return entry.Query == this.GetFirstMarker().Current()
               && entry.Projection == this.GetSecondMarker().Current()
               && entry.Order == this.GetThirdMarker().Current()
               && entry.Limit == this.QueryLimit().Current()
               && entry.Skip == this.QuerySkip().Current();
    }
}
