/*
 * Polls a user store's server status in the background and turns each pair of consecutive readings
 * into a rate sample. It delivers batches of samples and error messages to subscribed handlers on
 * the UI thread. ContainsFilterItem binds the store and calls Reset, which registers for store
 * changes, creates a fresh cancellation source and starts two tasks. One is a polling loop that
 * fills pendingSamples; the other is a publisher that periodically schedules a flush of that list
 * on the captured UI scheduler. Both share pendingSamples and sampleCount under syncRoot, and they
 * stop on cancellation, on Execute, or when the store becomes disabled.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

#nullable disable

internal sealed class ServerStatusMonitor : CommandBase2, IFilterNode, IDataNode
{
    /// <summary>
    /// Guards pendingSamples and sampleCount across the polling task, the publisher task and
    /// UI-thread flushes.
    /// </summary>
    private readonly object syncRoot = new object();
    private DocumentsLoadedHandler samplesCollected;
    private ErrorCallback errorOccurred;
    private readonly IStorageService storageService;
    private readonly ISettingsProvider settingsProvider;
    private readonly IRenameable2 notifier;
    private IUserStore userStore;
    /// <summary>
    /// Rate samples waiting for delivery; the list is emptied after each delivery to
    /// samplesCollected.
    /// </summary>
    private readonly List<PerformanceSample> pendingSamples;
    /// <summary>
    /// Counts failed reads since the last successful one; when it reaches 100 the polling loop
    /// ends.
    /// </summary>
    private int errorCount;
    /// <summary>
    /// Counts poll iterations since StartSampling, failed or not, and lengthens both the polling
    /// and the publishing intervals.
    /// </summary>
    private int sampleCount;
    private readonly int ownerThreadId;
    private readonly System.Threading.Tasks.TaskScheduler uiScheduler;
    private System.Threading.CancellationTokenSource cancellation;

    public ServerStatusMonitor(IStorageService storageService, ISettingsProvider settingsProvider, IRenameable2 notifier)
    {
        if (storageService == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399397117));
        if (settingsProvider == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399397098));
        if (notifier == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399397095));
        this.storageService = storageService;
        this.settingsProvider = settingsProvider;
        this.notifier = notifier;
        this.pendingSamples = new List<PerformanceSample>();
        this.ownerThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        // FromCurrentSynchronizationContext throws if the constructing thread has no
        // synchronization context; the publishing and error callbacks later run on that context.
        this.uiScheduler = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();
    }

    public bool ContainsFilterItem(IUserStore store)
    {
        if (store == null)
            throw new ArgumentNullException(StringLookup.GetString(-1399397076));
        // When the provider reports enabled, no store is bound, a notice goes to the notifier,
        // false is returned and no sampling starts.
        if (this.settingsProvider.IsEnabled())
        {
            this.notifier.Rename(StringLookup.GetString(-1399397065));
            return false;
        }
        this.userStore = store;
        this.Reset();
        return true;
    }

    /// <summary>
    /// Needs userStore already bound because it reads the store's tooltip. The new cancellation
    /// source must exist before the two loops start, since both read it.
    /// </summary>
    public override void Reset()
    {
        this.storageService.AddChangedHandler(new EntryCallback(this.OnStoreChanged));
        this.SetText(this.userStore.GetTooltip() + StringLookup.GetString(-1399397047));
        this.ClearState();
        this.cancellation = new System.Threading.CancellationTokenSource();
        base.Reset();
        this.StartSampling();
        this.StartPublishing();
    }

    protected override bool CanExecute() => true;

    /// <summary>
    /// Stops both loops and drops all subscribers, so a flush already queued on the UI thread finds
    /// IsExecuted true and delivers nothing.
    /// </summary>
    protected override void Execute()
    {
        this.storageService.RemoveChangedHandler(new EntryCallback(this.OnStoreChanged));
        this.Stop();
        this.samplesCollected = null;
        this.errorOccurred = null;
    }

    protected override string GetTitle2() => ElementHelpers.BuildDescription(this.GetStyle());

    /// <summary>
    /// Returns null until a store has been bound.
    /// </summary>
    public override CommandResult GetResult() => this.userStore == null ? null : ConnectionEntry.CreateForSelectable(this.GetLabel(), this.userStore);

    private void StartSampling()
    {
        ServerStatusMonitor.SamplePollingLoop loop = new ServerStatusMonitor.SamplePollingLoop();
        loop.owner = this;
        // 3600000 / 500 = 7200, so the wait between polls is capped at 7.2 seconds.
        loop.intervalMs = 3600000 / this.GetFilterCount();
        this.sampleCount = 0;
        this.pendingSamples.Clear();
        this.errorCount = 0;
        // The token only stops the task from starting if it is already cancelled; the loop itself
        // checks for cancellation on each pass.
        System.Threading.Tasks.Task.Run(new Action(loop.Run), this.cancellation.Token);
    }

    private void StartPublishing()
    {
        System.Threading.Tasks.Task.Run(() =>
                {
                    // Checks twice a second during the first 100 samples and every 5 seconds after
                    // that.
                    while (!this.cancellation.IsCancellationRequested && !this.IsExecuted())
                    {
                        lock (this.syncRoot)
                        {
                            // This only schedules the flush; PublishSamples reads and clears the
                            // list later on the UI thread, and a flush that finds the list already
                            // empty simply returns.
                            if (this.pendingSamples.Count != 0)
                                System.Threading.Tasks.Task.Factory.StartNew(new Action(this.PublishSamplesOnUiThread), System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, this.uiScheduler);
                        }
                        System.Threading.Thread.Sleep(this.sampleCount < 100 ? 500 : 5000);
                    }
                },
                this.cancellation.Token);
    }

    private void PublishSamples()
    {
        if (this.cancellation.IsCancellationRequested || this.IsExecuted())
            return;
        lock (this.syncRoot)
        {
            if (this.pendingSamples.Count == 0)
                return;
            // Handlers receive an array copy, so clearing the list afterwards doesn't change what
            // they got. They run while syncRoot is held, which blocks the polling loop for that
            // time.
            this.samplesCollected?.Invoke(this.pendingSamples.ToArray());
            this.pendingSamples.Clear();
        }
    }

    private PerformanceSample ReadSample()
    {
        // When the status call fails, null is returned instead of a sample with default
        // counters.
        PerformanceSample sample = new PerformanceSample(DateTime.Now);
        try
        {
            BsonDocument bsonDocument1 = this.userStore.GetServerStatus();
            // Every section is optional: a missing one leaves its counters as the new sample had
            // them, and ReadLong yields 0 for a missing key.
            BsonDocument bsonDocument2 = bsonDocument1.GetValue(StringLookup.GetString(-1399727682), null)?.AsBsonDocument;
            if (bsonDocument2 != null)
            {
                // Several raw counters are summed into one figure; for example, 40 and 2 give 42
                // reads.
                sample.SetReads(this.ReadLong(bsonDocument2, StringLookup.GetString(-1399419151)) + this.ReadLong(bsonDocument2, StringLookup.GetString(-1399397012)));
                sample.SetWrites(this.ReadLong(bsonDocument2, StringLookup.GetString(-1399605022)) + this.ReadLong(bsonDocument2, StringLookup.GetString(-1399613233)) + this.ReadLong(bsonDocument2, StringLookup.GetString(-1399682926)));
            }
            BsonDocument bsonDocument3 = bsonDocument1.GetValue(StringLookup.GetString(-1399397006), null)?.AsBsonDocument;
            if (bsonDocument3 != null)
            {
                BsonDocument bsonDocument4 = bsonDocument3.GetValue(StringLookup.GetString(-1399399805), null)?.AsBsonDocument;
                if (bsonDocument4 != null)
                {
                    sample.SetSeeks(this.ReadLong(bsonDocument4, StringLookup.GetString(-1399399777)));
                    sample.SetFlushes(this.ReadLong(bsonDocument4, StringLookup.GetString(-1399399763)));
                }
                BsonDocument bsonDocument5 = bsonDocument3.GetValue(StringLookup.GetString(-1399399757), null)?.AsBsonDocument;
                if (bsonDocument5 != null)
                {
                    sample.SetAllocations(this.ReadLong(bsonDocument5, StringLookup.GetString(-1399399777)));
                    sample.SetFrees(this.ReadLong(bsonDocument5, StringLookup.GetString(-1399399763)));
                }
            }
            BsonDocument bsonDocument6 = bsonDocument1.GetValue(StringLookup.GetString(-1399399730), null)?.AsBsonDocument;
            if (bsonDocument6 != null)
                sample.SetCommits(this.ReadLong(bsonDocument6, StringLookup.GetString(-1399399720)));
            BsonDocument bsonDocument7 = bsonDocument1.GetValue(StringLookup.GetString(-1399399698), null)?.AsBsonDocument;
            if (bsonDocument7 != null)
            {
                sample.SetRollbacks(this.ReadLong(bsonDocument7, StringLookup.GetString(-1399399696)));
                sample.SetLocks(this.ReadLong(bsonDocument7, StringLookup.GetString(-1399399930)));
            }
            BsonDocument bsonDocument8 = bsonDocument1.GetValue(StringLookup.GetString(-1399399915), null)?.AsBsonDocument;
            if (bsonDocument8 != null)
                sample.SetWaits(this.ReadLong(bsonDocument8, StringLookup.GetString(-1399399898)));
            BsonDocument bsonDocument9 = bsonDocument1.GetValue(StringLookup.GetString(-1399399888), null)?.AsBsonDocument;
            if (bsonDocument9 != null)
            {
                sample.SetRetries(this.ReadLong(bsonDocument9, StringLookup.GetString(-1399399866)));
                sample.SetTimeouts(this.ReadLong(bsonDocument9, StringLookup.GetString(-1399399852)));
            }
            // On the first success after failures, the count resets and an empty message goes to
            // the error handlers.
            if (this.errorCount != 0)
            {
                this.errorCount = 0;
                this.ReportError(string.Empty);
            }
        }
        catch (Exception ex)
        {
            // Failures after cancellation are neither counted nor reported.
            if (!this.cancellation.IsCancellationRequested)
            {
                this.errorCount++;
                this.ReportError(ex.Message);
            }
            return null;
        }
        return sample;
    }

    private void ReportError(string message)
    {
        ServerStatusMonitor.ErrorNotification notification = new ServerStatusMonitor.ErrorNotification();
        notification.owner = this;
        notification.message = message;
        // Runs on the UI scheduler with no token, so a queued notification still runs after
        // cancellation and reaches whichever handlers are registered at that moment.
        System.Threading.Tasks.Task.Factory.StartNew(new Action(notification.Notify), System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, this.uiScheduler);
    }

    /// <summary>
    /// Absent keys read as 0, and present values are converted through BsonConverter.ToLongValue.
    /// </summary>
    private long ReadLong(BsonDocument document, string key) => !document.TryGetValue(key, out BsonValue value) ? 0L : BsonConverter.ToLongValue(value);

    /// <summary>
    /// Does nothing until Reset has created a cancellation source.
    /// </summary>
    private void Stop() => this.cancellation?.Cancel();

    private void ClearState()
    {
    }

    private void OnStoreChanged(INodeBase node, ChangeKind kind)
    {
        // Only a change to the bound store counts, and only when that store is no longer enabled;
        // then polling stops and this node deactivates.
        if (node != this.userStore || this.userStore.IsEnabled())
            return;
        this.Stop();
        this.Deactivate();
    }

    /// <summary>
    /// Fixed at 500. It divides the hour into the 7200 ms interval cap and sets how many samples
    /// pass before each extra second of back-off.
    /// </summary>
    public int GetFilterCount() => 500;

    public override System.Drawing.Color? GetColor() => this.userStore?.GetConnection()?.GetHighlightColor();

    public override Account GetStyle() => this.userStore;

    public void AddTag(DocumentsLoadedHandler handler)
    {
        // Lock-free add: it retries until no other thread has swapped the delegate between the
        // read and the compare-exchange.
        DocumentsLoadedHandler current = this.samplesCollected;
        DocumentsLoadedHandler previous;
        do
        {
            previous = current;
            DocumentsLoadedHandler value = (DocumentsLoadedHandler)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<DocumentsLoadedHandler>(ref this.samplesCollected, value, previous);
        }
        while (current != previous);
    }

    public void RemoveTag(DocumentsLoadedHandler handler)
    {
        // Uses the same retry pattern as AddTag, removing the handler instead of combining it.
        DocumentsLoadedHandler current = this.samplesCollected;
        DocumentsLoadedHandler previous;
        do
        {
            previous = current;
            DocumentsLoadedHandler value = (DocumentsLoadedHandler)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<DocumentsLoadedHandler>(ref this.samplesCollected, value, previous);
        }
        while (current != previous);
    }

    public void AddErrorHandler(ErrorCallback handler)
    {
        // Uses the same compare-exchange retry as AddTag, applied to the error handlers.
        ErrorCallback current = this.errorOccurred;
        ErrorCallback previous;
        do
        {
            previous = current;
            ErrorCallback value = (ErrorCallback)Delegate.Combine(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<ErrorCallback>(ref this.errorOccurred, value, previous);
        }
        while (current != previous);
    }

    public void RemoveErrorHandler(ErrorCallback handler)
    {
        // Uses the same compare-exchange retry as RemoveTag, applied to the error handlers.
        ErrorCallback current = this.errorOccurred;
        ErrorCallback previous;
        do
        {
            previous = current;
            ErrorCallback value = (ErrorCallback)Delegate.Remove(previous, handler);
            current = System.Threading.Interlocked.CompareExchange<ErrorCallback>(ref this.errorOccurred, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Target of the UI-scheduled task that the publisher loop starts.
    /// </summary>
    private void PublishSamplesOnUiThread() => this.PublishSamples();

    /// <summary>
    /// State for the polling task: the owner, the capped interval and the last successful raw
    /// sample, which serves as the rate baseline.
    /// </summary>
    private sealed class SamplePollingLoop
    {
        public PerformanceSample previousSample;
        public ServerStatusMonitor owner;
        public int intervalMs;

        public SamplePollingLoop()
        {
        }

        internal void Run()
        {
            // The first reading only sets the baseline. If it fails, the baseline stays null and
            // no rate is queued until two reads have succeeded.
            this.previousSample = this.owner.ReadSample();
            while (!this.owner.cancellation.IsCancellationRequested && !this.owner.IsExecuted() && this.owner.errorCount < 100)
            {
                // Back-off grows by one second per 500 samples and is capped at intervalMs:
                // samples 0–499 wait 1000 ms, 500–999 wait 2000 ms, and from 3500 on the computed
                // 8000 is cut to 7200.
                System.Threading.Thread.Sleep(Math.Min(1000 * (1 + this.owner.sampleCount / this.owner.GetFilterCount()), this.intervalMs));
                PerformanceSample sample = this.owner.ReadSample();
                lock (this.owner.syncRoot)
                {
                    // Updating inside the lock keeps sample count and queue consistent with the
                    // publisher.
                    this.owner.sampleCount = this.owner.sampleCount + 1;
                    // Queues the difference against the previous raw sample, then keeps the raw
                    // sample as the next baseline; a failed read is skipped.
                    if (sample != null && this.previousSample != null)
                        this.owner.pendingSamples.Add(sample.ComputeRates(this.previousSample));
                    if (sample != null)
                        this.previousSample = sample;
                }
            }
        }
    }

    /// <summary>
    /// Carries one message to the errorOccurred handlers on the UI thread.
    /// </summary>
    private sealed class ErrorNotification
    {
        public ServerStatusMonitor owner;
        public string message;

        public ErrorNotification()
        {
        }

        internal void Notify() => this.owner.errorOccurred?.Invoke(this.message);
    }
}
