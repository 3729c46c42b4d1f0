/*
 * Drives a view that lists documents of one database on a MongoDB connection, with a database
 * selector, two BSON boundary filters, a timeout and a limit. SetOwner binds the connection, fills
 * the selector, restores the saved filter options and runs the first search. StartSearch awaits
 * FindMany and turns each returned document into a BsonNodeModel in the shared list. Selection is
 * kept as a display name, and it gates which button notifiers the delete, open and save-as actions
 * use. Changes reach subscribers as ParameterBundle events, and Execute unsubscribes and writes
 * the options back to the per-connection entry.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Each of the three constructors builds the message from a looked-up string: the first formats in
/// the connection string and timeout, and the third appends the caller's text.
/// </summary>
internal sealed class ServerUnavailableException : ConfigurationException6
{
    internal ServerUnavailableException(string connectionString, int timeout) :
        base(string.Format(StringLookup.GetString(-1399712034), connectionString, timeout))
    {

    }

    internal ServerUnavailableException() :
        base(StringLookup.GetString(-1399712530))
    {

    }

    internal ServerUnavailableException(string message) :
        base(StringLookup.GetString(-1399715085) + message)
    {

    }
}

internal sealed class WMongoDatabaseAreasActionsCollection : CommandBase2, IPageSchema, IDataNode
{
    private readonly TextObservable myLowerBoundaryFilter;
    private readonly TextObservable myUpperBoundaryFilter;
    private readonly IntegerValue myTimeoutEditor;
    private readonly IntegerValue myLimitEditor;
    private readonly StateNotifier myRefreshButton;
    private readonly StateNotifier mySearchButton;
    private readonly StateNotifier myCancelButton;
    private readonly StateNotifier myLoadByIdsButton;
    private readonly StateNotifier myDeleteButton;
    private readonly StateNotifier myOpenContentButton;
    private readonly StateNotifier mySaveAsContentButton;
    private readonly ObservableValues myDatabaseNames;
    /// <summary>
    /// Not used by the search itself; it is carried through GetCount/SetCount and stored in the
    /// options entry's index.
    /// </summary>
    private int myDatabaseNameSelectorsSplitterPosition;
    private string myErrorText;
    private AanHandler myChangedEventHandler;
    private IDocumentEntry myDatabaseConnection;
    private readonly IStorageService myAreasActionsManager;
    private readonly IObjectIdExporter myObjectIdExporter;
    private readonly ISchemaLookup myRegistryAccess;
    private readonly IErrorLogger2 myMessages;
    private readonly IPageSettings2 myFileDialog;
    private readonly IPageTextWriter myTextWriter;
    /// <summary>
    /// Shared result list, rebuilt by StartSearch, appended to by LoadDocuments and shrunk by
    /// DeleteSelected.
    /// </summary>
    private readonly List<BsonNodeModel> myAreasActions;
    /// <summary>
    /// Selection is tracked by display name, not by reference, so GetSelectedNode resolves it to
    /// the first node whose display name matches.
    /// </summary>
    private string mySelectedAreaActionId;
    /// <summary>
    /// Set only while StartSearch is running; CancelSearch and UpdateButtons read it.
    /// </summary>
    private bool myIsInSearchMode;
    /// <summary>
    /// Set while LoadDatabaseNames replaces the selector contents so that OnDatabaseNameChanged
    /// does not start a search for each programmatic change.
    /// </summary>
    private bool myIsDataBeingReceived;
    /// <summary>
    /// Replaced on every search; CancelSearch cancels whichever source belongs to the search in
    /// progress.
    /// </summary>
    private CancellationTokenSource mySearchCancellationTokenSource;

    /// <summary>
    /// Every service argument is null-checked here; the connection itself arrives later through
    /// SetOwner, so actions that dereference it are only usable after that call.
    /// </summary>
    public WMongoDatabaseAreasActionsCollection(IStorageService areasActionsManager, IObjectIdExporter objectIdExporter, ISchemaLookup registryAccess, IErrorLogger2 messages, IPageSettings2 fileDialog, IPageTextWriter textWriter)
    {
        this.myAreasActionsManager = areasActionsManager ?? throw new ArgumentNullException(StringLookup.GetString(-1399421517));
        this.myObjectIdExporter = objectIdExporter ?? throw new ArgumentNullException(StringLookup.GetString(-1399421498));
        this.myRegistryAccess = registryAccess ?? throw new ArgumentNullException(StringLookup.GetString(-1399421495));
        this.myMessages = messages ?? throw new ArgumentNullException(StringLookup.GetString(-1399421476));
        this.myFileDialog = fileDialog ?? throw new ArgumentNullException(StringLookup.GetString(-1399421465));
        this.myTextWriter = textWriter ?? throw new ArgumentNullException(StringLookup.GetString(-1399421462));
        this.myAreasActions = new List<BsonNodeModel>();
        this.mySearchButton = new StateNotifier(new PageEndHandler(this.StartSearch));
        this.myCancelButton = new StateNotifier(new PageEndHandler(this.CancelSearch));
        this.myLoadByIdsButton = new StateNotifier(new PageEndHandler(this.LoadByIds));
        this.myDeleteButton = new StateNotifier(new PageEndHandler(this.DeleteSelected));
        this.myOpenContentButton = new StateNotifier(new PageEndHandler(this.OpenSelected));
        this.mySaveAsContentButton = new StateNotifier(new PageEndHandler(this.SaveSelectedAs));
        this.myDatabaseNames = new ObservableValues(string.Empty);
        // Any database name change reported by the selector goes to OnDatabaseNameChanged, which
        // starts a new search unless the suppression flag is set.
        this.GetRoot().AddChangedHandler(new ValueChangedHandler<string>(this.OnDatabaseNameChanged));
        this.myLowerBoundaryFilter = new TextObservable(StringLookup.GetString(-1399676256));
        this.myUpperBoundaryFilter = new TextObservable(StringLookup.GetString(-1399676256));
        // A timeout of 100 and a limit of 0 are defaults until LoadOptions overwrites them;
        // StartSearch turns a limit of 0 into -1.
        this.myTimeoutEditor = new IntegerValue(100);
        this.myLimitEditor = new IntegerValue(0);
        this.myRefreshButton = new StateNotifier(new PageEndHandler(this.RefreshList));
        this.SetErrorText(string.Empty);
    }

    /// <summary>
    /// Names not already offered by the selector are ignored, so this can only switch between
    /// databases that LoadDatabaseNames loaded.
    /// </summary>
    public void SetSource(string databaseName)
    {
        if (this.GetRoot().GetValues().Contains(databaseName))
        {
            this.GetRoot().SetValue(databaseName);
        }
    }

    /// <summary>
    /// The connection must be stored first because LoadDatabaseNames, LoadOptions and StartSearch
    /// all dereference it, and options are loaded before the search so the restored filters,
    /// timeout and limit apply to it.
    /// </summary>
    public void SetOwner(IDocumentEntry databaseConnection, string databaseName)
    {
        this.myDatabaseConnection = databaseConnection ?? throw new ArgumentNullException(StringLookup.GetString(-1399421443));
        this.myAreasActionsManager.AddChangedHandler(new EntryCallback(this.OnEntryChanged));
        this.SetText(this.myDatabaseConnection.GetTooltip() + StringLookup.GetString(-1399421696));
        this.LoadDatabaseNames(databaseName);
        this.LoadOptions();
        base.Reset();
        this.StartSearch();
    }

    /// <summary>
    /// Returns whether the requested name survived the reload. Example: requesting "x" when the
    /// connection offers "a" and "b" selects "a" and returns false. A failure while enumerating
    /// bindings is shown and treated as an empty list, which gets a single looked-up fallback entry
    /// so the selector is never empty.
    /// </summary>
    private bool LoadDatabaseNames(string databaseName)
    {
        List<string> databaseNames = new List<string>();
        try
        {
            foreach (BindingNode database in this.myDatabaseConnection.GetBindings())
            {
                databaseNames.Add(database.GetDocumentRoot().GetName());
            }
        }
        catch (Exception exc)
        {
            this.myMessages.ShowError(exc);
        }

        if (databaseNames.Count == 0)
        {
            databaseNames.Add(StringLookup.GetString(-1399418266));
        }

        bool isDatabaseNameFound = databaseNames.Contains(databaseName);

        // Suppress the name-changed handler while values are replaced; callers decide themselves
        // whether a search is needed.
        this.myIsDataBeingReceived = true;
        try
        {
            this.GetRoot().SetValues(databaseNames.ToArray());
            this.GetRoot().SetValue(isDatabaseNameFound ? databaseName : databaseNames[0]);
        }
        finally
        {
            this.myIsDataBeingReceived = false;
        }

        this.myIsDataBeingReceived = false;
        return isDatabaseNameFound;
    }

    /// <summary>
    /// Search, load-by-ids and refresh notifiers get the flag only while idle, cancel gets the
    /// opposite, and delete, open and save-as get it only when idle and an item is selected; the
    /// database selector is disabled during a search.
    /// </summary>
    private void UpdateButtons()
    {
        this.GetRoot().SetEnabled(!this.myIsInSearchMode);
        this.GetFirstField().SetLocked(!this.myIsInSearchMode);
        this.GetSecondField().SetLocked(this.myIsInSearchMode);
        this.GetThirdField().SetLocked(!this.myIsInSearchMode);
        this.GetFourthField().SetLocked(!this.myIsInSearchMode && this.mySelectedAreaActionId != null);
        this.GetFifthField().SetLocked(!this.myIsInSearchMode && this.mySelectedAreaActionId != null);
        this.GetSixthField().SetLocked(!this.myIsInSearchMode && this.mySelectedAreaActionId != null);
        this.GetSeventhField().SetLocked(!this.myIsInSearchMode);
    }

    /// <summary>
    /// Runs as async void, so it must catch everything itself: every exception path ends in the
    /// finally block and the closing events. Order matters: state is cleared and SearchStarted
    /// raised before the first await, and Reloaded, the button update and SearchFinished follow
    /// only after the results or the error are in place.
    /// </summary>
    private async void StartSearch()
    {
        this.mySelectedAreaActionId = null;
        this.myAreasActions.Clear();
        this.SetErrorText(string.Empty);

        this.myIsInSearchMode = true;
        this.mySearchCancellationTokenSource = new CancellationTokenSource();

        this.UpdateButtons();

        this.RaiseChanged(new ParameterBundle(ActionKind.SearchStarted));

        try
        {
            BsonDocument lowerBoundary;
            try
            {
                // An empty filter text means no boundary and is passed as null; a parse failure is
                // rewrapped with a looked-up prefix so the error text shows which boundary failed.
                lowerBoundary = BsonConverter.IsEmptyDocument(this.GetReadStore().GetValue())
                                    ? null
                                    : BsonConverter.ParseDocument(this.GetReadStore().GetValue());
            }
            catch (Exception exc)
            {
                throw new Exception(StringLookup.GetString(-1399421855) + exc.Message, exc);
            }

            BsonDocument upperBoundary;
            try
            {
                upperBoundary = BsonConverter.IsEmptyDocument(this.GetWriteStore().GetValue())
                                    ? null
                                    : BsonConverter.ParseDocument(this.GetWriteStore().GetValue());
            }
            catch (Exception exc)
            {
                throw new Exception(StringLookup.GetString(-1399421558) + exc.Message, exc);
            }

            // Zero or negative values become -1 before the query. Example: a timeout editor value
            // of 100 passes 100, and a limit of 0 passes -1.
            int databaseOperationTimeout = this.GetFirstCollection().GetValue() > 0
                    ? this.GetFirstCollection().GetValue()
                    : -1;

            int limit = this.GetSecondCollection().GetValue() > 0
                    ? this.GetSecondCollection().GetValue()
                    : -1;

            IEnumerable<BsonDocument> documents = await this.myDatabaseConnection.FindMany(this.GetRoot().GetValue(), lowerBoundary, upperBoundary, databaseOperationTimeout, limit, this.mySearchCancellationTokenSource.Token);

            // The first document's display name becomes the selection, so a successful non-empty
            // search always leaves an item selected.
            foreach (BsonDocument doc in documents)
            {
                BsonNodeModel action = WMongoDatabaseAreasActionsCollection.CreateNode(doc);
                this.myAreasActions.Add(action);

                if (this.mySelectedAreaActionId == null)
                {
                    this.mySelectedAreaActionId = action.GetDisplayName();
                }
            }
        }
        catch (TaskCanceledException)
        {
            this.mySelectedAreaActionId = null;
        }
        catch (Exception exc)
        {
            this.mySelectedAreaActionId = null;
            this.SetErrorText(exc.Message);
        }
        finally
        {
            this.myIsInSearchMode = false;
        }

        this.RaiseChanged(ActionKind.Reloaded);

        this.UpdateButtons();

        this.RaiseChanged(new ParameterBundle(ActionKind.SearchFinished));
    }

    /// <summary>
    /// The guard means cancel does nothing between searches, which also keeps the token source from
    /// being touched before the first search has created one.
    /// </summary>
    private void CancelSearch()
    {
        if (!this.myIsInSearchMode)
        {
            return;
        }

        this.mySearchCancellationTokenSource.Cancel();
    }

    /// <summary>
    /// The exporter fills the id sequence through an out parameter for the current database; only
    /// loading those ids is wrapped, with errors shown through the message service.
    /// </summary>
    private void LoadByIds()
    {
        IEnumerable<BsonObjectId> sortedDocumentNames;

        this.myObjectIdExporter.Export(this.myDatabaseConnection, this.GetRoot().GetValue(), out sortedDocumentNames);

        try
        {
            this.LoadDocuments(sortedDocumentNames);
        }
        catch (Exception exc)
        {
            this.myMessages.ShowError(exc);
        }
    }

    /// <summary>
    /// Nothing happens without a selection or unless IsActive returns true for the looked-up key.
    /// If the deletion call throws, the error is shown and the list and selection are left
    /// untouched.
    /// </summary>
    private void DeleteSelected()
    {
        BsonNodeModel areaAction = this.GetSelectedNode();
        if (areaAction == null)
        {
            return;
        }

        if (!this.myRegistryAccess.IsActive(StringLookup.GetString(-1399421668)))
        {
            return;
        }

        try
        {
            this.myDatabaseConnection.DeleteFile(this.GetRoot().GetValue(), areaAction.GetRawValue());
        }
        catch (Exception exc)
        {
            this.myMessages.ShowError(exc);
            return;
        }

        int index = this.myAreasActions.IndexOf(areaAction);
        if (index != -1)
        {
            this.myAreasActions.RemoveAt(index);

            // Selection moves to the item that slid into the removed slot, else to the new last
            // item. Example: deleting index 2 of three leaves two items, so index 1 becomes
            // selected; deleting index 0 selects the new index 0.
            if (myAreasActions.Count > index)
            {
                this.mySelectedAreaActionId = this.myAreasActions[index].GetDisplayName();
            }
            else if (myAreasActions.Count > 0)
            {
                this.mySelectedAreaActionId = this.myAreasActions[this.myAreasActions.Count - 1].GetDisplayName();
            }
            else
            {
                this.mySelectedAreaActionId = null;
            }

            this.RaiseChanged(new ParameterBundle(ActionKind.Removed, areaAction));
            this.RaiseChanged(new ParameterBundle(ActionKind.SelectionChanged));
        }
    }

    /// <summary>
    /// The category value's file name part, with any directory stripped, names a file in the temp
    /// folder; with no usable name, Path.GetTempFileName creates a fresh uniquely named file
    /// instead.
    /// </summary>
    private void OpenSelected()
    {
        BsonNodeModel areaAction = this.GetSelectedNode();
        if (areaAction == null)
        {
            return;
        }

        string fileName = string.IsNullOrEmpty(areaAction.GetCategory())
            ? null
            : Path.GetFileName(areaAction.GetCategory());

        fileName = string.IsNullOrEmpty(fileName)
            ? Path.GetTempFileName()
            : Path.Combine(Path.GetTempPath(), fileName);

        try
        {
            // The using block closes the stream before Process.Start, so the shell-launched
            // application sees the complete download; File.Create overwrites an existing temp file
            // of the same name.
            using (FileStream fileStream = File.Create(fileName))
            {
                this.myDatabaseConnection.DownloadFile(this.GetRoot().GetValue(), areaAction.GetRawValue(), fileStream);
            }

            // UseShellExecute makes the operating system open the file with its associated
            // application rather than run it as an executable path.
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }
        catch (Exception exc)
        {
            this.myMessages.ShowError(exc);
        }
    }

    /// <summary>
    /// The dialog starts in the category path's directory and receives that path by ref, so the
    /// chosen path replaces it; a cancelled dialog writes nothing.
    /// </summary>
    private void SaveSelectedAs()
    {
        BsonNodeModel areaAction = this.GetSelectedNode();
        if (areaAction == null)
        {
            return;
        }

        string filePath = areaAction.GetCategory();
        this.myFileDialog.SetHost(Path.GetDirectoryName(filePath));
        string extensionWithoutDot = Path.GetExtension(filePath);

        if (!string.IsNullOrEmpty(extensionWithoutDot))
        {
            // Path.GetExtension keeps the leading dot, so ".txt" becomes "txt" for the filter text
            // and the default extension.
            string extension = extensionWithoutDot.Remove(0, 1);
            this.myFileDialog.SetPassword(string.Format(StringLookup.GetString(-1399421627), extension));
            this.myFileDialog.SetUser(extension);
        }
        else
        {
            this.myFileDialog.SetPassword(StringLookup.GetString(-1399421577));
        }

        if (!this.myFileDialog.ShowDialog(ref filePath))
        {
            return;
        }

        try
        {
            using (FileStream fileStream = File.Create(filePath))
            {
                this.myDatabaseConnection.DownloadFile(this.GetRoot().GetValue(), areaAction.GetRawValue(), fileStream);
            }
        }
        catch (Exception exc)
        {
            this.myMessages.ShowError(exc);
        }
    }

    public string GetTitle()
    {
        return this.mySelectedAreaActionId;
    }

    /// <summary>
    /// Selecting by name raises SelectionChanged but does not check that a node with that name
    /// exists; GetSelectedNode then returns null.
    /// </summary>
    public void SetTitle(string name)
    {
        this.mySelectedAreaActionId = name;
        this.RaiseChanged(ActionKind.SelectionChanged);
    }

    protected override bool CanExecute()
    {
        return true;
    }

    /// <summary>
    /// The handler is removed with a new delegate instance, which works because delegates with the
    /// same target and method compare equal; subscribers are dropped before options are saved.
    /// </summary>
    protected override void Execute()
    {
        this.myAreasActionsManager.RemoveChangedHandler(new EntryCallback(this.OnEntryChanged));
        this.myChangedEventHandler = null;
        this.SaveOptions();
        this.myAreasActionsManager.SaveItem(string.Empty);
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(this.GetStyle());
    }

    private void RefreshList()
    {
        this.StartSearch();
    }

    public IEnumerable<BsonNodeModel> GetItems()
    {
        return this.myAreasActions;
    }

    public override Color? GetColor()
    {
        // Returns null while no connection is bound or any link in the settings chain is null.
        return this.myDatabaseConnection?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return this.myDatabaseConnection;
    }

    /// <summary>
    /// The accessors expose the editable state directly: the read and write stores are the lower
    /// and upper boundary filters, the first and second collections are the timeout and limit
    /// editors.
    /// </summary>
    public TextObservable GetReadStore()
    {
        return this.myLowerBoundaryFilter;
    }

    public TextObservable GetWriteStore()
    {
        return this.myUpperBoundaryFilter;
    }

    public IntegerValue GetFirstCollection()
    {
        return this.myTimeoutEditor;
    }

    public IntegerValue GetSecondCollection()
    {
        return this.myLimitEditor;
    }

    /// <summary>
    /// The numbered field accessors map to the button notifiers: seventh is refresh, first search,
    /// second cancel, third load-by-ids, fourth delete, fifth open, sixth save-as.
    /// </summary>
    public StateNotifier GetSeventhField()
    {
        return this.myRefreshButton;
    }

    public StateNotifier GetFirstField()
    {
        return this.mySearchButton;
    }

    public StateNotifier GetSecondField()
    {
        return this.myCancelButton;
    }

    public StateNotifier GetThirdField()
    {
        return this.myLoadByIdsButton;
    }

    public StateNotifier GetFourthField()
    {
        return this.myDeleteButton;
    }

    public StateNotifier GetFifthField()
    {
        return this.myOpenContentButton;
    }

    public StateNotifier GetSixthField()
    {
        return this.mySaveAsContentButton;
    }

    public ObservableValues GetRoot()
    {
        return this.myDatabaseNames;
    }

    public int GetCount()
    {
        return this.myDatabaseNameSelectorsSplitterPosition;
    }

    public void SetCount(int position)
    {
        this.myDatabaseNameSelectorsSplitterPosition = position;
    }

    /// <summary>
    /// Returns the last search error, or an empty string after a successful or cancelled search.
    /// </summary>
    public string GetKind()
    {
        return this.myErrorText;
    }

    private void SetErrorText(string text)
    {
        this.myErrorText = text;
    }

    /// <summary>
    /// Lock-free subscribe: the combined delegate is written only if the field still holds the
    /// snapshot it was built from; if another thread changed it meanwhile, CompareExchange returns
    /// the newer value and the loop retries with it.
    /// </summary>
    public void AddHandler(AanHandler eventHandler)
    {
        AanHandler newHandler;
        AanHandler originalHandler = this.myChangedEventHandler;
        do
        {
            newHandler = originalHandler;
            AanHandler value = (AanHandler)Delegate.Combine(newHandler, eventHandler);
            originalHandler = System.Threading.Interlocked.CompareExchange(ref this.myChangedEventHandler, value, newHandler);
        }
        while (originalHandler != (object)newHandler);
    }

    /// <summary>
    /// Same compare-and-retry loop as AddHandler, using Delegate.Remove.
    /// </summary>
    public void RemoveHandler(AanHandler eventHandler)
    {
        AanHandler newHandler;
        AanHandler originalHandler = this.myChangedEventHandler;
        do
        {
            newHandler = originalHandler;
            AanHandler value = (AanHandler)Delegate.Remove(newHandler, eventHandler);
            originalHandler = System.Threading.Interlocked.CompareExchange(ref this.myChangedEventHandler, value, newHandler);
        }
        while (originalHandler != (object)newHandler);
    }

    /// <summary>
    /// Ignores changes for other connections. An unprivileged connection or any update deactivates
    /// the view; an added binding reloads names and searches again only if the current name was
    /// lost, because the suppressed reload would otherwise leave the list showing another
    /// database's results.
    /// </summary>
    private void OnEntryChanged(INodeBase node, ChangeKind state)
    {
        IDocumentEntry historyRecord = ElementHelpers.AsElementNode(node);

        if (historyRecord != this.myDatabaseConnection)
        {
            return;
        }

        if (!historyRecord.IsPrivileged() || state == ChangeKind.Updated)
        {
            this.Deactivate();
        }

        if (state == ChangeKind.Added && node is BindingNode)
        {
            if (!this.LoadDatabaseNames(this.GetRoot().GetValue()))
            {
                this.StartSearch();
            }
        }
        else if (state == ChangeKind.Updated && node is BindingNode && !this.LoadDatabaseNames(this.GetRoot().GetValue()))
        {
            this.Deactivate();
        }
    }

    private void RaiseChanged(ActionKind state)
    {
        // The null-conditional call reads the field once, so a subscriber removed concurrently
        // cannot cause a null dereference between check and call.
        this.myChangedEventHandler?.Invoke(new ParameterBundle(state));
    }

    private void RaiseChanged(ParameterBundle parameters)
    {
        this.myChangedEventHandler?.Invoke(parameters);
    }

    /// <summary>
    /// The display-name element is read with the indexer and is therefore required: a document
    /// lacking it throws, which StartSearch reports as error text. The other elements are optional,
    /// and the size is stored only when positive, so zero or negative sizes leave the sort order
    /// unset.
    /// </summary>
    private static BsonNodeModel CreateNode(BsonDocument document)
    {
        BsonConverter valueFormatter = new BsonConverter();

        BsonValue actionNameBson = document[StringLookup.GetString(-1399715747)];
        BsonNodeModel action = new BsonNodeModel(actionNameBson);
        action.SetDisplayName(valueFormatter.FormatValue(actionNameBson));
        action.SetProperties(document);

        BsonValue bsonIndex;
        if (document.TryGetValue(StringLookup.GetString(-1399744359), out bsonIndex))
        {
            action.SetKind(valueFormatter.FormatValue(bsonIndex));
        }

        BsonValue bsonContentSize;
        if (document.TryGetValue(StringLookup.GetString(-1399744364), out bsonContentSize))
        {
            long size = BsonConverter.ToLongValue(bsonContentSize);
            if (size > 0)
            {
                action.SetSortOrder(size);
            }
        }

        BsonValue bsonException;
        if (document.TryGetValue(StringLookup.GetString(-1399744342), out bsonException))
        {
            action.SetDescription(valueFormatter.FormatValue(bsonException));
        }

        BsonValue bsonErrorMessage;
        if (document.TryGetValue(StringLookup.GetString(-1399744379), out bsonErrorMessage))
        {
            action.SetCategory(valueFormatter.FormatValue(bsonErrorMessage));
        }

        return action;
    }

    /// <summary>
    /// Each id is fetched individually and ids with no document are skipped. Loaded nodes are
    /// appended to the shared list and collected into a batch, and the last one loaded becomes the
    /// selection.
    /// </summary>
    private void LoadDocuments(IEnumerable<BsonObjectId> sortedDocumentNames)
    {
        List<BsonNodeModel> areaActionsFromDatabase;

        string lastName = null;

        areaActionsFromDatabase = new List<BsonNodeModel>();
        foreach (BsonObjectId documentName in sortedDocumentNames)
        {
            BsonDocument document = this.myDatabaseConnection.GetBsonDocument(this.GetRoot().GetValue(), documentName);
            if (document != null)
            {
                BsonNodeModel areaAction = WMongoDatabaseAreasActionsCollection.CreateNode(document);

                areaActionsFromDatabase.Add(areaAction);
                this.myAreasActions.Add(areaAction);
                lastName = areaAction.GetDisplayName();
            }
        }

        // Over 20 loaded items only shows a message and returns, so no Loaded event is raised and
        // the selection is unchanged although the items are already in the list; 2 to 20 items
        // show a different message and continue, while 0 or 1 show nothing.
        if (areaActionsFromDatabase.Count > 20)
        {
            this.myTextWriter.ShowMessage($"{areaActionsFromDatabase.Count}{StringLookup.GetString(-1399391606)}", StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
            return;
        }

        if (areaActionsFromDatabase.Count > 1)
        {
            this.myTextWriter.ShowMessage($"{areaActionsFromDatabase.Count}{StringLookup.GetString(-1399391528)}", StringLookup.GetString(-1399672818), StringLookup.GetString(-1399674446));
        }

        this.RaiseChanged(new ParameterBundle(ActionKind.Loaded, areaActionsFromDatabase));

        if (lastName != null)
        {
            this.SetTitle(lastName);
        }
    }

    /// <summary>
    /// With duplicate display names, List.Find returns the first match.
    /// </summary>
    private BsonNodeModel GetSelectedNode()
    {
        return this.mySelectedAreaActionId == null
            ? null
            : this.myAreasActions.Find(this.IsSelected);
    }

    /// <summary>
    /// The options entry is keyed by the cluster settings tooltip and the connection tooltip, and
    /// FindOrAdd creates it on first use. The prefix and suffix feed the boundary filters, max
    /// items the timeout, offset the limit and index the splitter position; the stored database
    /// name is not read here.
    /// </summary>
    private void LoadOptions()
    {
        ViewOptions2 databaseConnectionPropertiesCollection =
            this.myAreasActionsManager.Host()
                                      .GetBatchOptions()
                                      .GetEntries()
                                      .FindOrAdd(this.myDatabaseConnection.GetClusterSettings().GetTooltip(), this.myDatabaseConnection.GetTooltip());

        this.GetReadStore().SetValue(databaseConnectionPropertiesCollection.GetPrefix());
        this.GetWriteStore().SetValue(databaseConnectionPropertiesCollection.GetSuffix());
        this.GetFirstCollection().SetValue(databaseConnectionPropertiesCollection.GetMaxItems());
        this.GetSecondCollection().SetValue(databaseConnectionPropertiesCollection.GetOffset());
        this.SetCount(databaseConnectionPropertiesCollection.GetIndex());
    }

    /// <summary>
    /// Writes back to the same entry LoadOptions uses, adding the currently selected database name
    /// as its title.
    /// </summary>
    private void SaveOptions()
    {
        ViewOptions2 databaseConnectionPropertiesCollection =
            this.myAreasActionsManager.Host()
                      .GetBatchOptions()
                      .GetEntries()
                      .FindOrAdd(this.myDatabaseConnection.GetClusterSettings().GetTooltip(), this.myDatabaseConnection.GetTooltip());

        databaseConnectionPropertiesCollection.SetTitle(this.GetRoot().GetValue());
        databaseConnectionPropertiesCollection.SetPrefix(this.GetReadStore().GetValue());
        databaseConnectionPropertiesCollection.SetSuffix(this.GetWriteStore().GetValue());
        databaseConnectionPropertiesCollection.SetMaxItems(this.GetFirstCollection().GetValue());
        databaseConnectionPropertiesCollection.SetOffset(this.GetSecondCollection().GetValue());
        databaseConnectionPropertiesCollection.SetIndex(this.GetCount());
    }

    /// <summary>
    /// Changes made by the user start a search; changes made during LoadDatabaseNames are skipped
    /// because of the suppression flag.
    /// </summary>
    private void OnDatabaseNameChanged(string text)
    {
        if (!this.myIsDataBeingReceived)
        {
            this.StartSearch();
        }
    }

    private bool IsSelected(BsonNodeModel search)
    {
        return search.GetDisplayName() == this.mySelectedAreaActionId;
    }
}
