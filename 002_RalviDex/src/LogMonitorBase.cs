/*
 * Runs an external executable on a background task and sends its output to subscribers. A subclass
 * supplies the file, directory, arguments and the stop condition. Run checks that the file exists,
 * sets the running flag and starts two tasks: a loop that restarts the process while
 * ShouldContinue allows it, and a poller that flushes buffered output every 500 ms. When the loop
 * ends, OnTaskCompleted runs on the synchronization context captured in Run, clears the flags and
 * does a final flush. Output from stdout and stderr is merged into the shared reports list under
 * syncRoot. The version that DetectVersion parses decides the HasPrimaryResults,
 * HasSecondaryResults and HasTertiaryResults checks.
 */
using R = StringLookup;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

internal abstract class LogMonitorBase : CommandBase2, IPageCollectionView, IDataNode
{
    /// <summary>
    /// Length of the last finished run, taken from startTime in OnTaskCompleted; Reset sets it back
    /// to zero.
    /// </summary>
    private TimeSpan elapsed;
    /// <summary>
    /// The three notifiers wrap Run, Stop and ShowCommand, in that order, as set up in the
    /// constructor; UpdateState sets their locked state from the running and stopping flags.
    /// </summary>
    private IEditorState firstCursor;
    private IEditorState secondCursor;
    private IEditorState thirdCursor;
    private IStorageService host;
    private IUserStore baseDocument;
    private IDocumentEntry activeDocument;
    /// <summary>
    /// Subscribers: startHandler fires when a run begins, readyHandler after it completes,
    /// outputHandler receives stdout reports and ShowCommand lines, errorHandler receives stderr
    /// reports.
    /// </summary>
    private ReloadHandler2 startHandler;
    private ReadyHandler readyHandler;
    private TextHandler4 outputHandler;
    private StringActionHandler errorHandler;
    /// <summary>
    /// Fallback version until DetectVersion parses one; a failed parse sets it back to this same
    /// fallback.
    /// </summary>
    private ServerVersion2 serverVersion = ServerVersion2.Version4_0_0Legacy();
    protected readonly IPageTextWriter messageService;
    /// <summary>
    /// Pending output chunks, in arrival order; the process callbacks append to it and FlushReports
    /// drains it, always under syncRoot.
    /// </summary>
    private readonly System.Collections.Generic.List<TextReport> reports = new System.Collections.Generic.List<TextReport>();
    private readonly object syncRoot = new object();
    private readonly IErrorLogger2 errorLogger;
    /// <summary>
    /// Volatile because the loop task and the poller read these flags while other threads write
    /// them.
    /// </summary>
    private volatile bool running;
    private volatile bool stopping;
    private ProcessRunner process;
    private DateTime startTime;
    private int threadId;

    protected LogMonitorBase(IStorageService storage, IPageTextWriter writer, IErrorLogger2 logger)
    {
        if (storage == null)
        {
            throw new ArgumentNullException(R.GetString(-1399417538));
        }

        if (writer == null)
        {
            throw new ArgumentNullException(R.GetString(-1399417535));
        }

        if (logger == null)
        {
            throw new ArgumentNullException(R.GetString(-1399417516));
        }

        this.SetHost(storage);
        this.messageService = writer;
        this.errorLogger = logger;
        this.SetFirstCursor(new StateNotifier(new PageEndHandler(this.Run)));
        this.SetSecondCursor(new StateNotifier(new PageEndHandler(this.Stop)));
        this.SetThirdCursor(new StateNotifier(new PageEndHandler(this.ShowCommand)));
    }

    /// <summary>
    /// Replacing the document calls Reset, which registers the change handler again and rebuilds
    /// the text from the new document.
    /// </summary>
    public void AddDocument(IUserStore document)
    {
        this.SetBaseDocument(document);
        this.Reset();
    }

    public void SetOwner(IDocumentEntry document)
    {
        this.SetActiveDocument(document);
        this.Reset();
    }

    /// <summary>
    /// Teardown: unsubscribes from entry changes, stops any run, deactivates the notifiers and
    /// drops all subscribers; the new EntryCallback matches the one added in Reset because
    /// delegates compare by target and method.
    /// </summary>
    protected override void Execute()
    {
        this.Host().RemoveChangedHandler(new EntryCallback(this.OnEntryChanged));
        this.Stop();
        this.GetFirstCursor().Deactivate();
        this.GetSecondCursor().Deactivate();
        this.GetThirdCursor().Deactivate();
        this.startHandler = null;
        this.readyHandler = null;
        this.outputHandler = null;
        this.errorHandler = null;
    }

    /// <summary>
    /// Idle (running false): first and third get SetLocked(true) and second gets false; running and
    /// not stopping: first and third false, second true; stopping: all three false.
    /// </summary>
    protected virtual void UpdateState()
    {
        this.GetFirstCursor().SetLocked(!this.running);
        this.GetThirdCursor().SetLocked(!this.running);
        this.GetSecondCursor().SetLocked(this.running && !this.stopping);
    }

    /// <summary>
    /// Returns false when the user cancels the dialog or picks an empty name, or when version
    /// detection throws.
    /// </summary>
    protected virtual bool EnsureFileExists()
    {
        if (!File.Exists(this.GetFilePath()))
        {
            this.messageService.ShowMessage(R.GetString(-1399417505) + this.GetFileName() + R.GetString(-1399417474), R.GetString(-1399672818), R.GetString(-1399674446));
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = R.GetString(-1399779525);
            openFileDialog.Filter = R.GetString(-1399420273);
            openFileDialog.FileName = this.GetFileName();
            if (openFileDialog.ShowDialog() != DialogResult.OK || openFileDialog.FileName == string.Empty)
            {
                return false;
            }

            // Only the directory of the chosen file is kept; GetFilePath joins it with GetFileName
            // again, so a file picked under another name is not what gets run.
            this.SetDirectory(Path.GetDirectoryName(openFileDialog.FileName));
            this.UpdateState();
        }

        // Runs even when the file was found at once, so every run refreshes serverVersion first.
        try
        {
            this.DetectVersion();
        }
        catch (Exception e)
        {
            this.errorLogger.ShowError(R.GetString(-1399420231) + e.Message);
            return false;
        }

        return true;
    }

    protected virtual void OnCompleted()
    {
    }

    protected abstract string GetArguments();

    protected abstract void OnStarting();

    protected abstract bool ShouldContinue();

    protected abstract string GetFileName();

    protected abstract ExprKind GetOutputFormat();

    protected abstract string GetDirectory();

    protected abstract void SetDirectory(string directory);

    /// <summary>
    /// Uses the active document's cluster settings when an active document is set, otherwise the
    /// base document; the checker is built from the detected version and the subclass output
    /// format.
    /// </summary>
    protected void AppendDescription(StringBuilder sb)
    {
        IUserStore store = (this.ActiveDocument() != null) ? this.ActiveDocument().GetClusterSettings() : this.BaseDocument();
        sb.Append(store.ExecuteQuery(new ExprKindChecker(this.serverVersion, this.GetOutputFormat()), store.GetLogger()));
    }

    /// <summary>
    /// A null text throws NullReferenceException at Trim; whitespace is trimmed before the two
    /// TextHelpers2 steps.
    /// </summary>
    protected static string Normalize(string text)
    {
        return TextHelpers2.QuoteDouble(TextHelpers2.TrimTrailingSlashes(text.Trim()));
    }

    /// <summary>
    /// Must be called on a thread that has a synchronization context, since
    /// FromCurrentSynchronizationContext throws InvalidOperationException without one.
    /// </summary>
    private void Run()
    {
        this.threadId = Thread.CurrentThread.ManagedThreadId;
        if (!this.EnsureFileExists())
        {
            return;
        }

        this.running = true;
        this.stopping = false;
        this.startTime = DateTime.Now;
        this.UpdateState();
        this.startHandler?.Invoke();
        TaskScheduler taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
        // Each run gets a new ProcessRunner; every pass waits for the process to exit before
        // checking stopping and ShouldContinue again, so only one process instance is live at a
        // time.
        Task task = new Task(() =>
        {
            this.process = new ProcessRunner();
            this.process.AddErrorReceived(new ValueCallback(this.OnErrorReceived));
            this.process.AddOutputReceived(new ValueCallback(this.OnOutputReceived));
            this.OnStarting();
            while (!this.stopping && this.ShouldContinue())
            {
                this.process.StartProcess(this.GetFilePath(), this.GetArguments());
                this.process.WaitForExit();
            }
        });
        // The continuation is attached before the start and runs on the captured scheduler whether
        // the task succeeds or faults, so OnTaskCompleted updates state on the calling thread.
        task.ContinueWith(new Action<Task>(this.OnTaskCompleted), taskScheduler);
        // The poller starts after running was set to true, so its loop does not exit at once.
        new Task(new Action(this.PollReports)).Start();
        task.Start();
    }

    /// <summary>
    /// Dry run: for each pass that ShouldContinue allows, it detects the version again and writes
    /// path, separator and arguments to the output handlers instead of starting a process. The loop
    /// ends only when the subclass's OnStarting and ShouldContinue bring it to an end.
    /// </summary>
    private void ShowCommand()
    {
        this.OnStarting();
        while (this.ShouldContinue())
        {
            try
            {
                this.DetectVersion();
            }
            catch (Exception e)
            {
                // A failure here is reported as output and does not stop the loop.
                this.outputHandler?.Invoke(R.GetString(-1399420231) + e.Message + Environment.NewLine);
            }

            string text = this.GetFilePath() + R.GetString(-1399676288) + this.GetArguments();
            this.outputHandler?.Invoke(text + Environment.NewLine);
        }
    }

    /// <summary>
    /// Registers the change handler, refreshes the label and lock states, and clears the elapsed
    /// time before the base reset.
    /// </summary>
    public override void Reset()
    {
        this.Host().AddChangedHandler(new EntryCallback(this.OnEntryChanged));
        this.UpdateText();
        this.UpdateState();
        this.SetElapsed(new TimeSpan(0L));
        base.Reset();
    }

    /// <summary>
    /// Only the active or base document matters; the monitor deactivates when the active one loses
    /// privilege, the base one is disabled, or either is removed.
    /// </summary>
    private void OnEntryChanged(INodeBase entry, ChangeKind kind)
    {
        if (entry == this.ActiveDocument())
        {
            if (!this.ActiveDocument().IsPrivileged() || kind == ChangeKind.Removed)
            {
                this.Deactivate();
            }
        }
        else if (entry == this.BaseDocument())
        {
            if (!this.BaseDocument().IsEnabled() || kind == ChangeKind.Removed)
            {
                this.Deactivate();
            }
        }
    }

    /// <summary>
    /// Blocks the caller for up to about 2 s; running stays true here and is cleared only in
    /// OnTaskCompleted.
    /// </summary>
    private void Stop()
    {
        if (!this.running)
        {
            return;
        }

        // Setting stopping first keeps the loop from starting the process again after the current
        // one exits.
        this.stopping = true;
        this.UpdateState();
        if (this.process != null && this.process.IsRunning())
        {
            this.process.WriteLine(R.GetString(-1399420186));
            // Polls every 100 ms, at most 20 times (2000 / 100), then kills the process if it is
            // still running.
            for (int num = 2000; this.process.IsRunning() && num > 0; num -= 100)
            {
                Thread.Sleep(100);
            }

            if (this.process.IsRunning())
            {
                this.process.Kill();
            }
        }
    }

    private void OnOutputReceived(string line)
    {
        this.AddOutputLine(line);
    }

    /// <summary>
    /// Consecutive stdout lines share one report; a new report starts when the list is empty or the
    /// last one was built from stderr (flag true). Example: out A, out B, err C, out D gives three
    /// reports: [A B], [C], [D].
    /// </summary>
    protected virtual void AddOutputLine(string line)
    {
        lock (this.syncRoot)
        {
            if (this.reports.Count == 0 || this.reports[this.reports.Count - 1].IsVerbose())
            {
                this.reports.Add(new TextReport(line, false));
            }
            else
            {
                this.reports[this.reports.Count - 1].AppendLine(line);
            }
        }
    }

    /// <summary>
    /// Same merging as AddOutputLine with the flag reversed: consecutive stderr lines are joined
    /// into the last error report.
    /// </summary>
    private void OnErrorReceived(string line)
    {
        lock (this.syncRoot)
        {
            if (this.reports.Count == 0 || !this.reports[this.reports.Count - 1].IsVerbose())
            {
                this.reports.Add(new TextReport(line, true));
            }
            else
            {
                this.reports[this.reports.Count - 1].AppendLine(line);
            }
        }
    }

    /// <summary>
    /// Handlers are invoked while syncRoot is held, from the poller thread and from OnTaskCompleted
    /// on the captured context; calls from the poller are not marshalled to the UI.
    /// </summary>
    private void FlushReports()
    {
        lock (this.syncRoot)
        {
            foreach (TextReport item in this.reports)
            {
                if (item.IsVerbose())
                {
                    this.errorHandler?.Invoke(item.GetText());
                }
                else
                {
                    this.outputHandler?.Invoke(item.GetText());
                }
            }
            
            this.reports.Clear();
        }
    }

    /// <summary>
    /// Builds the label as tooltip, separator and file name without extension; it throws when
    /// neither document is set.
    /// </summary>
    private void UpdateText()
    {
        string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.GetFileName());
        if (this.ActiveDocument() != null)
        {
            this.SetText(this.ActiveDocument().GetTooltip() + R.GetString(-1399670158) + fileNameWithoutExtension);
        }
        else
        {
            this.SetText(this.BaseDocument().GetTooltip() + R.GetString(-1399670158) + fileNameWithoutExtension);
        }
    }

    /// <summary>
    /// When GetDirectory returns an empty string, the result is just the file name.
    /// </summary>
    private string GetFilePath()
    {
        return Path.Combine(this.GetDirectory(), this.GetFileName());
    }

    /// <summary>
    /// Leaves serverVersion unchanged when the directory is empty or the file is missing.
    /// </summary>
    private void DetectVersion()
    {
        LogMonitorBase.LineCollector collector = new LogMonitorBase.LineCollector();
        if (this.GetDirectory() == string.Empty)
        {
            return;
        }

        string text = this.GetFilePath();
        if (!File.Exists(text))
        {
            return;
        }

        collector.output = new StringBuilder();
        ProcessRunner runner = new ProcessRunner();
        runner.AddOutputReceived(new ValueCallback(collector.CollectLine));
        runner.StartProcess(text, R.GetString(-1399420178));
        // Waits at most 3000 ms and kills a process that has not exited, then parses whatever
        // stdout was collected.
        runner.WaitForExit(3000);
        if (runner.IsRunning())
        {
            runner.Kill();
        }

        ServerVersion2 version = ServerVersion2.Parse(collector.output.ToString());
        this.serverVersion = (version ?? ServerVersion2.Version4_0_0Legacy());
    }

    public bool IsRunning()
    {
        return this.running;
    }

    public TimeSpan GetElapsed()
    {
        return this.elapsed;
    }

    private void SetElapsed(TimeSpan ts)
    {
        this.elapsed = ts;
    }

    public IEditorState GetFirstCursor()
    {
        return this.firstCursor;
    }

    private void SetFirstCursor(IEditorState value)
    {
        this.firstCursor = value;
    }

    public IEditorState GetSecondCursor()
    {
        return this.secondCursor;
    }

    private void SetSecondCursor(IEditorState value)
    {
        this.secondCursor = value;
    }

    public IEditorState GetThirdCursor()
    {
        return this.thirdCursor;
    }

    private void SetThirdCursor(IEditorState value)
    {
        this.thirdCursor = value;
    }

    /// <summary>
    /// The null-conditional chain returns null when any link along the way is null.
    /// </summary>
    public override Color? GetColor()
    {
        if (this.ActiveDocument() != null)
        {
            return this.ActiveDocument()?.GetClusterSettings()?.GetConnection()?.GetHighlightColor();
        }

        return this.BaseDocument()?.GetConnection()?.GetHighlightColor();
    }

    public override Account GetStyle()
    {
        Account account;
        if (this.ActiveDocument() != null)
        {
            account = this.ActiveDocument();
            return account;
        }

        account = this.BaseDocument();
        return account;
    }

    protected IStorageService Host()
    {
        return this.host;
    }

    private void SetHost(IStorageService storage)
    {
        this.host = storage;
    }

    protected IUserStore BaseDocument()
    {
        return this.baseDocument;
    }

    private void SetBaseDocument(IUserStore document)
    {
        this.baseDocument = document;
    }

    protected IDocumentEntry ActiveDocument()
    {
        return this.activeDocument;
    }

    private void SetActiveDocument(IDocumentEntry document)
    {
        this.activeDocument = document;
    }

    /// <summary>
    /// Version checks for subclasses; they use the fallback version until a parse succeeds.
    /// </summary>
    protected bool HasPrimaryResults()
    {
        return this.serverVersion.IsMajorAtLeast3();
    }

    protected bool HasSecondaryResults()
    {
        return this.serverVersion.IsAtLeast3_2();
    }

    protected bool HasTertiaryResults()
    {
        return this.serverVersion.IsAtLeast3_2_1();
    }

    /// <summary>
    /// Lock-free subscribe: combine with the current list, then swap only if the field is
    /// unchanged, retrying when another thread changed it in between. The other Add and Remove
    /// pairs below use the same loop on their own fields.
    /// </summary>
    public void AddFilter(ReloadHandler2 handler)
    {
        ReloadHandler2 current = this.startHandler;
        ReloadHandler2 previous;
        do
        {
            previous = current;
            ReloadHandler2 combined = (ReloadHandler2)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<ReloadHandler2>(ref this.startHandler, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveFilter(ReloadHandler2 handler)
    {
        ReloadHandler2 current = this.startHandler;
        ReloadHandler2 previous;
        do
        {
            previous = current;
            ReloadHandler2 combined = (ReloadHandler2)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<ReloadHandler2>(ref this.startHandler, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to readyHandler, which fires at the end of OnTaskCompleted.
    /// </summary>
    public void AddSorter(ReadyHandler handler)
    {
        ReadyHandler current = this.readyHandler;
        ReadyHandler previous;
        do
        {
            previous = current;
            ReadyHandler combined = (ReadyHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<ReadyHandler>(ref this.readyHandler, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveSorter(ReadyHandler handler)
    {
        ReadyHandler current = this.readyHandler;
        ReadyHandler previous;
        do
        {
            previous = current;
            ReadyHandler combined = (ReadyHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<ReadyHandler>(ref this.readyHandler, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to outputHandler, which receives stdout reports and ShowCommand lines.
    /// </summary>
    public void AddProjection(TextHandler4 handler)
    {
        TextHandler4 current = this.outputHandler;
        TextHandler4 previous;
        do
        {
            previous = current;
            TextHandler4 combined = (TextHandler4)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<TextHandler4>(ref this.outputHandler, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveProjection(TextHandler4 handler)
    {
        TextHandler4 current = this.outputHandler;
        TextHandler4 previous;
        do
        {
            previous = current;
            TextHandler4 combined = (TextHandler4)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<TextHandler4>(ref this.outputHandler, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Subscribes to errorHandler, which receives stderr reports.
    /// </summary>
    public void AddIndex(StringActionHandler handler)
    {
        StringActionHandler current = this.errorHandler;
        StringActionHandler previous;
        do
        {
            previous = current;
            StringActionHandler combined = (StringActionHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<StringActionHandler>(ref this.errorHandler, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveIndex(StringActionHandler handler)
    {
        StringActionHandler current = this.errorHandler;
        StringActionHandler previous;
        do
        {
            previous = current;
            StringActionHandler combined = (StringActionHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<StringActionHandler>(ref this.errorHandler, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// A fault in the loop task becomes an error report, so the final flush below delivers it.
    /// </summary>
    private void OnTaskCompleted(Task task)
    {
        if (task.Exception != null)
        {
            string message = R.GetString(-1399658498) + ProcessHelper.GetAggregateText(task.Exception);
            lock (this.syncRoot)
            {
                this.reports.Add(new TextReport(message, true));
            }
        }

        // running is cleared before the final flush, so the poller leaves its loop after its
        // current sleep; the flush here picks up anything still buffered.
        this.running = false;
        this.stopping = false;
        this.SetElapsed(DateTime.Now.Subtract(this.startTime));
        if (this.process != null)
        {
            // New ValueCallback instances match the ones added in Run because delegates compare by
            // target and method.
            this.process.RemoveErrorReceived(new ValueCallback(this.OnErrorReceived));
            this.process.RemoveOutputReceived(new ValueCallback(this.OnOutputReceived));
            this.process = null;
        }

        this.FlushReports();
        this.OnCompleted();
        this.UpdateState();
        this.readyHandler?.Invoke();
    }

    /// <summary>
    /// After running turns false it may flush once more following its sleep; this does no harm
    /// because FlushReports clears the list.
    /// </summary>
    private void PollReports()
    {
        while (this.running)
        {
            Thread.Sleep(500);
            this.FlushReports();
        }
    }

    /// <summary>
    /// Collects stdout for DetectVersion; output must be assigned before CollectLine is hooked up,
    /// because it starts out null.
    /// </summary>
    private sealed class LineCollector
    {
        public StringBuilder output;

        public LineCollector()
        {
        }

        internal void CollectLine(string line)
        {
            this.output.AppendLine(line);
        }
    }
}
