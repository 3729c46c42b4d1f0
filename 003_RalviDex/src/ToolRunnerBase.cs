/*
 * Runs an external command-line tool for a project or package entity, one command after another on
 * a BackgroundWorker, and passes its output and error lines back to listeners. Subclasses supply
 * the executable name, the tool directory and the command sequence through OnBeforeRun,
 * HasNextCommand and GetArguments. Run drives that sequence on the worker, while ShowCommands
 * walks the same sequence only to print each command line. Three command objects made in the
 * constructor wrap Run, Stop and ShowCommands, and UpdateMenuState keeps their open state in step
 * with isRunning and stopRequested. The tool version found by DetectVersion feeds the IsVersion
 * checks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

internal abstract class ToolRunnerBase : DocumentViewModelBase, IEntityEvents, IColorSource
{
    /// <summary>
    /// Duration of the last run, from Run until completion; Initialize resets it to zero.
    /// </summary>
    private System.TimeSpan timeout;
    /// <summary>
    /// Command objects wrapping Run, Stop and ShowCommands in that order, made in the constructor.
    /// </summary>
    private IDocument savingEvent;
    private IDocument savedEvent;
    private IDocument deletedEvent;
    /// <summary>
    /// Listener chains changed by the Add and Remove methods through compare-and-swap and invoked
    /// without locks.
    /// </summary>
    private RefreshHandler refreshHandler;
    private FinishedHandler finishedHandler;
    private OutputHandler outputHandler;
    private LogHandler logHandler;
    protected readonly IMessageBox messageBox;
    private readonly ILogger logger;
    private readonly IDatabaseSession2 workareaModel;
    private IDocumentEntity projectModel;
    private IDatabaseSession packageModel;
    /// <summary>
    /// Set by Run, Stop and the completion handler and read by the worker loop, hence volatile.
    /// </summary>
    private volatile bool isRunning;
    private volatile bool stopRequested;
    private ProcessRunner process;
    private System.DateTime startTime;
    private System.ComponentModel.BackgroundWorker worker;
    private int threadId;
    /// <summary>
    /// Version parsed from the tool's "--version" output, or DefaultVersion when it could not be
    /// found.
    /// </summary>
    private System.Version toolVersion;
    private static readonly System.Version DefaultVersion = new System.Version(2, 6, 0, 0);
    /// <summary>
    /// ProgressPercentage codes: 1 sends a line to the log handlers, 2 to the output handlers.
    /// </summary>
    private const int LogProgress = 1;
    private const int OutputProgress = 2;

    protected abstract string GetArguments();

    protected abstract void OnBeforeRun();

    protected abstract bool HasNextCommand();

    protected abstract string GetExecutableName();

    protected abstract string GetToolDirectory();

    protected abstract void SetToolDirectory(string directory);

    /// <summary>
    /// All three services are required; the tool version starts at DefaultVersion until
    /// DetectVersion finds one.
    /// </summary>
    protected ToolRunnerBase(IDatabaseSession2 workareaModel, IMessageBox informationDialog, ILogger errorDialog)
    {
        if (workareaModel == null)
        {
            throw new System.ArgumentNullException("workareaModel");
        }
        if (informationDialog == null)
        {
            throw new System.ArgumentNullException("informationDialog");
        }
        if (errorDialog == null)
        {
            throw new System.ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.messageBox = informationDialog;
        this.logger = errorDialog;
        this.toolVersion = ToolRunnerBase.DefaultVersion;
        this.SetSavingEvent(new ObservableState(new ActionDelegate(this.Run)));
        this.SetSavedEvent(new ObservableState(new ActionDelegate(this.Stop)));
        this.SetDeletedEvent(new ObservableState(new ActionDelegate(this.ShowCommands)));
    }

    /// <summary>
    /// SetOwner and OnEntityReady each set one owner model and rerun Initialize; once a package
    /// session is set it takes precedence over the project for the title, colour, Info and
    /// AppendEntityName.
    /// </summary>
    public void SetOwner(IDocumentEntity entity)
    {
        this.projectModel = entity;
        this.Initialize();
    }

    public void OnEntityReady(IDatabaseSession session)
    {
        this.packageModel = session;
        this.Initialize();
    }

    /// <summary>
    /// Detaches the model listener and stops any running tool when the view closes.
    /// </summary>
    protected override void OnClosed()
    {
        this.workareaModel.RemoveStatusListener(new CompletedHandler3(this.OnModelChanged));
        this.Stop();
    }

    /// <summary>
    /// Run and ShowCommands are open only while idle; Stop is open only during a run before a stop
    /// has been requested.
    /// </summary>
    protected virtual void UpdateMenuState()
    {
        this.GetSavingEvent().SetIsOpen(!this.isRunning);
        this.GetDeletedEvent().SetIsOpen(!this.isRunning);
        this.GetSavedEvent().SetIsOpen(this.isRunning && !this.stopRequested);
    }

    /// <summary>
    /// When the tool file is missing, asks the user to pick it. Only the chosen folder is kept, and
    /// the path is rebuilt from GetExecutableName. Returns false on cancel or when DetectVersion
    /// throws, after logging the error; otherwise returns true without checking the file again.
    /// </summary>
    protected virtual bool EnsureToolExists()
    {
        if (!System.IO.File.Exists(this.GetToolPath()))
        {
            this.messageBox.ShowMessage(string.Format("Please specify path to '{0}' utility.", this.GetExecutableName()), "OK", "Information");
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.DefaultExt = "exe";
            openFileDialog1.Filter = "EXE files (*.exe)|*.exe|All files (*.*)|*.*";
            openFileDialog1.FileName = this.GetExecutableName();
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
            this.SetToolDirectory(Path.GetDirectoryName(openFileDialog1.FileName));
            try
            {
                this.DetectVersion();
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex);
                return false;
            }
            this.UpdateMenuState();
        }
        return true;
    }

    protected virtual void OnFinished()
    {
    }

    protected void AppendEntityName(System.Text.StringBuilder builder)
    {
        // Uses the package's entity when a package is set, otherwise the project; one of them must
        // be set, or the call on a null entity throws.
        IDocumentEntity entity = this.packageModel != null ? this.packageModel.Entity : this.projectModel;
        builder.Append(entity.GetEntityName());
    }

    /// <summary>
    /// Trims whitespace, then passes the result through TextUtil.TrimTrailingSlashes and
    /// TextUtil.DoubleQuote.
    /// </summary>
    protected static string QuotePath(string path)
    {
        return TextUtil.DoubleQuote(TextUtil.TrimTrailingSlashes(path.Trim()));
    }

    /// <summary>
    /// Body of the Run command; it does nothing when the tool cannot be located. The flags are set
    /// and the menus updated before the worker starts, so the commands show the running state at
    /// once.
    /// </summary>
    private void Run()
    {
        this.threadId = Thread.CurrentThread.ManagedThreadId;
        if (!this.EnsureToolExists())
        {
            return;
        }
        this.isRunning = true;
        this.stopRequested = false;
        this.startTime = System.DateTime.Now;
        this.UpdateMenuState();
        // Saving handlers learn that a run is starting before any tool output arrives.
        if (this.refreshHandler != null)
        {
            this.refreshHandler();
        }
        // A new worker is made for each run. Its ProgressChanged and RunWorkerCompleted events go
        // through the synchronization context captured at RunWorkerAsync, so when Run is called on
        // the UI thread those handlers run there.
        this.worker = new BackgroundWorker();
        this.worker.WorkerReportsProgress = true;
        this.worker.WorkerSupportsCancellation = true;
        this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
        this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
        this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
        this.worker.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on the worker thread. The line handlers are attached before OnBeforeRun, and commands
    /// are started one at a time, each awaited before the next.
    /// </summary>
    private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        this.process = new ProcessRunner();
        this.process.AddErrorHandler(new OutputLineHandler(this.OnProcessError));
        this.process.AddOutputHandler(new OutputLineHandler(this.OnProcessOutput));
        this.OnBeforeRun();
        // stopRequested is checked before each command, so Stop keeps further commands from
        // starting; HasNextCommand returning false also ends the loop.
        while (!this.stopRequested)
        {
            if (!this.HasNextCommand())
            {
                break;
            }
            this.process.Start(this.GetToolPath(), this.GetArguments());
            this.process.WaitForExit();
        }
    }

    private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
        // An exception thrown in DoWork arrives here as e.Error and goes only to the log handlers.
        if (e.Error != null)
        {
            this.WriteLog("Error: " + e.Error.Message + System.Environment.NewLine);
        }
        this.isRunning = false;
        this.stopRequested = false;
        this.SetTimeout(System.DateTime.Now.Subtract(this.startTime));
        // The line handlers are removed with equal delegates before the runner is dropped;
        // OnFinished runs before the menus update and the saved handlers fire.
        this.process.RemoveErrorHandler(new OutputLineHandler(this.OnProcessError));
        this.process.RemoveOutputHandler(new OutputLineHandler(this.OnProcessOutput));
        this.process = null;
        this.OnFinished();
        this.UpdateMenuState();
        if (this.finishedHandler != null)
        {
            this.finishedHandler();
        }
    }

    private void worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
        // Cases 1 and 2 match LogProgress and OutputProgress; any other code is ignored.
        switch (e.ProgressPercentage)
        {
            case 1:
                this.WriteLog((string)e.UserState);
                break;
            case 2:
                this.OnOutputReceived((string)e.UserState);
                break;
        }
    }

    /// <summary>
    /// Subclasses may override this to inspect output; the base forwards to the handlers added with
    /// AddDeletedHandler.
    /// </summary>
    protected virtual void OnOutputReceived(string text)
    {
        if (this.outputHandler != null)
        {
            this.outputHandler(text);
        }
    }

    private void WriteLog(string text)
    {
        if (this.logHandler == null)
        {
            return;
        }
        this.logHandler(text);
    }

    /// <summary>
    /// Prints each command as tool path, a space and the arguments to the output handlers without
    /// starting anything; the loop ends only when HasNextCommand returns false.
    /// </summary>
    private void ShowCommands()
    {
        this.OnBeforeRun();
        while (this.HasNextCommand())
        {
            string command = this.GetToolPath() + " " + this.GetArguments();
            if (this.outputHandler != null)
            {
                this.outputHandler(command + System.Environment.NewLine);
            }
        }
    }

    /// <summary>
    /// Removing before adding keeps a single listener registration even though SetOwner and
    /// OnEntityReady both call this. Version detection errors are swallowed here and leave
    /// DefaultVersion, while EnsureToolExists logs them.
    /// </summary>
    public override void Initialize()
    {
        this.workareaModel.RemoveStatusListener(new CompletedHandler3(this.OnModelChanged));
        this.workareaModel.AddStatusListener(new CompletedHandler3(this.OnModelChanged));
        this.UpdateTitle();
        try
        {
            this.DetectVersion();
        }
        catch
        {
        }
        this.UpdateMenuState();
        this.SetTimeout(new System.TimeSpan(0L));
        base.Initialize();
    }

    /// <summary>
    /// Calls Release when the package closes or is removed, or when the project disconnects or is
    /// removed; changes on other nodes are ignored.
    /// </summary>
    private void OnModelChanged(ITreeNode node, ModelChangeKind kind)
    {
        if ((object)node == (object)this.packageModel)
        {
            if (!this.packageModel.IsOpen || kind == ModelChangeKind.Removed)
            {
                this.Release();
                return;
            }
        }
        else if ((object)node == (object)this.projectModel)
        {
            if (!this.projectModel.IsConnected() || kind == ModelChangeKind.Removed)
            {
                this.Release();
            }
        }
    }

    /// <summary>
    /// Sets stopRequested so the worker starts no further commands, then writes a control character
    /// to the current tool's input. It polls every 100 ms for up to 2000 ms, which is 20 checks,
    /// and kills a tool still running after that. The calling thread is blocked during the wait.
    /// </summary>
    private void Stop()
    {
        if (!this.isRunning)
        {
            return;
        }
        this.stopRequested = true;
        this.UpdateMenuState();
        if (this.process != null && this.process.IsRunning())
        {
            this.process.WriteInput("\u0003");
            int waitTime = 2000;
            while (this.process.IsRunning() && waitTime > 0)
            {
                Thread.Sleep(100);
                waitTime -= 100;
            }
            if (!this.process.IsRunning())
            {
                return;
            }
            this.process.Kill();
        }
    }

    /// <summary>
    /// Receives standard-output lines through the handler attached in worker_DoWork; lines are
    /// dropped once the worker is no longer busy, otherwise they are forwarded as code 2 with a
    /// newline added.
    /// </summary>
    private void OnProcessOutput(string line)
    {
        if (!this.worker.IsBusy)
        {
            return;
        }
        this.worker.ReportProgress(2, (object)(line + System.Environment.NewLine));
    }

    /// <summary>
    /// Error-stream lines follow the same route but as code 1, so they reach the log handlers.
    /// </summary>
    private void OnProcessError(string line)
    {
        if (!this.worker.IsBusy)
        {
            return;
        }
        this.worker.ReportProgress(1, (object)(line + System.Environment.NewLine));
    }

    /// <summary>
    /// The title is the owner's title, a dot and the executable name without its extension; for
    /// example, "Orders" and "tool.exe" give "Orders.tool".
    /// </summary>
    private void UpdateTitle()
    {
        string name = Path.GetFileNameWithoutExtension(this.GetExecutableName());
        if (this.packageModel != null)
        {
            this.SetTitle(this.packageModel.Title + "." + name);
        }
        else
        {
            this.SetTitle(this.projectModel.Title + "." + name);
        }
    }

    private string GetToolPath()
    {
        return Path.Combine(this.GetToolDirectory(), this.GetExecutableName());
    }

    /// <summary>
    /// Resets the version to DefaultVersion first, so every early return or unparsable output
    /// leaves the default; with an empty directory or a missing file nothing is started.
    /// </summary>
    private void DetectVersion()
    {
        ToolRunnerBase.OutputCollector collector = new ToolRunnerBase.OutputCollector();
        this.toolVersion = ToolRunnerBase.DefaultVersion;
        if (this.GetToolDirectory() == string.Empty)
        {
            return;
        }
        string path = this.GetToolPath();
        if (!File.Exists(path))
        {
            return;
        }
        collector.Output = new System.Text.StringBuilder();
        ProcessRunner runner = new ProcessRunner();
        runner.AddOutputHandler(new OutputLineHandler(collector.OnOutput));
        // The probe gets 3000 ms; a tool still running then is killed, and whatever output was
        // collected is parsed.
        runner.Start(path, "--version");
        runner.WaitForExit(3000);
        if (runner.IsRunning())
        {
            runner.Kill();
        }
        System.Version version = TextHelpers.ParseVersion(collector.Output.ToString());
        if (version == null)
        {
            return;
        }
        this.toolVersion = version;
    }

    /// <summary>
    /// Reports whether a run is in progress.
    /// </summary>
    public bool GetIsEnabled()
    {
        return this.isRunning;
    }

    public System.TimeSpan GetTimeout()
    {
        return this.timeout;
    }

    private void SetTimeout(System.TimeSpan value)
    {
        this.timeout = value;
    }

    public IDocument GetSavingEvent()
    {
        return this.savingEvent;
    }

    private void SetSavingEvent(IDocument value)
    {
        this.savingEvent = value;
    }

    public IDocument GetSavedEvent()
    {
        return this.savedEvent;
    }

    private void SetSavedEvent(IDocument value)
    {
        this.savedEvent = value;
    }

    public IDocument GetDeletedEvent()
    {
        return this.deletedEvent;
    }

    private void SetDeletedEvent(IDocument value)
    {
        this.deletedEvent = value;
    }

    /// <summary>
    /// Colour of the owning document: the package entity's when a package is set, otherwise the
    /// project's, and null when any link in the chain is missing.
    /// </summary>
    public override System.Nullable<System.Drawing.Color> Color
    {
        get
        {
            if (this.packageModel == null)
            {
                return this.projectModel?.Document?.GetColor();
            }
            return this.packageModel?.Entity?.Document?.GetColor();
        }
    }

    /// <summary>
    /// The package session when one is set, otherwise the project entity.
    /// </summary>
    public override IProcessorController Info
    {
        get
        {
            IProcessorController result;
            if (this.packageModel == null)
            {
                result = this.projectModel;
            }
            else
            {
                result = this.packageModel;
            }
            return result;
        }
    }

    protected IDatabaseSession2 GetWorkareaModel()
    {
        return this.workareaModel;
    }

    protected IDocumentEntity GetProjectModel()
    {
        return this.projectModel;
    }

    protected IDatabaseSession GetPackageModel()
    {
        return this.packageModel;
    }

    protected bool IsVersion3OrLater()
    {
        return this.toolVersion.Major >= 3;
    }

    protected bool IsVersion32OrLater()
    {
        return this.toolVersion.Major > 3 || this.toolVersion.Major == 3 && this.toolVersion.Minor >= 2;
    }

    protected bool IsVersion321OrLater()
    {
        return this.toolVersion.Major > 3 || this.toolVersion.Major == 3 && this.toolVersion.Minor > 2 || this.toolVersion.Major == 3 && this.toolVersion.Minor == 2 && this.toolVersion.Build >= 1;
    }

    /// <summary>
    /// Lock-free add: combines with a snapshot and publishes it with CompareExchange, retrying when
    /// another thread changed the field in between, so concurrent changes are not lost. The same
    /// pattern repeats for all four chains below.
    /// </summary>
    public void AddSavingHandler(RefreshHandler handler)
    {
        RefreshHandler current = this.refreshHandler;
        RefreshHandler previous;
        do
        {
            previous = current;
            RefreshHandler combined = (RefreshHandler)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<RefreshHandler>(ref this.refreshHandler, combined, previous);
        }
        while ((object)current != (object)previous);
    }

    /// <summary>
    /// Delegate.Remove takes out the last matching occurrence; removing a handler that was never
    /// added leaves the chain as it was.
    /// </summary>
    public void RemoveSavingHandler(RefreshHandler handler)
    {
        RefreshHandler current = this.refreshHandler;
        RefreshHandler previous;
        do
        {
            previous = current;
            RefreshHandler remaining = (RefreshHandler)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<RefreshHandler>(ref this.refreshHandler, remaining, previous);
        }
        while ((object)current != (object)previous);
    }

    /// <summary>
    /// Saved handlers fire at the end of worker_RunWorkerCompleted after each run.
    /// </summary>
    public void AddSavedHandler(FinishedHandler handler)
    {
        FinishedHandler current = this.finishedHandler;
        FinishedHandler previous;
        do
        {
            previous = current;
            FinishedHandler combined = (FinishedHandler)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<FinishedHandler>(ref this.finishedHandler, combined, previous);
        }
        while ((object)current != (object)previous);
    }

    public void RemoveSavedHandler(FinishedHandler handler)
    {
        FinishedHandler current = this.finishedHandler;
        FinishedHandler previous;
        do
        {
            previous = current;
            FinishedHandler remaining = (FinishedHandler)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<FinishedHandler>(ref this.finishedHandler, remaining, previous);
        }
        while ((object)current != (object)previous);
    }

    /// <summary>
    /// These handlers receive the tool's output lines and the lines printed by ShowCommands.
    /// </summary>
    public void AddDeletedHandler(OutputHandler handler)
    {
        OutputHandler current = this.outputHandler;
        OutputHandler previous;
        do
        {
            previous = current;
            OutputHandler combined = (OutputHandler)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<OutputHandler>(ref this.outputHandler, combined, previous);
        }
        while ((object)current != (object)previous);
    }

    public void RemoveDeletedHandler(OutputHandler handler)
    {
        OutputHandler current = this.outputHandler;
        OutputHandler previous;
        do
        {
            previous = current;
            OutputHandler remaining = (OutputHandler)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<OutputHandler>(ref this.outputHandler, remaining, previous);
        }
        while ((object)current != (object)previous);
    }

    /// <summary>
    /// These handlers receive error-stream lines and worker error messages through WriteLog.
    /// </summary>
    public void AddLoadedHandler(LogHandler handler)
    {
        LogHandler current = this.logHandler;
        LogHandler previous;
        do
        {
            previous = current;
            LogHandler combined = (LogHandler)System.Delegate.Combine((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<LogHandler>(ref this.logHandler, combined, previous);
        }
        while ((object)current != (object)previous);
    }

    public void RemoveLoadedHandler(LogHandler handler)
    {
        LogHandler current = this.logHandler;
        LogHandler previous;
        do
        {
            previous = current;
            LogHandler remaining = (LogHandler)System.Delegate.Remove((System.Delegate)previous, (System.Delegate)handler);
            current = Interlocked.CompareExchange<LogHandler>(ref this.logHandler, remaining, previous);
        }
        while ((object)current != (object)previous);
    }

    /// <summary>
    /// Gathers the output of the version probe; DetectVersion sets Output before starting the
    /// process, and OnOutput needs it set.
    /// </summary>
    private sealed class OutputCollector
    {
        public System.Text.StringBuilder Output;

        internal void OnOutput(string line)
        {
            this.Output.AppendLine(line);
        }
    }
}
