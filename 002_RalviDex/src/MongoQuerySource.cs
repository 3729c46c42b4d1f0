/*
 * Runs a query against one document entry and reports the outcome to subscribers. Two text
 * observables hold the query input, and three state notifiers act as commands: one starts a run
 * and two cancel it. AddIndexUser binds the entry, subscribes to storage and app-settings changes,
 * and restores saved filter options; it must come before any run, because the run and the option
 * lookups dereference the entry. A run compiles the texts, awaits the result under a cancellation
 * source, pushes the documents into the shared batch and calls the result handlers. Execute saves
 * the options, unsubscribes, flushes the batch, deactivates the commands and observables, and
 * clears all four handler lists.
 */
using MongoDB.Bson;
using RalviDex.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

internal sealed class MongoQuerySource : CommandBase2, IIndexNode, IDataNode
{
    /// <summary>
    /// The run notifier calls StartQuery and both other notifiers call CancelQuery. Edits to the
    /// left text re-evaluate the command locks. The result limit is 300 until LoadFilterOptions
    /// replaces it with the stored limit.
    /// </summary>
    public MongoQuerySource(IStorageService storage, ISchemaLookup schemaLookup, IPageTextWriter pageWriter, IDocumentBatch2 documents, ISettingsProvider settings, IRenameable2 renameable)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390759));
        }
        if (schemaLookup == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390740));
        }
        if (pageWriter == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390729));
        }
        if (documents == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390726));
        }
        if (settings == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390963));
        }
        if (renameable == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390960));
        }

        _storage = storage;
        _pageWriter = pageWriter;
        _documents = documents;
        _settings = settings;
        _renameable = renameable;

        _runCommand = new StateNotifier(new PageEndHandler(StartQuery));
        _indexBlock = new StateNotifier(new PageEndHandler(CancelQuery));
        _indexState = new StateNotifier(new PageEndHandler(CancelQuery));

        _indexLeft = new ObservableValues(string.Empty);
        GetIndexLeft().AddChangedHandler(new ValueChangedHandler<string>(IndexLeft_ValueChanged));

        _indexRight = new ObservableValues(string.Empty);

        SetIndexTotal(300);
    }

    /// <summary>
    /// The storage and setting subscriptions made here are undone in Execute. Loading options
    /// before ApplyDefaultText lets the stored caption be seen first. When the settings provider
    /// reports enabled, the page is renamed at once, as StartQuery does.
    /// </summary>
    public void AddIndexUser(IDocumentEntry entry, string userName)
    {
        if (entry == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390949));
        }
        if (userName == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399390930));
        }

        _entry = entry;
        _userName = userName;

        _storage.AddChangedHandler(new EntryCallback(Storage_EntryChanged));
        _storage.Host().GetAppSettings().AddChangedHandler(new SettingChangedHandler(Status_SettingChanged));

        SetText(_entry.GetTooltip() + StringLookup.GetString(-1399390927));

        LoadFilterOptions();
        ApplyDefaultText();

        if (_settings.IsEnabled())
        {
            _renameable.Rename(StringLookup.GetString(-1399415139));
        }

        base.Reset();
    }

    public override CommandResult GetResult()
    {
        return ConnectionEntry.CreateSessionRecord(GetLabel(), _entry);
    }

    /// <summary>
    /// The run notifier always gets the opposite flag to the two cancel notifiers, so one side is
    /// locked and the other is unlocked at any moment.
    /// </summary>
    private void UpdateCommandStates()
    {
        GetRunCommand().SetLocked(!_isRunning);
        GetIndexBlock().SetLocked(_isRunning);
        GetIndexState().SetLocked(_isRunning);
    }

    /// <summary>
    /// The flag is set and handlers are notified before the compiler is built, so subscribers see
    /// the start even if construction throws.
    /// </summary>
    private async Task RunQueryAsync()
    {
        _isRunning = true;
        _startHandlers?.Invoke();
        UpdateCommandStates();

        string errorMessage = string.Empty;
        LinqDatabase database = new LinqDatabase(_entry);
        // The right text is split on ';' with empty pieces dropped, so "a;;b;" yields ["a", "b"];
        // the left text is passed unchanged.
        LinqQueryCompiler compiler = new LinqQueryCompiler(GetIndexRight().GetValue().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries), GetIndexLeft().GetValue(), database);

        string collectionName;
        IList<BsonDocument> documents;

        try
        {
            // The inner catch turns any failure, including cancellation, into a message with an
            // empty collection name and null documents. The outer finally clears the running state
            // either way.
            try
            {
                _cancellationSource = new CancellationTokenSource();

                DocumentBatch batch = await compiler.ExecuteAsync(_cancellationSource.Token);

                collectionName = batch.GetCollectionName();
                documents = batch.GetDocuments();
            }
            catch (Exception ex)
            {
                // An exception raised through reflection carries the real error as its inner
                // exception, so that message is reported. An AggregateException is flattened into
                // text by the helper.
                TargetInvocationException invocationException = ex as TargetInvocationException;

                if (invocationException != null && invocationException.InnerException != null)
                {
                    errorMessage = invocationException.InnerException.Message;
                }
                else if (ex is AggregateException aggregateException)
                {
                    errorMessage = ProcessHelper.GetAggregateText(aggregateException);
                }
                else
                {
                    errorMessage = ex.Message;
                }

                collectionName = string.Empty;
                documents = null;
            }
        }
        finally
        {
            _isRunning = false;
            // The source is dropped when the run ends, which is why CancelQuery must check
            // _isRunning before touching it.
            _cancellationSource = null;
        }

        // Called after the flag is cleared, so the locks return to their idle state.
        UpdateCommandStates();

        // After a failure an empty list is added, so the batch is still updated for every run.
        _documents.AddDocuments(documents ?? new List<BsonDocument>());

        // The flag is true when documents is non-null and false after any caught failure.
        _resultHandlers?.Invoke(errorMessage, collectionName, documents != null);
    }

    /// <summary>
    /// Does nothing when idle. Otherwise it signals the token passed to ExecuteAsync, which ends
    /// the run through the catch path.
    /// </summary>
    private void CancelQuery()
    {
        if (!_isRunning)
        {
            return;
        }

        _cancellationSource.Cancel();
    }

    /// <summary>
    /// Any query still running is cancelled first, and execution is never refused.
    /// </summary>
    protected override bool CanExecute()
    {
        CancelQuery();

        return true;
    }

    /// <summary>
    /// Options are saved before the observables are deactivated, so the current texts and limit are
    /// read. The handlers are removed with new delegates, which compare equal to the ones added for
    /// the same method and instance.
    /// </summary>
    protected override void Execute()
    {
        SaveFilterOptions();

        _storage.RemoveChangedHandler(new EntryCallback(Storage_EntryChanged));
        _storage.Host().GetAppSettings().RemoveChangedHandler(new SettingChangedHandler(Status_SettingChanged));

        _documents.Flush();

        GetRunCommand().Deactivate();
        GetIndexBlock().Deactivate();
        GetIndexState().Deactivate();
        GetIndexLeft().Deactivate();
        GetIndexRight().Deactivate();

        _startHandlers = null;
        _resultHandlers = null;
        _openCallbacks = null;
        _eventHandlers = null;
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    private void ApplyDefaultText()
    {
        if (GetIndexLeft().HasText())
        {
            GetIndexLeft().SetValue(StringLookup.GetString(-1399390909));
        }
    }

    private void LoadFilterOptions()
    {
        // Options are keyed by the cluster's tooltip together with the entry's tooltip.
        // SaveFilterOptions uses the same key, so caption, filter and limit round-trip between
        // sessions.
        FilterOptions options = GetRouter().GetHandlers().GetFilterOptions(_entry.GetClusterSettings().GetTooltip(), _entry.GetTooltip());

        GetIndexLeft().SetValue(options.GetCaption());
        GetIndexRight().SetValue(options.GetFilter());
        SetIndexTotal(options.GetLimit());
    }

    private void SaveFilterOptions()
    {
        FilterOptions options = GetRouter().GetHandlers().GetFilterOptions(_entry.GetClusterSettings().GetTooltip(), _entry.GetTooltip());

        options.SetCaption(GetIndexLeft().GetValue());
        options.SetFilter(GetIndexRight().GetValue());
        options.SetLimit(GetIndexTotal());
    }

    /// <summary>
    /// Only changes to this page's own entry matter. The page deactivates when that entry is
    /// removed or is no longer privileged.
    /// </summary>
    private void Storage_EntryChanged(INodeBase node, ChangeKind kind)
    {
        IDocumentEntry entry = ReferenceEquals(node, _entry) ? _entry : null;

        if (entry != null)
        {
            if (!entry.IsPrivileged() || kind == ChangeKind.Removed)
            {
                Deactivate();
            }
        }
    }

    /// <summary>
    /// Any app-settings change is forwarded to the open callbacks, which may re-read the font
    /// values below.
    /// </summary>
    private void Status_SettingChanged()
    {
        _openCallbacks?.Invoke();
    }

    public IEditorState GetRunCommand()
    {
        return _runCommand;
    }

    public IEditorState GetIndexBlock()
    {
        return _indexBlock;
    }

    public IEditorState GetIndexState()
    {
        return _indexState;
    }

    public TextObservable GetIndexLeft()
    {
        return _indexLeft;
    }

    public TextObservable GetIndexRight()
    {
        return _indexRight;
    }

    /// <summary>
    /// Font family comes from the host's app settings, not from the entry.
    /// </summary>
    public string GetIndexName()
    {
        return _storage.Host().GetAppSettings().GetFontFamily();
    }

    public int GetIndexCount()
    {
        return _storage.Host().GetAppSettings().GetFontSize();
    }

    public int GetIndexTotal()
    {
        return _indexTotal;
    }

    public void SetIndexTotal(int total)
    {
        _indexTotal = total;
    }

    public IDocumentBatch2 GetIndexInfo()
    {
        return _documents;
    }

    private MessageRouter GetRouter()
    {
        return _storage.Host().GetRouter();
    }

    public string GetIndexKey()
    {
        return StringLookup.GetString(-1399395429);
    }

    public void AddIndexSource(StartHandler3 handler)
    {
        _startHandlers += handler;
    }

    public void RemoveIndexSource(StartHandler3 handler)
    {
        _startHandlers -= handler;
    }

    public void AddIndexSink(TextPairFlagHandler handler)
    {
        _resultHandlers += handler;
    }

    public void RemoveIndexSink(TextPairFlagHandler handler)
    {
        _resultHandlers -= handler;
    }

    public void AddOpenCallback(OpenCallback callback)
    {
        _openCallbacks += callback;
    }

    public void RemoveOpenCallback(OpenCallback callback)
    {
        _openCallbacks -= callback;
    }

    public void AddEventHandler(ActionHandler5 handler)
    {
        _eventHandlers += handler;
    }

    public void RemoveEventHandler(ActionHandler5 handler)
    {
        _eventHandlers -= handler;
    }

    public override Color? GetColor()
    {
        // Evaluates to null if the entry, its cluster settings or its connection is missing.
        return _entry?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return _entry;
    }

    /// <summary>
    /// When the settings provider is enabled, the page is renamed and no query runs.
    /// </summary>
    private async void StartQuery()
    {
        if (_settings.IsEnabled())
        {
            _renameable.Rename(StringLookup.GetString(-1399415139));
            return;
        }

        await RunQueryAsync();
    }

    private void IndexLeft_ValueChanged(string value)
    {
        UpdateCommandStates();
    }

    private readonly IEditorState _runCommand;

    private readonly IEditorState _indexBlock;

    private readonly IEditorState _indexState;

    private readonly TextObservable _indexLeft;

    private readonly TextObservable _indexRight;

    private int _indexTotal;

    private StartHandler3 _startHandlers;

    private TextPairFlagHandler _resultHandlers;

    private OpenCallback _openCallbacks;

    private ActionHandler5 _eventHandlers;

    /// <summary>
    /// Volatile because it is read by CancelQuery and UpdateCommandStates outside the run's
    /// continuation.
    /// </summary>
    private volatile bool _isRunning;

    /// <summary>
    /// Non-null only between the start of a run and its finally block.
    /// </summary>
    private CancellationTokenSource _cancellationSource;

    private IDocumentEntry _entry;

    private readonly IStorageService _storage;

    private readonly IPageTextWriter _pageWriter;

    private readonly IDocumentBatch2 _documents;

    private readonly ISettingsProvider _settings;

    private readonly IRenameable2 _renameable;

    private string _userName;
}
