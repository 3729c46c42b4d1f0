/*
 * Drives a scan of one collection for a document entry. The user picks a collection, one of four
 * mutually exclusive read modes, a count and an interactive flag; a run then streams documents
 * through DocumentStreamer and publishes Results, StatusMessage and progress. Open binds the entry
 * and collection, then calls Reset, which subscribes to storage changes, loads persisted options
 * and refreshes the controls. Execute reverses this: it saves options, unsubscribes and
 * deactivates every control. mIsRunning lasts for the span of ExecuteAsync and gates which
 * controls are enabled and whether CanExecute must cancel a run first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;

internal sealed class QueryExecutor : CommandBase2, IFilterEditor, IDataNode
{
    //------------------------------------------------------------------------------------------------------------------------
    // Private Fields
    //------------------------------------------------------------------------------------------------------------------------

    private IDocumentEntry mEntry;

    private readonly IStorageService mStorage;
    private readonly ISchemaLookup mSchemaLookup;
    private readonly ISettingsProvider mSettings;
    private readonly IRenameable2 mRenameable;

    #region Background Task Fields

    /// <summary>
    /// True from the start of ExecuteAsync until its finally block. CanExecute and
    /// UpdateControlStates read it to decide cancellation and enabled states.
    /// </summary>
    private volatile bool mIsRunning;
    /// <summary>
    /// Replaced with a new source on each run. It stays null until the first run, so
    /// CancelExecution does nothing before then.
    /// </summary>
    private CancellationTokenSource mCancellation;

    /// <summary>
    /// Time of the last forwarded progress report. It is reset at run start, so the first report
    /// waits a full second.
    /// </summary>
    private DateTime mLastProgressTime;
    /// <summary>
    /// Latest count from OnProgress, kept even when throttled, and sent once more after streaming
    /// completes.
    /// </summary>
    private int mProgressCount;

    #endregion

    //------------------------------------------------------------------------------------------------------------------------
    // Constructors
    //------------------------------------------------------------------------------------------------------------------------

    public QueryExecutor(IStorageService storage, ISchemaLookup schemaLookup, ISettingsProvider settings, IRenameable2 renameable)
    {
        if (storage == null) { throw new ArgumentNullException(StringLookup.GetString(-1399399056)); }
        if (schemaLookup == null) { throw new ArgumentNullException(StringLookup.GetString(-1399399045)); }
        if (settings == null) { throw new ArgumentNullException(StringLookup.GetString(-1399401842)); }
        if (renameable == null) { throw new ArgumentNullException(StringLookup.GetString(-1399401839)); }

        // Assignments
        mStorage = storage;
        mSchemaLookup = schemaLookup;
        mSettings = settings;
        mRenameable = renameable;

        // Create Initial Values
        StopCommand = new StateNotifier(new PageEndHandler(ExecuteAsync));
        RunCommand = new StateNotifier(new PageEndHandler(CancelExecution));

        SelectedCollectionName = new ObservableValues(string.Empty);
        SelectedCollectionName.AddChangedHandler(new ValueChangedHandler<string>(OnCollectionNameChanged));

        // The initial 1000 is the count passed to DocumentStreamer; LoadOptions replaces it with
        // the persisted value on Reset.
        Delay = new IntegerValue(1000);

        IsInteractive = new BoolSetting(false);
        IsInteractive.SetSelected(false);

        IsDefaultMode = new BoolSetting(false);
        IsDefaultMode.AddChangedHandler(new ValueChangedHandler<bool>(OnDefaultModeChanged));

        // Text mode starts selected, but LoadOptions overwrites all four mode flags from persisted
        // options on Reset.
        IsTextMode = new BoolSetting(true);
        IsTextMode.AddChangedHandler(new ValueChangedHandler<bool>(OnTextModeChanged));

        IsJsonMode = new BoolSetting(false);
        IsJsonMode.AddChangedHandler(new ValueChangedHandler<bool>(OnJsonModeChanged));

        IsBinaryMode = new BoolSetting(false);
        IsBinaryMode.AddChangedHandler(new ValueChangedHandler<bool>(OnBinaryModeChanged));
    }

    //------------------------------------------------------------------------------------------------------------------------
    // Properties And Events
    //------------------------------------------------------------------------------------------------------------------------

    public IEditorState StopCommand { get; private set; }

    public IEditorState RunCommand { get; private set; }

    public ObservableValues SelectedCollectionName { get; private set; }

    public IntegerValue Delay { get; private set; }

    public BoolSetting IsDefaultMode { get; private set; }

    public BoolSetting IsTextMode { get; private set; }

    public BoolSetting IsJsonMode { get; private set; }

    public BoolSetting IsBinaryMode { get; private set; }

    public BoolSetting IsInteractive { get; private set; }

    public ItemCollection32 Results { get; private set; }

    public string StatusMessage { get; private set; }

    public event SignalHandler Started;

    public event CompletedHandler Finished;

    public event IntHandler2 ProgressChanged;

    /// <summary>
    /// The null-conditional chain yields null when cluster settings or the connection is missing.
    /// mEntry must already be set by Open.
    /// </summary>
    public override Color? GetColor() => mEntry.GetClusterSettings()?.GetConnection()?.GetHighlightColor();

    public override Account GetStyle() => mEntry;

    // IFilterEditor's accessor and subscription methods over the properties and events above.
    IEditorState IFilterEditor.StopCommand() => StopCommand;
    IEditorState IFilterEditor.RunCommand() => RunCommand;
    ObservableValues IFilterEditor.SelectedCollectionName() => SelectedCollectionName;
    /// <summary>
    /// LimitValue and IsAggregateMode expose Delay and IsDefaultMode under other names.
    /// </summary>
    IntegerValue IFilterEditor.LimitValue() => Delay;
    BoolSetting IFilterEditor.IsAggregateMode() => IsDefaultMode;
    BoolSetting IFilterEditor.IsTextMode() => IsTextMode;
    BoolSetting IFilterEditor.IsJsonMode() => IsJsonMode;
    BoolSetting IFilterEditor.IsBinaryMode() => IsBinaryMode;
    BoolSetting IFilterEditor.IsInteractive() => IsInteractive;
    ItemCollection32 IFilterEditor.Results() => Results;
    string IFilterEditor.StatusMessage() => StatusMessage;
    void IFilterEditor.AddStarted(SignalHandler handler) => Started += handler;
    void IFilterEditor.RemoveStarted(SignalHandler handler) => Started -= handler;
    void IFilterEditor.AddFinished(CompletedHandler handler) => Finished += handler;
    void IFilterEditor.RemoveFinished(CompletedHandler handler) => Finished -= handler;
    void IFilterEditor.AddProgressChanged(IntHandler2 handler) => ProgressChanged += handler;
    void IFilterEditor.RemoveProgressChanged(IntHandler2 handler) => ProgressChanged -= handler;

    //------------------------------------------------------------------------------------------------------------------------
    // Public Methods
    //------------------------------------------------------------------------------------------------------------------------

    public bool Open(IDocumentEntry entry, string collectionName)
    {
        // When the settings flag is on, Rename is called but Open still continues, unlike
        // ExecuteAsync, which returns at that point.
        if (mSettings.IsEnabled()) { mRenameable.Rename(StringLookup.GetString(-1399399102)); }

        // Null Check
        //---------------------------------------------------------
        mEntry = entry ?? throw new ArgumentNullException(StringLookup.GetString(-1399401820));
        if (collectionName == null) { throw new ArgumentNullException(StringLookup.GetString(-1399401809)); }

        // Available Collections
        //---------------------------------------------------------
        SelectedCollectionName.SetValues(mEntry.GetDocuments().GetNames().ToArray());

        // An empty name picks the first document's tooltip when any documents exist. A given name
        // is kept only if FindByName finds it; otherwise the value is cleared. An empty name with
        // no documents leaves the previous value. Example: with collections {a, b}, requesting "c"
        // gives empty, and requesting "" gives documents[0]'s tooltip.
        if (collectionName == string.Empty && mEntry.GetDocuments().GetCount() != 0)
        {
            SelectedCollectionName.SetValue(mEntry.GetDocuments()[0].GetTooltip());
        }
        else if (collectionName != string.Empty)
        {
            SelectedCollectionName.SetValue(mEntry.GetDocuments().FindByName(collectionName) != null ? collectionName : string.Empty);
        }

        // Reset runs after the selection is set, so UpdateControlStates sees the chosen collection
        // name.
        Reset();
        return true;
    }

    public override void Reset()
    {
        // This subscription lets OnEntryChanged cancel and deactivate when the bound entry
        // changes; Execute removes it.
        mStorage.AddChangedHandler(new EntryCallback(OnEntryChanged));
        LoadOptions();
        UpdateText();
        UpdateControlStates();
        base.Reset();
    }

    public override CommandResult GetResult()
    {
        // Before Open there is no entry, and so no result.
        if (mEntry == null) { return null; }
        return ConnectionEntry.CreateSessionEntry(GetLabel(), mEntry);
    }

    //------------------------------------------------------------------------------------------------------------------------
    // Protected Methods
    //------------------------------------------------------------------------------------------------------------------------

    protected override bool CanExecute()
    {
        // While idle, a run may start at once. While running, this returns false unless
        // mSchemaLookup.IsActive holds for one lookup key; in that case the current run is
        // cancelled before returning true.
        if (!mIsRunning) { return true; }
        if (!mSchemaLookup.IsActive(StringLookup.GetString(-1399401806))) { return false; }

        CancelExecution();
        return true;
    }

    protected override void Execute()
    {
        // Teardown unsubscribes first, so storage changes stop reaching this instance. It then
        // persists options while the mode flags still hold the user's choice.
        mStorage.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
        SaveOptions();

        StopCommand.Deactivate();
        RunCommand.Deactivate();
        SelectedCollectionName.Deactivate();
        Delay.Deactivate();
        IsInteractive.Deactivate();
        IsDefaultMode.Deactivate();
        IsTextMode.Deactivate();
        IsJsonMode.Deactivate();
        IsBinaryMode.Deactivate();

        // Clearing the events drops all subscribers, so a run still finishing raises Started,
        // Finished or ProgressChanged to none of them.
        Started = null;
        Finished = null;
        ProgressChanged = null;
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    //------------------------------------------------------------------------------------------------------------------------
    // Options
    //------------------------------------------------------------------------------------------------------------------------

    private void LoadOptions()
    {
        // For each of the four read modes, exactly one of the four flags becomes true.
        PollOptions tOptions = mStorage.Host().GetPollOptions();

        Delay.SetValue(tOptions.GetDelay());
        IsTextMode.SetValue(tOptions.GetReadMode() == LogLevel2.Text);
        IsJsonMode.SetValue(tOptions.GetReadMode() == LogLevel2.Json);
        IsBinaryMode.SetValue(tOptions.GetReadMode() == LogLevel2.Binary);
        IsDefaultMode.SetValue(tOptions.GetReadMode() == LogLevel2.Default);
    }

    private void SaveOptions()
    {
        PollOptions tOptions = mStorage.Host().GetPollOptions();

        // Mode precedence here is Text, Json, Binary, then Default when none of those is set,
        // including when all four flags are false.
        tOptions.SetDelay(Delay.GetValue());

        if (IsTextMode.GetValue()) { tOptions.SetReadMode(LogLevel2.Text); return; }
        if (IsJsonMode.GetValue()) { tOptions.SetReadMode(LogLevel2.Json); return; }
        if (IsBinaryMode.GetValue()) { tOptions.SetReadMode(LogLevel2.Binary); return; }

        tOptions.SetReadMode(LogLevel2.Default);
    }

    /// <summary>
    /// Precedence is Text, Json, Default, Binary. With no flag set the scan covers all documents,
    /// which matches the Default fallback in SaveOptions.
    /// </summary>
    private ScanOrder GetOutputFormat()
    {
        // Text, Json and Binary scan the first, last or random Delay documents; Default scans all.
        if (IsTextMode.GetValue()) { return ScanOrder.Ascending; }
        if (IsJsonMode.GetValue()) { return ScanOrder.Descending; }
        if (IsDefaultMode.GetValue()) { return ScanOrder.All; }
        if (IsBinaryMode.GetValue()) { return ScanOrder.Sample; }

        return ScanOrder.All;
    }

    //------------------------------------------------------------------------------------------------------------------------
    // Background Task
    //------------------------------------------------------------------------------------------------------------------------

    private async void ExecuteAsync()
    {
        // When the settings flag is on, the run is replaced by a Rename call and no run state
        // changes.
        if (mSettings.IsEnabled())
        {
            mRenameable.Rename(StringLookup.GetString(-1399399102));
            return;
        }

        // State is reset and controls are refreshed before Started fires, so handlers see null
        // Results and an empty StatusMessage.
        mIsRunning = true;
        Results = null;
        StatusMessage = string.Empty;
        mLastProgressTime = DateTime.Now;
        mProgressCount = 0;
        UpdateControlStates();
        Started?.Invoke();
        // A fresh source is made for each run. The OperationCanceledException catch below turns a
        // cancelled run into a fixed status message.
        mCancellation = new CancellationTokenSource();

        DocumentStreamer tStreamer = null;

        try
        {
            try
            {
                IUserEditor tCollection = mEntry.GetDocuments().FindByName(SelectedCollectionName.GetValue());

                // A missing collection is reported through the general catch, so the concatenated
                // message becomes StatusMessage instead of escaping.
                if (tCollection == null)
                {
                    throw new CustomMessageException(string.Concat(StringLookup.GetString(-1399417198), SelectedCollectionName.GetValue(), StringLookup.GetString(-1399658253)));
                }

                tStreamer = new DocumentStreamer(tCollection, Delay.GetValue(), IsInteractive.GetValue(), GetOutputFormat());
                tStreamer.AddProgress(new PageIndexHandler(OnProgress));

                ItemCollection32 tResults = await tStreamer.StreamAsync(mCancellation.Token);

                Results = tResults;
                // Sends the last count without throttling, so listeners get the final total even
                // if the last report fell inside the one-second window.
                ProgressChanged?.Invoke(mProgressCount);
            }
            catch (OperationCanceledException)
            {
                StatusMessage = StringLookup.GetString(-1399399080);
            }
            catch (Exception ex)
            {
                // Any other failure ends the run with its message as StatusMessage, and Results
                // stays null.
                StatusMessage = ex.Message;
            }
        }
        finally
        {
            // Unsubscribing runs on every outcome. tStreamer is null only when the failure came
            // before the streamer was created.
            if (tStreamer != null) { tStreamer.RemoveProgress(new PageIndexHandler(OnProgress)); }

            // Finished fires while mIsRunning is still true; controls are re-enabled only after
            // its handlers return.
            Finished?.Invoke();
            mIsRunning = false;
            UpdateControlStates();
        }
    }

    private void OnProgress(int count)
    {
        DateTime tNow = DateTime.Now;

        // Forwards at most one report per second. Example: a run starts at t=0 and counts arrive
        // at 0.4s, 0.9s and 1.1s. Only the one at 1.1s is forwarded, and the next needs t of 2.1s
        // or later.
        if ((tNow - mLastProgressTime).TotalMilliseconds >= 1000d)
        {
            ProgressChanged?.Invoke(count);
            mLastProgressTime = tNow;
        }

        // Stored even when throttled, for the final report after streaming.
        mProgressCount = count;
    }

    private void CancelExecution()
    {
        // Before any run there is no source to cancel.
        if (mCancellation == null) { return; }
        mCancellation.Cancel();
    }

    //------------------------------------------------------------------------------------------------------------------------
    // Control States
    //------------------------------------------------------------------------------------------------------------------------

    private void UpdateText()
    {
        // Needs mEntry set. The title is the entry's tooltip plus a fixed suffix.
        SetText(mEntry.GetTooltip() + StringLookup.GetString(-1399401733));
    }

    private void UpdateControlStates()
    {
        SelectedCollectionName.SetEnabled(!mIsRunning);
        // The count only matters for limited scans, so it is enabled only when Text, Json or
        // Binary is chosen and no run is active.
        Delay.SetEnabled(!mIsRunning && (IsTextMode.GetValue() || IsJsonMode.GetValue() || IsBinaryMode.GetValue()));
        IsTextMode.SetEnabled(!mIsRunning);
        IsJsonMode.SetEnabled(!mIsRunning);
        IsDefaultMode.SetEnabled(!mIsRunning);
        // Binary also depends on the cluster's logger reporting binary support.
        IsBinaryMode.SetEnabled(!mIsRunning && mEntry.GetClusterSettings().GetLogger().SupportsBinary());
        // StopCommand, whose handler starts a run, is locked only when idle with no collection
        // name.
        StopCommand.SetLocked(!mIsRunning && !SelectedCollectionName.HasText());
        RunCommand.SetLocked(mIsRunning);
        IsInteractive.SetEnabled(!mIsRunning);
    }

    //------------------------------------------------------------------------------------------------------------------------
    // Event Methods
    //------------------------------------------------------------------------------------------------------------------------

    private void OnEntryChanged(INodeBase node, ChangeKind kind)
    {
        // This is a reference comparison, so only changes to the bound entry matter.
        if (node == mEntry)
        {
            // Losing privilege or being removed cancels any run and deactivates this command.
            if (!mEntry.IsPrivileged() || kind == ChangeKind.Removed)
            {
                CancelExecution();
                Deactivate();
            }
        }
    }

    private void OnCollectionNameChanged(string value)
    {
        UpdateControlStates();
    }

    /// <summary>
    /// The four mode handlers enforce exclusivity: turning one on clears the other three. Turning
    /// one off clears nothing, so all four can end up false.
    /// </summary>
    private void OnDefaultModeChanged(bool value)
    {
        if (value)
        {
            IsTextMode.SetValue(false);
            IsJsonMode.SetValue(false);
            IsBinaryMode.SetValue(false);
        }

        UpdateControlStates();
    }

    private void OnTextModeChanged(bool value)
    {
        if (value)
        {
            IsDefaultMode.SetValue(false);
            IsJsonMode.SetValue(false);
            IsBinaryMode.SetValue(false);
        }

        UpdateControlStates();
    }

    private void OnJsonModeChanged(bool value)
    {
        if (value)
        {
            IsTextMode.SetValue(false);
            IsDefaultMode.SetValue(false);
            IsBinaryMode.SetValue(false);
        }

        UpdateControlStates();
    }

    private void OnBinaryModeChanged(bool value)
    {
        if (value)
        {
            IsTextMode.SetValue(false);
            IsJsonMode.SetValue(false);
            IsDefaultMode.SetValue(false);
        }

        // The refresh is needed because the chosen mode decides whether the count control is
        // enabled.
        UpdateControlStates();
    }
}
