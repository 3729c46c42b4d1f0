/*
 * Parses script text into statements, runs each one against the bound document entry through
 * MongoCollectionWriter, and loads the documents returned into a shared document store for
 * display. Bind attaches the entry and calls Reset. Reset captures the current synchronization
 * context, subscribes to storage and app-setting changes, and loads the stored cursor limit.
 * Execute reverses this: it stores the limit, unsubscribes and drops every handler delegate.
 * Interactive runs go through the async ShowMatches, and file runs go through CreatePump and
 * ProcessItem on the pump's thread. Both paths set resultDocuments and targetCollectionName and
 * end in ShowResults, which reads them under syncRoot.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using MongoDB.Bson;

/// <summary>
/// Implements several page interfaces at once; the explicit IEventLogger members forward bar text
/// to the close and log handlers.
/// </summary>
internal sealed class BatchRunner2 : SessionBase, IDocumentView, IPageEditor, IDataNode, IEventLogger, IQueryRunner
{
    /// <summary>
    /// Receives the current processed-document count each time RaiseProgressChanged runs.
    /// </summary>
    private PageIdHandler clickHandlers;
    /// <summary>
    /// Told whether the latest run left any documents to show; invoked by ShowResults even when
    /// there are none.
    /// </summary>
    private BoolHandler changeHandlers;
    /// <summary>
    /// Invoked on Reset and when a collection or function is added, removed or renamed, so lists
    /// built from GetNames and GetLabels can be rebuilt.
    /// </summary>
    private VoidHandler2 selectHandlers;
    private ICloseSource closeHandlers;
    private LogEntryHandler logHandlers;
    /// <summary>
    /// Given the statement index and total count before each statement of an interactive run.
    /// </summary>
    private PageSizeHandler refreshHandlers;
    /// <summary>
    /// Receives a statement's header and formatted text; the flag is true when the call comes from
    /// ValidateScript rather than an actual run.
    /// </summary>
    private IOpenSource openHandlers;
    /// <summary>
    /// Built in the constructor with ValidateScript as its callback.
    /// </summary>
    private readonly IEditorState toolbarState;
    private readonly IStorageService storage;
    private readonly IPageTextWriter textWriter;
    private readonly IConverterRegistry converters;
    private readonly ISettingsProvider settingsProvider;
    private readonly IErrorReporter2 errorReporter;
    private IDocumentEntry documentEntry;
    private readonly IPageDocumentStore documentStore;
    private int uiThreadId;
    /// <summary>
    /// Captured in Reset; NotifyProgress sends progress updates through it, so Reset must run on
    /// the thread that owns the page.
    /// </summary>
    private SynchronizationContext syncContext;
    /// <summary>
    /// Documents from the most recent statement that completed; null until then. ProcessItem writes
    /// it from the pump thread, so ShowResults reads it under syncRoot.
    /// </summary>
    private List<BsonDocument> resultDocuments;
    /// <summary>
    /// Description of the statement that produced resultDocuments; an empty string means
    /// ShowResults looks up no collection.
    /// </summary>
    private string targetCollectionName;
    /// <summary>
    /// Reset to zero before each statement and updated by the writer's document-added callback;
    /// WriteElapsed reports it only when it is non-zero.
    /// </summary>
    private long documentsProcessed;
    /// <summary>
    /// Time of the last progress notification, used by NotifyProgress to throttle updates.
    /// </summary>
    private DateTime lastProgressTime;
    /// <summary>
    /// A new source is created for each interactive run; RunOperation cancels it.
    /// </summary>
    private CancellationTokenSource cancellationSource;
    private readonly object syncRoot = new object();

    /// <summary>
    /// Five dependencies (storage, converters, settingsProvider, errorReporter, documentStore)
    /// throw ArgumentNullException when null; textWriter is stored without a check.
    /// </summary>
    public BatchRunner2(IStorageService storage, IAffixSettings connectionSettings, IPageSettings2 pageSettings, IPageTextWriter textWriter, IPageDocumentStore documentStore, IConverterRegistry converters, IValueReader valueReader, IErrorLogger2 errorLogger, ISchemaLookup schemaLookup, ISettingsProvider settingsProvider, IPageInfo pageInfo, IRenameable2 renameable, IErrorReporter2 errorReporter)
        : base(storage, connectionSettings, pageSettings, textWriter, valueReader, errorLogger, schemaLookup, pageInfo, renameable)
    {
        this.storage = storage ?? throw new ArgumentNullException(StringLookup.GetString(-1399404341));
        this.textWriter = textWriter;
        this.converters = converters ?? throw new ArgumentNullException(StringLookup.GetString(-1399404322));
        this.settingsProvider = settingsProvider ?? throw new ArgumentNullException(StringLookup.GetString(-1399404319));
        this.errorReporter = errorReporter ?? throw new ArgumentNullException(StringLookup.GetString(-1399404300));
        this.documentStore = documentStore ?? throw new ArgumentNullException(StringLookup.GetString(-1399404289));
        this.documentStore.SetFlag(true);
        // The same user string goes to both the page settings and the connection settings, and
        // likewise the password string just below.
        string user = StringLookup.GetString(-1399772387);
        pageSettings.SetUser(user);
        connectionSettings.SetSuffix(user);
        string password = StringLookup.GetString(-1399404542);
        pageSettings.SetPassword(password);
        connectionSettings.SetSeparator(password);
        // LockedFlag starts from the export options' include-header value, which CreatePump later
        // hands to the CommandPump.
        LockedFlag().SetValue(this.storage.Host().GetExportOptions().GetIncludeHeader());
        MessageField().SetValue(string.Empty);
        toolbarState = new StateNotifier(new PageEndHandler(ValidateScript));
    }

    public void Bind(IDocumentEntry entry)
    {
        documentEntry = entry;
        ExportOptions options = GetExportOptions();
        int pageSize = options.GetPageSize();
        // Each Bind raises the shared page-size value by one, and DefaultText offers its template
        // only while that value is 10 or less. For example, 9 becomes 10 and the template is
        // shown; the next Bind makes 11 and the base text is used.
        options.SetPageSize(pageSize + 1);
        // Reset reads documentEntry, so the entry has to be assigned first.
        Reset();
    }

    protected override string DefaultText()
    {
        // Builds a template script that inserts one generated document name three times between
        // StringLookup text.
        string name = documentEntry.GetDocuments().GenerateUniqueName(StringLookup.GetString(-1399404484), false);
        string script = StringLookup.GetString(-1399404479) + name + StringLookup.GetString(-1399402948) + name + StringLookup.GetString(-1399402593) + name + StringLookup.GetString(-1399402509);
        if (GetExportOptions().GetPageSize() <= 10)
        {
            return script;
        }
        return base.DefaultText();
    }

    /// <summary>
    /// A lazy iterator, so the null check runs when the caller enumerates. Collections whose
    /// IsVisible returns true are skipped; the rest yield their tooltips.
    /// </summary>
    public IEnumerable<string> GetNames()
    {
        if (documentEntry == null)
        {
            yield break;
        }
        foreach (IUserEditor collection in documentEntry.GetDocuments())
        {
            if (collection.IsVisible())
            {
                continue;
            }
            yield return collection.GetTooltip();
        }
    }

    public IEnumerable<string> GetLabels()
    {
        if (documentEntry == null)
        {
            yield break;
        }
        // Yields the tooltip of each function of the bound entry; the sequence is empty when no
        // entry is bound.
        foreach (ICollectionHandle function in documentEntry.GetFunctions())
        {
            yield return function.GetTooltip();
        }
    }

    public override CommandResult GetResult()
    {
        return ConnectionEntry.CreateSessionDraft(GetLabel(), documentEntry);
    }

    public override void Reset()
    {
        // The context and thread are captured before anything else, because later progress updates
        // are sent back to this context.
        syncContext = SynchronizationContext.Current;
        uiThreadId = Thread.CurrentThread.ManagedThreadId;
        // These subscriptions are matched by the removals in Execute.
        storage.AddChangedHandler(new EntryCallback(OnEntryChanged));
        storage.Host().GetAppSettings().AddChangedHandler(new SettingChangedHandler(OnSettingChanged));
        SetText(documentEntry.GetTooltip() + StringLookup.GetString(-1399402697));
        // The stored limit is applied to the cursor before the base reset runs.
        LoadLimit();
        selectHandlers?.Invoke();
        base.Reset();
    }

    /// <summary>
    /// Clears the three mode flags so TryScan parses the whole text, then writes each statement
    /// with the validate-only flag set. No statement is executed.
    /// </summary>
    private void ValidateScript()
    {
        IsFindAll = false;
        IsOnEndMarker = false;
        IsFindOne = false;
        BeginOperation(StringLookup.GetString(-1399402687));
        IList<ScanState> states;
        if (TryScan(CurrentText(), out states))
        {
            for (int i = 0; i < states.Count; i++)
            {
                WriteStatement((BoundedSetting)states[i], i, states.Count, true);
            }
        }
        // TryScan assigns an empty list before it tries anything, so a failed scan reaches case 0
        // and finishes with an empty message.
        string message;
        switch (states.Count)
        {
            case 0:
                message = string.Empty;
                break;
            case 1:
                message = $"{states.Count}{StringLookup.GetString(-1399402649)}";
                break;
            default:
                message = $"{states.Count}{StringLookup.GetString(-1399403347)}";
                break;
        }
        FinishOperation(message, false);
    }

    protected override void UpdateCommands()
    {
        base.UpdateCommands();
        // The toolbar is locked exactly when the save command is locked.
        GetToolbar().SetLocked(SaveCommand().IsLocked());
        FindPreviousCommand().SetSelected(false);
    }

    protected override void Execute()
    {
        // The cursor limit is stored first, while the document store still holds its value.
        StoreLimit();
        base.Execute();
        // Removing a freshly created delegate works because delegate equality compares the target
        // and the method, so this matches the instance added in Reset.
        storage.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
        storage.Host().GetAppSettings().RemoveChangedHandler(new SettingChangedHandler(OnSettingChanged));
        documentStore.Flush();
        // Dropping every multicast field releases all listeners; the later ?.Invoke calls then do
        // nothing.
        clickHandlers = null;
        changeHandlers = null;
        selectHandlers = null;
        closeHandlers = null;
        logHandlers = null;
        refreshHandlers = null;
        storage.SaveItem(string.Empty);
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    protected override IEnumerable<ScriptReference> GetFiles()
    {
        List<ScriptReference> files = new List<ScriptReference>();
        // Copies each stored reference into a ScriptReference with its version, name and path.
        foreach (NamedReference2 reference in GetScanSettings().GetItems())
        {
            files.Add(new ScriptReference(reference.GetVersion(), reference.GetName(), reference.GetPath()));
        }
        return files;
    }

    protected override IEnumerable<ValueDescriptor> GetEntries()
    {
        List<ValueDescriptor> entries = new List<ValueDescriptor>();
        foreach (Message2 message in GetScanSettings().GetGroups())
        {
            entries.Add(new ValueDescriptor(message.GetCode(), message.GetBody(), message.GetTitle()));
        }
        return entries;
    }

    protected override void SaveFiles(IList<ScriptReference> files)
    {
        ScanSettings settings = GetScanSettings();
        // Clears the list and rebuilds it from the given list, so order follows the caller and
        // anything omitted is dropped. SaveEntries below works the same way.
        settings.GetItems().Clear();
        foreach (ScriptReference file in files)
        {
            settings.GetItems().Add(new NamedReference2(file.Id, file.Text, file.FilePath()));
        }
    }

    protected override void SaveEntries(IList<ValueDescriptor> entries)
    {
        ScanSettings settings = GetScanSettings();
        settings.GetGroups().Clear();
        foreach (ValueDescriptor entry in entries)
        {
            settings.GetGroups().Add(new Message2(entry.GetSortOrder(), entry.GetServerName(), entry.GetDisplayName()));
        }
    }

    /// <summary>
    /// Three modes. IsFindOne takes the statement at the caret offset, falls back to the caret
    /// line, and otherwise throws a SqlScriptException. IsFindAll parses from the anchor position.
    /// Otherwise every statement in the text is parsed. Each statement becomes a BoundedSetting
    /// holding its text, offset, length, line and parsed fragment.
    /// </summary>
    protected override bool TryScan(string text, out IList<ScanState> states)
    {
        states = new List<ScanState>();
        bool result;
        try
        {
            SqlStatementParser parser = new SqlStatementParser();
            List<StatementInfo> statements;
            if (IsFindOne)
            {
                StatementInfo statement = parser.FindStatementAtOffset(text, CaretRange().GetOffset())
                    ?? parser.FindStatementAtLine(text, CaretRange().GetLine())
                    ?? throw new SqlScriptException(StringLookup.GetString(-1399403275), CaretRange().GetOffset(), CaretRange().GetLine(), CaretRange().GetColumn());
                statements = new List<StatementInfo> { statement };
            }
            else if (IsFindAll)
            {
                statements = parser.ParseStatementsAt(text, AnchorRange().GetOffset(), AnchorRange().GetLine(), AnchorRange().GetColumn());
            }
            else
            {
                statements = parser.ParseStatements(text);
            }
            FragmentParser fragmentParser = new FragmentParser();
            foreach (StatementInfo statement in statements)
            {
                NamedItem4 fragment = fragmentParser.ParseFragment(statement);
                states.Add(new BoundedSetting(statement.GetSourceText(), statement.GetOffset(), statement.GetLength(), statement.GetLine(), fragment));
            }
            result = true;
        }
        catch (SqlScriptException ex)
        {
            ReportError(ex, StringLookup.GetString(-1399403502), string.Empty);
            string message = StringLookup.GetString(-1399400693) + TextHelpers2.IntToInvariantString(ex.GetLine() + 1) + StringLookup.GetString(-1399715818) + ex.Message;
            RaiseResultFound(message + Environment.NewLine);
            if (ex.GetLine() >= 0)
            {
                RaiseProgress(message, ex.GetLine());
            }
            result = false;
        }
        catch (ScriptParseException ex)
        {
            ReportError(ex, StringLookup.GetString(-1399403474), string.Empty);
            string message = StringLookup.GetString(-1399403451) + TextHelpers2.IntToInvariantString(ex.GetLine() + 1) + StringLookup.GetString(-1399715818) + ex.Message;
            RaiseResultFound(message + Environment.NewLine);
            if (ex.GetLine() >= 0)
            {
                RaiseProgress(message, ex.GetLine());
            }
            result = false;
        }
        catch (Exception ex)
        {
            // Other exceptions only print their message; they are not sent to the error reporter.
            RaiseResultFound(ex.Message + Environment.NewLine);
            result = false;
        }
        return result;
    }

    protected override async void ShowMatches(IList<ScanState> items)
    {
        // Clears all state from any previous run, including the store, before the first statement
        // runs.
        cancellationSource = new CancellationTokenSource();
        resultDocuments = null;
        targetCollectionName = string.Empty;
        lastProgressTime = DateTime.Now;
        documentsProcessed = 0L;
        documentStore.Clear();
        MongoCollectionWriter writer = new MongoCollectionWriter(documentEntry);
        writer.AddDocumentAddedHandler(OnDocumentsProcessed);
        DocumentSource2 source = null;
        try
        {
            try
            {
                // A cancellation stops the loop. Any other error is written and the loop continues
                // unless StopOnError returns true.
                for (int i = 0; i < items.Count; i++)
                {
                    documentsProcessed = 0L;
                    BoundedSetting statement = (BoundedSetting)items[i];
                    WriteStatementHeader(statement, i, items.Count);
                    try
                    {
                        Stopwatch stopwatch = Stopwatch.StartNew();
                        // source changes only when the insert completes. If a statement throws,
                        // the value from the previous successful statement is kept, and
                        // FinishOperation shows that statement's text.
                        source = await writer.InsertDocumentsAsync(statement, cancellationSource.Token);
                        // Each successful statement replaces the previous results, so only the
                        // last one that completed is displayed.
                        resultDocuments = source.GetDocuments();
                        targetCollectionName = statement.GetSetting().GetDescription();
                        stopwatch.Stop();
                        WriteElapsed(stopwatch.ElapsedTicks, items.Count == 1);
                        WriteStatement(statement, i, items.Count, false);
                    }
                    catch (OperationCanceledException)
                    {
                        RaiseResultFound(StringLookup.GetString(-1399402410));
                        break;
                    }
                    catch (Exception ex)
                    {
                        WriteStatementError(statement, ex);
                        if (StopOnError())
                        {
                            break;
                        }
                    }
                    // Forced, so listeners see the final count for each statement even after an
                    // error.
                    NotifyProgress(true);
                }
                // Also reached after a break, so results collected before a cancellation or stop
                // are still shown.
                ShowResults();
            }
            catch (Exception ex)
            {
                WriteFailure(ex.Message);
            }
        }
        finally
        {
            // Unlocks the stop command whether the run ended normally, by error or by
            // cancellation.
            StopCommand().SetLocked(false);
        }
        FinishOperation(source?.GetSource() ?? string.Empty, false);
    }

    private void WriteStatementHeader(BoundedSetting statement, int index, int count)
    {
        if (!IsOnEndMarker)
        {
            // The header text is skipped when IsOnEndMarker is set, but refreshHandlers are still
            // told the index and count.
            RaiseError(DescribeStatement(statement, index, count));
        }
        refreshHandlers?.Invoke(index, count);
    }

    private string DescribeStatement(BoundedSetting statement, int index, int count)
    {
        StringBuilder builder = new StringBuilder();
        if (!IsOnEndMarker)
        {
            builder.Append(StringLookup.GetString(-1399403420));
            // The statement number appears only when there are several statements; index 1 of 3 is
            // shown as 2.
            if (count > 1)
            {
                builder.Append($"{StringLookup.GetString(-1399403402)}{index + 1}{StringLookup.GetString(-1399676288)}");
            }
            // A position of -1 means no source range. Otherwise the start and end are shown
            // one-based, so positions 0 and 12 appear as 1 and 13.
            if (statement.GetPosition() != -1)
            {
                builder.Append(TextHelpers2.IntToInvariantString(statement.GetPosition() + 1) + StringLookup.GetString(-1399684180) + TextHelpers2.IntToInvariantString(statement.GetEndIndex() + 1) + StringLookup.GetString(-1399676288));
            }
        }
        return builder.ToString();
    }

    private void WriteElapsed(long ticks, bool single)
    {
        // A single statement and a multi-statement run use different leading text before the
        // formatted tick count.
        string text = single ? StringLookup.GetString(-1399666916) + TextHelpers2.FormatTicks(ticks) : StringLookup.GetString(-1399676288) + TextHelpers2.FormatTicks(ticks);
        if (documentsProcessed != 0L)
        {
            text = text + $"{StringLookup.GetString(-1399670167)}{documentsProcessed}{StringLookup.GetString(-1399403394)}";
        }
        RaiseError(text + Environment.NewLine);
    }

    private void WriteStatement(BoundedSetting statement, int index, int count, bool validateOnly)
    {
        string header = DescribeStatement(statement, index, count);
        // Nothing is sent when the header is empty; that includes every case where IsOnEndMarker
        // is set.
        if (IsOnEndMarker || header == "")
        {
            return;
        }
        StringBuilder builder = new StringBuilder();
        builder.AppendLine(header);
        CodeSnippetFormatter formatter = new CodeSnippetFormatter(true);
        builder.AppendLine(formatter.Format(statement.GetSetting()));
        openHandlers?.Invoke(builder.ToString(), validateOnly);
    }

    private void WriteStatementError(BoundedSetting statement, Exception ex)
    {
        StringBuilder builder = new StringBuilder();
        string message = ex.Message;
        // With a known position, the message carries the one-based position and RaiseProgress gets
        // the raw position; otherwise a generic prefix is used.
        if (statement.GetPosition() != -1)
        {
            builder.Append(StringLookup.GetString(-1399402274) + TextHelpers2.IntToInvariantString(statement.GetPosition() + 1) + StringLookup.GetString(-1399715818));
            RaiseProgress(message, statement.GetPosition());
        }
        else
        {
            builder.Append(StringLookup.GetString(-1399402262));
        }
        builder.AppendLine(message);
        RaiseResultFound(builder.ToString());
    }

    protected override void RunOperation()
    {
        // Does nothing before the first interactive run; file runs rely on the pump's own token
        // instead.
        cancellationSource?.Cancel();
    }

    /// <summary>
    /// The page's font and output settings are the shell's, so the options open on the shell page.
    /// </summary>
    protected override void ResetDisplay()
    {
        converters.Resolve<ISettingsPresenter>().Subject().Category(SortKind.Shell);
    }

    /// <summary>
    /// A file run: the pump splits the file into SQL statements and runs each through ProcessItem.
    /// </summary>
    protected override CommandPump CreatePump(StreamReader reader, StreamWriter writer)
    {
        // A file run starts from an empty store and no previous results.
        resultDocuments = null;
        documentStore.Clear();
        return new CommandPump(reader, writer, LockedFlag().GetValue(), new TaskRunner(new SqlScriptSplitter()), this);
    }

    /// <summary>
    /// Runs one statement of a file run on the pump's thread. Found documents become the output
    /// text (one JSON document a line) and the page's last result; a failure is flagged with its
    /// message.
    /// </summary>
    public ItemInfo3 ProcessItem(ScanState state, CancellationToken cancellationToken)
    {
        try
        {
            // Blocks the pump thread on the async insert; failures therefore arrive wrapped in an
            // AggregateException, and its inner message is reported.
            DocumentSource2 source = new MongoCollectionWriter(documentEntry).InsertDocumentsAsync((BoundedSetting)state, cancellationToken).Result;
            List<BsonDocument> documents = source.GetDocuments();
            if (documents == null)
            {
                // When no documents are returned, the source text becomes the output, the item is
                // not flagged as failed, and the previous results stay in place.
                return new ItemInfo3(source.GetSource(), false);
            }
            // ShowResults reads these two fields on another thread, so both are written together
            // under the same lock.
            lock (syncRoot)
            {
                resultDocuments = documents;
                targetCollectionName = ((BoundedSetting)state).GetSetting().GetDescription();
            }
            StringBuilder builder = new StringBuilder();
            foreach (BsonDocument document in documents)
            {
                builder.AppendLine(document.ToJson());
            }
            return new ItemInfo3(builder.ToString(), false);
        }
        catch (AggregateException ex)
        {
            return new ItemInfo3(ex.InnerException.Message, true);
        }
        catch (Exception ex)
        {
            return new ItemInfo3(ex.Message, true);
        }
    }

    protected override void OnFinished()
    {
        // Displays whatever the last file-run statement left in resultDocuments.
        ShowResults();
    }

    private void OnEntryChanged(INodeBase node, ChangeKind kind)
    {
        if (node == documentEntry)
        {
            // The page deactivates when its entry is no longer privileged or is removed.
            if (!documentEntry.IsPrivileged() || kind == ChangeKind.Removed)
            {
                Deactivate();
            }
        }
        else if (node == documentEntry.GetClusterSettings())
        {
            // It also deactivates when the entry's cluster settings are disabled or removed.
            if (!documentEntry.GetClusterSettings().IsEnabled() || kind == ChangeKind.Removed)
            {
                Deactivate();
            }
        }
        // Adding, removing or renaming a collection or function changes the name lists, so the
        // select handlers are raised.
        if (kind == ChangeKind.Added || kind == ChangeKind.Removed || kind == ChangeKind.Renamed)
        {
            if (node is IUserEditor || node is ICollectionHandle)
            {
                selectHandlers?.Invoke();
            }
        }
    }

    private void NotifyProgress(bool force)
    {
        // Unforced calls are throttled to 500 ms. A callback 300 ms after the last update is
        // dropped; one at 600 ms is sent. Send blocks until RaiseProgressChanged has run on the
        // captured context.
        if (force || (DateTime.Now - lastProgressTime).TotalMilliseconds > 500d)
        {
            syncContext.Send(new SendOrPostCallback(RaiseProgressChanged), null);
        }
    }

    private void WriteFailure(string message)
    {
        lock (syncRoot)
        {
            RaiseResultFound(StringLookup.GetString(-1399402262) + message);
        }
    }

    private void ShowResults()
    {
        lock (syncRoot)
        {
            // changeHandlers hear the outcome before the early return, so listeners also learn
            // when the result is empty.
            bool hasResults = resultDocuments != null && resultDocuments.Count != 0;
            changeHandlers?.Invoke(hasResults);
            if (!hasResults)
            {
                return;
            }
            // The collection is the one the statement that returned the documents names; without a
            // match the grid gets no writer and is read-only.
            IUserEditor collection = documentEntry != null && targetCollectionName != string.Empty ? documentEntry.GetDocuments().FindByName(targetCollectionName) : null;
            // The writer is attached before the documents are inserted.
            documentStore.SetMode(collection != null ? new AsyncCollectionWriter(this, collection) : null);
            documentStore.CreateIndex(documentEntry.GetClusterSettings(), null);
            documentStore.InsertBatch(resultDocuments);
            // Called after the batch insert, with an empty string and -1.
            documentStore.SetLimit(string.Empty, -1L);
        }
    }

    private ScanSettings GetScanSettings()
    {
        if (documentEntry != null)
        {
            // Settings are found or created per cluster tooltip, plus the entry tooltip when an
            // entry is bound, so each pair keeps its own files, groups and limit.
            return GetExportOptions().Store().FindOrAdd(documentEntry.GetClusterSettings().GetTooltip(), documentEntry.GetTooltip());
        }
        return GetExportOptions().Store().FindOrAdd(documentEntry.GetClusterSettings().GetTooltip());
    }

    private void LoadLimit()
    {
        ScanSettings settings = GetScanSettings();
        // Only a positive stored limit is applied; zero or less leaves the cursor's current value.
        if (settings.GetLimit() > 0)
        {
            documentStore.GetCursor().SetValue(settings.GetLimit());
        }
    }

    private void StoreLimit()
    {
        GetScanSettings().SetLimit(documentStore.GetCursor().GetValue());
    }

    private void OnSettingChanged()
    {
        RaiseCleared();
    }

    private void ReportError(Exception ex, string context, string details)
    {
        // The returned task is not awaited; reporting runs without blocking the scan.
        errorReporter.SendReportAsync(ex, context, details);
    }

    public IPageDocumentStore GetMenu()
    {
        return documentStore;
    }

    public override bool IsNamed()
    {
        // The page takes the host's include-footer export option, the app font family and the app
        // font size for these three values.
        return storage.Host().GetExportOptions().GetIncludeFooter();
    }

    public override string DisplayName()
    {
        return storage.Host().GetAppSettings().GetFontFamily();
    }

    public override int MaxItems()
    {
        return storage.Host().GetAppSettings().GetFontSize();
    }

    public override Color? GetColor()
    {
        // Null when the entry has no cluster settings or the settings have no connection.
        return documentEntry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return documentEntry;
    }

    private ExportOptions GetExportOptions()
    {
        return storage.Host().GetExportOptions();
    }

    private bool StopOnError()
    {
        // Reads the same include-header option that seeds LockedFlag in the constructor.
        return storage.Host().GetExportOptions().GetIncludeHeader();
    }

    public void AddClickHandler(PageIdHandler handler)
    {
        // Adding to a null field creates the delegate; removing the last handler sets it back to
        // null. The other handler pairs work the same way, which is why the fields are invoked
        // with ?..
        clickHandlers += handler;
    }

    public void RemoveClickHandler(PageIdHandler handler)
    {
        clickHandlers -= handler;
    }

    public void AddChangeHandler(BoolHandler handler)
    {
        changeHandlers += handler;
    }

    public void RemoveChangeHandler(BoolHandler handler)
    {
        changeHandlers -= handler;
    }

    public void AddSelectHandler(VoidHandler2 handler)
    {
        selectHandlers += handler;
    }

    public void RemoveSelectHandler(VoidHandler2 handler)
    {
        selectHandlers -= handler;
    }

    public void AddCloseHandler(ICloseSource handler)
    {
        closeHandlers += handler;
    }

    public void RemoveCloseHandler(ICloseSource handler)
    {
        closeHandlers -= handler;
    }

    public void AddLogHandler(LogEntryHandler handler)
    {
        logHandlers += handler;
    }

    public void RemoveLogHandler(LogEntryHandler handler)
    {
        logHandlers -= handler;
    }

    public void AddRefreshHandler(PageSizeHandler handler)
    {
        refreshHandlers += handler;
    }

    public void RemoveRefreshHandler(PageSizeHandler handler)
    {
        refreshHandlers -= handler;
    }

    public void AddOpenHandler(IOpenSource handler)
    {
        openHandlers += handler;
    }

    public void RemoveOpenHandler(IOpenSource handler)
    {
        openHandlers -= handler;
    }

    void IEventLogger.SetBarText(int code, string message)
    {
        // The handler receives the message first and the code second, the reverse of this method's
        // parameters.
        closeHandlers?.Invoke(message, code);
    }

    void IEventLogger.ReplaceBarContent(int code, string message, bool isError, bool append)
    {
        logHandlers?.Invoke(code, message, isError, append);
    }

    /// <summary>
    /// Returns completion items: the user names of the collection named in the context. The list is
    /// empty when no entry is bound, no name is read, or no collection has that name.
    /// </summary>
    public IEnumerable<TemplateInfo> FindItems(string text, string context)
    {
        List<TemplateInfo> items = new List<TemplateInfo>();
        if (documentEntry == null)
        {
            return items;
        }
        StatementSplitter splitter = new StatementSplitter();
        string collectionName = splitter.ReadSetting(context);
        if (collectionName == string.Empty)
        {
            return items;
        }
        IUserEditor collection = documentEntry.GetDocuments().FindByName(collectionName);
        if (collection == null)
        {
            return items;
        }
        try
        {
            // An exception from GetUserNames is swallowed, so items added before it are still
            // returned.
            foreach (string name in collection.GetUserNames(true))
            {
                items.Add(new TemplateInfo(name, collectionName, string.Empty));
            }
        }
        catch (Exception)
        {
        }
        return items;
    }

    string IEventLogger.KeysText()
    {
        return string.Empty;
    }

    public IEditorState GetToolbar()
    {
        return toolbarState;
    }

    private void OnDocumentsProcessed(long count)
    {
        // Called by the writer as documents are added; this notification is not forced, so it is
        // subject to the 500 ms throttle.
        documentsProcessed = count;
        NotifyProgress(false);
    }

    private void RaiseProgressChanged(object state)
    {
        // Runs on the captured context via Send; the timestamp is reset after the handlers have
        // run.
        clickHandlers?.Invoke(documentsProcessed);
        lastProgressTime = DateTime.Now;
    }
}
