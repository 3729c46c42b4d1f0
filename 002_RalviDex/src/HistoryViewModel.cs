/*
 * Keeps a list of status entries fetched by running a command document against a user store, plus
 * a filter, a most-recent-first history of filter settings, the selected entry shown as JSON, and
 * a periodic re-fetch. ContainsItem is the entry point: it captures the UI scheduler, loads the
 * saved filter history, runs the first fetch and starts the timer; Execute writes the history
 * back. Each fetch runs in a separately started task, and OnQueryCompleted applies its result on
 * the captured scheduler. The loading flag allows one fetch at a time, and disposed ends the timer
 * loop and makes late completions return early.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

internal sealed class HistoryViewModel : CommandBase2, IQueryResult, IDataNode
{
    private readonly IEditorState primaryRecords;
    private readonly IEditorState secondaryRecords;
    private readonly TextObservable leadingRows;
    private readonly BoolSetting primaryFlag;
    private readonly BoolSetting leadingOffset;
    private readonly TextObservable trailingRows;
    private readonly StateNotifier currentBlock;
    private readonly StateNotifier pendingBlock;
    private readonly StateNotifier archivedBlock;
    private bool readOnly;
    private ActionCallback changeListeners;
    private StopHandler2 changeHandlers;
    private TickHandler observers;
    private IUserStore userStore;
    private readonly IStorageService storage;
    private readonly IRefreshable3 refreshable;
    private readonly ISchemaLookup schemaLookup;
    private readonly IErrorLogger2 logger;
    private readonly ISettingsProvider settings;
    private readonly IRenameable2 renameable;
    private readonly List<ImportStatus> entries;
    /// <summary>
    /// Index into entries, or -1 for no selection. GetRevision and SetRevision expose it.
    /// </summary>
    private int selectedIndex;
    /// <summary>
    /// loading and disposed are volatile because the UI thread writes them while other threads read
    /// them, as WaitInterval does with disposed.
    /// </summary>
    private volatile bool loading;
    private volatile bool disposed;
    private readonly BsonConverter converter;
    /// <summary>
    /// Filter settings with the most recent first, capped at 10 by ApplyFilter and saved to the
    /// store's tag by Execute.
    /// </summary>
    private readonly List<StatusInfo> history;
    private bool filterActive;
    private readonly List<string> names;
    /// <summary>
    /// The last command built by BuildQuery. Retries, from timer ticks and after KillSelected, send
    /// it again without rebuilding it.
    /// </summary>
    private BsonDocument query;
    private TaskScheduler scheduler;
    private int threadId;

    /// <summary>
    /// Carries either the parsed entries or the caught exception back to OnQueryCompleted, so the
    /// fetch task does not fault and reading task.Result does not throw.
    /// </summary>
    private sealed class FetchResult
    {
        internal List<ImportStatus> entries;
        internal Exception error;
    }

    public HistoryViewModel(IStorageService storageService, IRefreshable3 refresher, ISchemaLookup lookup, IErrorLogger2 errorLogger, ISettingsProvider settingsProvider, IRenameable2 renameTarget)
    {
        if (storageService == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399396526));
        }

        if (refresher == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399396507));
        }

        if (lookup == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399396504));
        }

        if (errorLogger == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399396493));
        }

        if (settingsProvider == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399397242));
        }

        if (renameTarget == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399397239));
        }

        storage = storageService;
        refreshable = refresher;
        schemaLookup = lookup;
        logger = errorLogger;
        settings = settingsProvider;
        renameable = renameTarget;
        entries = new List<ImportStatus>();
        converter = new BsonConverter();
        // Each notifier is bound to one handler: refresh, KillSelected, apply filter, clear
        // filter, and the refreshable's Invalidate.
        primaryRecords = new StateNotifier(new PageEndHandler(OnRefresh));
        secondaryRecords = new StateNotifier(new PageEndHandler(KillSelected));
        TextObservable observable = new TextObservable();
        observable.SetExpanded(true);
        leadingRows = observable;
        primaryFlag = new BoolSetting();
        leadingOffset = new BoolSetting();
        trailingRows = new TextObservable(StringLookup.GetString(-1399809831));
        currentBlock = new StateNotifier(new PageEndHandler(ApplyFilter));
        pendingBlock = new StateNotifier(new PageEndHandler(ClearFilter));
        archivedBlock = new StateNotifier(new PageEndHandler(refreshable.Invalidate));
        // -1 means nothing is selected until the first fetch picks index 0.
        selectedIndex = -1;
        filterActive = false;
        history = new List<StatusInfo>();
        names = new List<string>();
    }

    public bool ContainsItem(IUserStore store)
    {
        // When settings.IsEnabled is true, nothing is subscribed or fetched: renameable.Rename
        // receives a lookup text and the method returns false.
        if (settings.IsEnabled())
        {
            renameable.Rename(StringLookup.GetString(-1399718245));
            return false;
        }

        userStore = store ?? throw new ArgumentNullException(StringLookup.GetString(-1399397220));
        storage.AddChangedHandler(new EntryCallback(OnEntryChanged));
        SetText(userStore.GetTooltip() + StringLookup.GetString(-1399397209));
        // The saved filter history lives in a tag keyed by the store's tooltip text, the same key
        // Execute writes back to.
        foreach (HistorySetting setting in storage.Host().GetTags().GetOrCreateTag(userStore.GetTooltip()).GetEntries())
        {
            history.Add(new StatusInfo(setting.IsEnabled(), setting.IsVisible(), setting.GetComment()));
        }

        // This must run on a thread with a synchronization context, because
        // FromCurrentSynchronizationContext throws otherwise. Every completion handler, including
        // the names update, is marshalled onto this scheduler.
        scheduler = TaskScheduler.FromCurrentSynchronizationContext();
        threadId = Thread.CurrentThread.ManagedThreadId;
        // userStore must already be set here, because UpdateStates reads its logger. The first
        // RefreshEntries call builds a fresh query.
        UpdateStates();
        RefreshEntries(false);
        StartTimer();

        base.Reset();
        return true;
    }

    public void ApplyHistory(int index)
    {
        // index must lie within history. The saved values are copied into the three filter
        // settings, and ApplyFilter then moves this entry back to the front; UpdateStates may
        // still force PrimaryFlag to false.
        StatusInfo info = history[index];
        PrimaryFlag().SetValue(info.IsEnabled());
        LeadingOffset().SetValue(info.IsActive());
        TrailingRows().SetValue(info.GetNote());
        ApplyFilter();
    }

    private void RefreshEntries(bool isRetry)
    {
        // A request made while a fetch is running is dropped, not queued.
        if (loading)
        {
            return;
        }

        // Retries reuse the last query. A fresh request rebuilds it and stops here if the filter
        // text fails to parse.
        if (!isRetry && !BuildQuery())
        {
            return;
        }

        Task<FetchResult> task =
            new Task<FetchResult>(
                () =>
                {
                    FetchResult result = new FetchResult();
                    try
                    {
                        BsonDocument response = userStore.RunCommand(query);
                        result.entries = ParseEntries(response);
                    }
                    catch (Exception ex)
                    {
                        result.error = ex;
                    }

                    return result;
                });

        // The continuation is attached before Start and loading is set before Start, so a call
        // arriving before completion sees loading and returns, and the completion runs on the
        // captured scheduler.
        task.ContinueWith(t => OnQueryCompleted(t, isRetry), scheduler);
        loading = true;
        UpdateStates();
        task.Start();
    }

    private void OnQueryCompleted(Task<FetchResult> task, bool isRetry)
    {
        // loading is cleared before the disposed check, so the flag is reset even when the result
        // is discarded.
        loading = false;
        if (disposed)
        {
            return;
        }

        FetchResult result = task.Result;
        if (result.error != null)
        {
            // A failed retry is dropped without a message; only a failed fresh request shows its
            // error.
            if (!isRetry)
            {
                logger.ShowError(result.error);
            }
        }
        else
        {
            // Selection follows the entry name across reloads. Example: "b" is selected at index 2
            // and the new list has "b" at index 0, so found becomes 0. If "b" is gone and the old
            // index 5 exceeds a 3-entry list, the index becomes -1 and then 0. If an old index of
            // 1 is still in range, it stays 1 even though that slot now holds another entry.
            string selectedName = selectedIndex >= 0 ? entries[selectedIndex].GetName() : string.Empty;
            int found = -1;
            entries.Clear();
            for (int i = 0; i < result.entries.Count; i++)
            {
                ImportStatus entry = result.entries[i];
                entries.Add(entry);
                // When several entries share the name, the first match wins; an empty name never
                // matches.
                if (selectedName != string.Empty && entry.GetName() == selectedName && found == -1)
                {
                    found = i;
                }
            }

            if (found >= 0)
            {
                selectedIndex = found;
            }
            else if (selectedIndex >= entries.Count)
            {
                selectedIndex = -1;
            }

            if (selectedIndex == -1 && entries.Count != 0)
            {
                selectedIndex = 0;
            }

            UpdateSelectedText();
            // changeListeners fire only after a reload, while changeHandlers fire both after a
            // reload and on a SetRevision selection change.
            changeListeners?.Invoke();
            changeHandlers?.Invoke();
        }

        UpdateStates();
    }

    private bool BuildQuery()
    {
        // The command starts with one element; filter clauses are added only while filterActive is
        // set.
        BsonDocument command = new BsonDocument(StringLookup.GetString(-1399715784), 1);
        if (filterActive)
        {
            // The flag is added only when the setting both reports IsLocked and holds true.
            if (PrimaryFlag().IsLocked() && PrimaryFlag().GetValue())
            {
                command.Add(StringLookup.GetString(-1399397192), true);
            }

            if (LeadingOffset().GetValue())
            {
                command.Add(StringLookup.GetString(-1399397170), true);
            }

            try
            {
                // Each element of the leniently parsed filter text adds or overwrites the key of
                // the same name, so the text can replace the clauses above or even the first
                // element. On a parse failure the error is shown and false is returned, leaving
                // query unchanged.
                foreach (BsonElement element in BsonConverter.ParseLenientDocument(TrailingRows().GetValue()))
                {
                    command[element.Name] = element.Value;
                }
            }
            catch (Exception ex)
            {
                logger.ShowError(StringLookup.GetString(-1399397165) + ex.Message);
                return false;
            }
        }

        // When nothing was added (the filter is off, or every clause is empty) and the logger has
        // no default scope, one extra boolean element is appended.
        if (!userStore.GetLogger().HasDefaultScope() && command.ElementCount == 1)
        {
            command.Add(StringLookup.GetString(-1399817525), true);
        }

        query = command;
        return true;
    }

    private List<ImportStatus> ParseEntries(BsonDocument response)
    {
        List<ImportStatus> result = new List<ImportStatus>();
        // A missing or non-array list gives an empty result, which clears entries when the fetch
        // completes.
        if (!response.TryGetValue(StringLookup.GetString(-1399419195), out BsonValue items) || !items.IsBsonArray)
        {
            return result;
        }

        FieldPathCollector collector = new FieldPathCollector();
        int index = 0;
        foreach (BsonValue item in items.AsBsonArray)
        {
            if (!item.IsBsonDocument)
            {
                continue;
            }

            // The index counts only document items, so skipped non-document values leave no gaps.
            ImportStatus status = new ImportStatus(index++);
            result.Add(status);
            BsonDocument document = item.AsBsonDocument;
            status.SetDocument(document);

            if (document.TryGetValue(StringLookup.GetString(-1399738145), out BsonValue name) && name.IsString)
            {
                status.SetName(name.AsString);
            }

            if (document.TryGetValue(StringLookup.GetString(-1399397128), out BsonValue count) && count.IsNumeric)
            {
                status.SetCount(BsonConverter.ToLongValue(count));
            }

            if (document.TryGetValue(StringLookup.GetString(-1399397365), out BsonValue progress) && progress.IsNumeric)
            {
                status.SetProgress(progress.ToInt32());
            }

            if (document.TryGetValue(StringLookup.GetString(-1399397170), out BsonValue complete) && complete.IsBoolean)
            {
                status.SetComplete(complete.AsBoolean);
            }

            // The numeric value is multiplied by 1000, so 3 becomes 3000. When the logger
            // UsesExactBytes and the exact field is numeric, that field's value replaces it.
            if (document.TryGetValue(StringLookup.GetString(-1399397346), out BsonValue seconds) && seconds.IsNumeric)
            {
                status.SetBytesDone(BsonConverter.ToLongValue(seconds) * 1000L);
            }

            if (userStore.GetLogger().UsesExactBytes() && document.TryGetValue(StringLookup.GetString(-1399397335), out BsonValue exact) && exact.IsNumeric)
            {
                status.SetBytesDone(BsonConverter.ToLongValue(exact));
            }

            if (document.TryGetValue(StringLookup.GetString(-1399397311), out BsonValue message) && message.IsString)
            {
                status.SetMessage(message.AsString);
            }

            if (document.TryGetValue(StringLookup.GetString(-1399720842), out BsonValue detail) && detail.IsString)
            {
                status.SetDetail(detail.AsString);
            }

            if (document.TryGetValue(StringLookup.GetString(-1399711444), out BsonValue source) && source.IsString)
            {
                status.SetSource(source.AsString);
            }

            if (document.TryGetValue(StringLookup.GetString(-1399397302), out BsonValue target) && target.IsString)
            {
                status.SetTarget(target.AsString);
            }

            if (document.TryGetValue(StringLookup.GetString(-1399397288), out BsonValue cancelled) && cancelled.IsBoolean)
            {
                status.SetCancelled(cancelled.AsBoolean);
            }

            // Totals are read only from a nested document, and either inner field may be absent.
            if (document.TryGetValue(StringLookup.GetString(-1399666807), out BsonValue totals) && totals.IsBsonDocument)
            {
                BsonDocument totalsDocument = totals.AsBsonDocument;
                if (totalsDocument.TryGetValue(StringLookup.GetString(-1399419190), out BsonValue done) && done.IsNumeric)
                {
                    status.SetTotalDone(BsonConverter.ToLongValue(done));
                }

                if (totalsDocument.TryGetValue(StringLookup.GetString(-1399720573), out BsonValue size) && size.IsNumeric)
                {
                    status.SetTotalSize(BsonConverter.ToLongValue(size));
                }
            }

            // Field paths from every parsed document are gathered for EnumerateNames.
            collector.Collect(document);
        }

        List<string> paths = collector.GetPaths().ToList();
        // names is replaced through the captured scheduler rather than directly in the fetch task,
        // so it is cleared and refilled on that scheduler's thread.
        Task.Factory.StartNew(() =>
        {
            names.Clear();
            names.AddRange(paths);
        }, CancellationToken.None, TaskCreationOptions.None, scheduler);
        return result;
    }

    private void UpdateStates()
    {
        // SetLocked receives true only while no fetch is loading. SecondaryRecords also needs a
        // selection with non-negative progress, and PendingBlock also needs an active filter.
        PrimaryRecords().SetLocked(!loading);
        SecondaryRecords().SetLocked(!loading && !(GetSelectedProgress() < 0));
        CurrentBlock().SetLocked(!loading);
        PendingBlock().SetLocked(!loading && filterActive);
        // When the logger does not allow the flag, its value is reset to false, so a stale true
        // cannot reach BuildQuery.
        PrimaryFlag().SetEnabled(userStore.GetLogger().CanUsePrimaryFlag());
        if (!PrimaryFlag().IsLocked())
            PrimaryFlag().SetValue(false);
    }

    private void KillSelected()
    {
        ISchemaLookup lookup = schemaLookup;
        // This is -1 when nothing is selected; in that case UpdateStates has passed false to
        // SecondaryRecords.SetLocked.
        int progressId = GetSelectedProgress();

        // Nothing is sent unless schemaLookup.IsActive accepts the text built around the progress
        // id.
        if (!lookup.IsActive($"{StringLookup.GetString(-1399397270)}{progressId}{StringLookup.GetString(-1399396975)}"))
            return;

        Task<Exception> task =
            new Task<Exception>(
                () =>
                {
                    try
                    {
                        BsonDocument command = new BsonDocument(StringLookup.GetString(-1399648960), 1)
            {
                { StringLookup.GetString(-1399397311), progressId }
            };
                        userStore.RunCommand(command);
                    }
                    catch (Exception ex)
                    {
                        return ex;
                    }

                    return null;
                });

        // Completion runs on the captured scheduler, and on success it triggers a retry fetch with
        // the last query.
        task.ContinueWith(OnKillCompleted, scheduler);
        task.Start();
    }

    protected override bool CanExecute()
    {
        // Setting disposed here ends the WaitInterval loop within one 500 ms step and makes
        // pending fetch and kill completions return early.
        disposed = true;
        return true;
    }

    protected override void Execute()
    {
        // The tag's entries are rewritten from history in its current order, so the next
        // ContainsItem restores the same list. OnEntryChanged is then unsubscribed.
        Tag tag = storage.Host().GetTags().GetOrCreateTag(userStore.GetTooltip());
        tag.GetEntries().Clear();
        foreach (StatusInfo info in history)
        {
            HistorySetting setting = new HistorySetting();
            setting.SetEnabled(info.IsEnabled());
            setting.SetVisible(info.IsActive());
            setting.SetComment(info.GetNote());
            tag.GetEntries().Add(setting);
        }

        storage.RemoveChangedHandler(new EntryCallback(OnEntryChanged));
    }

    protected override string GetTitle2()
    {
        return ElementHelpers.BuildDescription(GetStyle());
    }

    private void ApplyFilter()
    {
        // This is set before RefreshEntries so BuildQuery includes the clauses, and it stays set
        // even if the filter text fails to parse.
        filterActive = true;
        StatusInfo entry = new StatusInfo(PrimaryFlag().GetValue(), LeadingOffset().GetValue(), TrailingRows().GetValue());

        // Remove it when exists
        int index = -1;
        for (int i = 0; i < history.Count; i++)
        {
            if (history[i].IsEquivalentTo(entry))
            {
                index = i;
                break;
            }
        }

        if (index != -1)
        {
            history.RemoveAt(index);
        }
        // Example: with 10 saved entries and no match, the insert makes 11 and the loop drops the
        // oldest. A match at index 4 is removed first, so the count stays 10 and that entry moves
        // to the front.
        history.Insert(0, entry);
        while (history.Count > 10)
        {
            history.RemoveAt(history.Count - 1);
        }

        // Observers fire after history has its new order and before the fetch starts.
        observers?.Invoke(); // Fire event
        RefreshEntries(false);
        UpdateStates();
    }

    private void ClearFilter()
    {
        // The query is rebuilt without filter clauses; history is left unchanged.
        filterActive = false;
        RefreshEntries(false);
        UpdateStates();
    }

    private void OnEntryChanged(INodeBase node, ChangeKind kind)
    {
        // Only this view's own store counts. Once it reports disabled, disposed stops the timer
        // loop and the pending completions, and then Deactivate runs.
        if (node == userStore && !userStore.IsEnabled())
        {
            disposed = true;
            Deactivate();
        }
    }

    private void StartTimer()
    {
        // One cycle: WaitInterval sleeps, OnIntervalElapsed re-fetches on the captured scheduler,
        // and OnTimerCycled starts the next cycle unless disposed is set.
        Task task = new Task(WaitInterval);
        task.ContinueWith(OnIntervalElapsed, scheduler).ContinueWith(OnTimerCycled);
        task.Start();
    }

    public IEditorState PrimaryRecords()
    {
        return primaryRecords;
    }

    public IEditorState SecondaryRecords()
    {
        return secondaryRecords;
    }

    public TextObservable LeadingRows()
    {
        return leadingRows;
    }

    public BoolSetting PrimaryFlag()
    {
        return primaryFlag;
    }

    public BoolSetting LeadingOffset()
    {
        return leadingOffset;
    }

    public TextObservable TrailingRows()
    {
        return trailingRows;
    }

    public StateNotifier CurrentBlock()
    {
        return currentBlock;
    }

    public StateNotifier PendingBlock()
    {
        return pendingBlock;
    }

    public StateNotifier ArchivedBlock()
    {
        return archivedBlock;
    }

    public bool IsReadOnly()
    {
        return readOnly;
    }

    public void SetReadOnly(bool value)
    {
        readOnly = value;
    }

    public int GetRevision()
    {
        return selectedIndex;
    }

    public void SetRevision(int value)
    {
        // Selecting the current index again raises nothing. value must be -1 or a valid index into
        // entries, because UpdateSelectedText reads entries at that index.
        if (value == selectedIndex)
        {
            return;
        }

        selectedIndex = value;
        UpdateSelectedText();
        changeHandlers?.Invoke();
        // UpdateStates runs again because the SecondaryRecords state depends on the selected
        // entry's progress.
        UpdateStates();
    }

    private void UpdateSelectedText()
    {
        if (selectedIndex >= 0)
        {
            ImportStatus entry = entries[selectedIndex];
            // The selected entry's raw document is shown as JSON; with no selection the text is
            // emptied.
            LeadingRows().SetValue(converter.ToJson(entry.GetDocument()));
        }
        else
        {
            LeadingRows().SetValue(string.Empty);
        }
    }

    public IEnumerable<ImportStatus> EnumerateEntries()
    {
        // Returns the live list, which OnQueryCompleted clears and refills.
        return entries;
    }

    public IEnumerable<string> EnumerateHistory()
    {
        // Returns a copied list of report strings, so later history changes do not alter it.
        return history.Select(info => info.ToReport()).ToList();
    }

    public override Color? GetColor()
    {
        // The result is null before ContainsItem sets userStore, or when the store has no
        // connection.
        return userStore?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        return userStore;
    }

    private int GetSelectedProgress()
    {
        if (selectedIndex < 0)
        {
            return -1;
        }

        return entries[selectedIndex].GetProgress();
    }

    public IEnumerable<string> EnumerateNames()
    {
        return names;
    }

    public void AddChangeListener(ActionCallback handler)
    {
        changeListeners += handler;
    }

    public void RemoveChangeListener(ActionCallback handler)
    {
        changeListeners -= handler;
    }

    public void AddChangeHandler(StopHandler2 handler)
    {
        changeHandlers += handler;
    }

    public void RemoveChangeHandler(StopHandler2 handler)
    {
        changeHandlers -= handler;
    }

    public void AddObserver(TickHandler handler)
    {
        observers += handler;
    }

    public void RemoveObserver(TickHandler handler)
    {
        observers -= handler;
    }

    private void OnRefresh()
    {
        RefreshEntries(false);
    }

    private void OnKillCompleted(Task<Exception> task)
    {
        if (disposed)
        {
            return;
        }

        // A failed command shows its error here. On success the re-fetch reuses the last query
        // with isRetry set, so any error from that re-fetch is not shown.
        if (task.Result != null)
        {
            logger.ShowError(task.Result);
            return;
        }

        RefreshEntries(true);
    }

    private void WaitInterval()
    {
        // Waits GetLimit seconds in 500 ms steps so disposed is checked between steps. For
        // example, a limit of 5 gives 5000 ms, or ten sleeps; a limit of 0 or less skips the wait.
        for (int i = storage.Host().GetTags().GetLimit() * 1000; !disposed && i > 0; i -= 500)
        {
            Thread.Sleep(500);
        }
    }

    private void OnIntervalElapsed(Task task)
    {
        if (disposed)
        {
            return;
        }

        // Timer ticks fetch with isRetry set, so polling errors are not shown.
        RefreshEntries(true);
    }

    private void OnTimerCycled(Task task)
    {
        // not disposed - raise according to timeout setting
        if (!disposed)
        {
            StartTimer();
        }
    }
}
