/*
 * Runs an external command-line tool on a BackgroundWorker, once per item, and streams its output
 * to subscribers; a subclass supplies the executable name, directory and per-item arguments.
 * RunTool validates the executable, sets the running flags and starts the worker. The worker loop
 * starts one process per item and waits for it, until HasMoreItems is false or a stop is
 * requested. Output lines return through ReportProgress and are routed by progress code to the
 * message or output handlers. The tool version is probed with --version so subclasses can branch
 * on it, and the bound server or repository supplies the name, colour and shell arguments.
 */
using System;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

internal abstract class ToolRunnerBase : ViewModelBase, IExtendedStyledControl, IStyledControl
{
	/// <summary>
	/// Used whenever no version can be detected; as 2.6 it makes all three IsVersion checks return
	/// false.
	/// </summary>
	private static readonly Version DefaultVersion = new Version(2, 6, 0, 0);

	private TimeSpan runDuration;

	private IToggleControl startButton;

	private IToggleControl stopButton;

	private IToggleControl logButton;

	private PrimaryActionHandler runStarted;

	private RunFinishedHandler runFinished;

	private OutputHandler outputReceived;

	private MessageHandler3 messageReceived;

	protected readonly IMessageBox messageBox;

	private readonly IErrorLogger errorLogger;

	private readonly IWorkspace workspace;

	private IServer server;

	private IMongoRepository repository;

	/// <summary>
	/// Volatile because the worker thread reads these flags while the UI thread sets them;
	/// stopRequested ends the item loop between processes.
	/// </summary>
	private volatile bool isRunning;

	private volatile bool stopRequested;

	private ProcessRunner processRunner;

	private DateTime startTime;

	private BackgroundWorker backgroundWorker;

	private int threadId;

	private Version version;

	/// <summary>
	/// Progress codes passed to ReportProgress to tag which handler a line goes to; they are not
	/// percentages.
	/// </summary>
	private const int StandardOutputProgress = 1;

	private const int ErrorOutputProgress = 2;

	protected abstract string GetArguments();

	protected abstract void Prepare();

	protected abstract bool HasMoreItems();

	protected abstract string GetExecutableName();

	protected abstract string GetToolDirectory();

	protected abstract void SetToolDirectory(string directory);

	protected ToolRunnerBase(IWorkspace workareaModel, IMessageBox informationDialog, IErrorLogger errorDialog)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (informationDialog == null)
		{
			throw new ArgumentNullException("informationDialog");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workspace = workareaModel;
		this.messageBox = informationDialog;
		this.errorLogger = errorDialog;
		this.version = ToolRunnerBase.DefaultVersion;
		// Each button wraps its action; their states are set later by UpdateButtons.
		this.SetStartButton(new ChangeNotifier(new ActionHandler(this.RunTool)));
		this.SetStopButton(new ChangeNotifier(new ActionHandler(this.StopTool)));
		this.SetLogButton(new ChangeNotifier(new ActionHandler(this.LogCommands)));
	}

	public void SetProject(IServer server)
	{
		this.server = server;
		// Recomputes name, version, buttons and duration for the new binding.
		this.RaiseCompleted();
	}

	public void SetConfiguration(IMongoRepository repository)
	{
		this.repository = repository;
		this.RaiseCompleted();
	}

	protected override void Finish()
	{
		// Unsubscribes before stopping so connection changes no longer reach this instance.
		this.workspace.RemoveStateChanged(new ConnectionChangedHandler(this.OnConnectionChanged));
		this.StopTool();
	}

	protected virtual void UpdateButtons()
	{
		this.GetStartButton().SetChecked(!this.isRunning);
		this.GetLogButton().SetChecked(!this.isRunning);
		// Start and log are marked only while idle; stop only while running and before a stop was
		// requested, so it cannot be pressed twice.
		this.GetStopButton().SetChecked(this.isRunning && !this.stopRequested);
	}

	protected virtual bool ValidateExecutable()
	{
		// Only a missing executable leads to the prompt; an existing file passes without
		// re-detecting the version.
		if (!File.Exists(this.GetExecutablePath()))
		{
			this.messageBox.ShowMessage(string.Format("Please specify path to '{0}' utility.", this.GetExecutableName()), "OK", "Information");
			OpenFileDialog openFileDialog = new OpenFileDialog
			{
				DefaultExt = "exe",
				Filter = "EXE files (*.exe)|*.exe|All files (*.*)|*.*",
				FileName = this.GetExecutableName()
			};
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				// Cancelling the dialog aborts the run.
				return false;
			}
			this.SetToolDirectory(Path.GetDirectoryName(openFileDialog.FileName));
			try
			{
				// A version probe failure is logged and blocks the run, though the new directory
				// has already been stored.
				this.DetectVersion();
			}
			catch (Exception ex)
			{
				this.errorLogger.LogException(ex);
				return false;
			}
			this.UpdateButtons();
		}
		return true;
	}

	protected virtual void OnRunCompleted()
	{
	}

	protected void AppendProjectInfo(StringBuilder builder)
	{
		// Prefers the repository's server over the directly set one; throws if the chosen server
		// is null.
		IServer projectServer = (this.repository != null) ? this.repository.Server : this.server;
		builder.Append(projectServer.GetShellArguments(false));
	}

	protected static string NormalizeText(string text)
	{
		// Text must not be null because it is trimmed first.
		return StringHelper.QuoteDouble(StringHelper.TrimTrailingSeparators(text.Trim()));
	}

	private void RunTool()
	{
		this.threadId = Thread.CurrentThread.ManagedThreadId;
		if (this.ValidateExecutable())
		{
			// Flags are set before UpdateButtons so start is blocked and stop becomes available at
			// once.
			this.isRunning = true;
			this.stopRequested = false;
			this.startTime = DateTime.Now;
			this.UpdateButtons();
			if (this.runStarted != null)
			{
				this.runStarted();
			}
			// A new worker per run; its progress and completion handlers run on the starting
			// thread when that thread has a synchronization context, such as the UI thread.
			this.backgroundWorker = new BackgroundWorker
			{
				WorkerReportsProgress = true,
				WorkerSupportsCancellation = true
			};
			this.backgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
			this.backgroundWorker.RunWorkerAsync();
		}
	}

	private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		// Stored in a field so StopTool, on the UI thread, can signal or kill the current process.
		this.processRunner = new ProcessRunner();
		this.processRunner.AddErrorReceived(new ValueCallback(this.OnOutputLine));
		this.processRunner.AddOutputReceived(new ValueCallback(this.OnErrorLine));
		this.Prepare();
		// stopRequested is checked only between items; a running process is ended by StopTool,
		// after which the loop exits before the next item.
		while (!this.stopRequested && this.HasMoreItems())
		{
			this.processRunner.StartProcess(this.GetExecutablePath(), this.GetArguments());
			this.processRunner.WaitForExit();
		}
	}

	private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// An exception thrown in DoWork arrives here as e.Error and is reported as a message
		// rather than rethrown.
		if (e.Error != null)
		{
			this.RaiseMessage("Error: " + e.Error.Message + Environment.NewLine);
		}
		this.isRunning = false;
		this.stopRequested = false;
		// Duration covers the whole run across all items, from RunTool to completion.
		this.SetRunDuration(DateTime.Now.Subtract(this.startTime));
		this.processRunner.RemoveErrorReceived(new ValueCallback(this.OnOutputLine));
		this.processRunner.RemoveOutputReceived(new ValueCallback(this.OnErrorLine));
		// Cleared so a StopTool call after completion finds no process to stop.
		this.processRunner = null;
		// The subclass hook runs before the buttons refresh and before runFinished subscribers are
		// notified.
		this.OnRunCompleted();
		this.UpdateButtons();
		if (this.runFinished != null)
		{
			this.runFinished();
		}
	}

	private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		int progressPercentage = e.ProgressPercentage;
		// Code 1 goes to message subscribers and code 2 through OnOutputReceived; other codes are
		// ignored.
		if (progressPercentage != StandardOutputProgress)
		{
			if (progressPercentage == ErrorOutputProgress)
			{
				this.OnOutputReceived((string)e.UserState);
			}
		}
		else
		{
			this.RaiseMessage((string)e.UserState);
		}
	}

	protected virtual void OnOutputReceived(string text)
	{
		if (this.outputReceived != null)
		{
			this.outputReceived(text);
		}
	}

	private void RaiseMessage(string text)
	{
		if (this.messageReceived != null)
		{
			this.messageReceived(text);
		}
	}

	private void LogCommands()
	{
		// Walks the same item sequence as a run but only emits each command line to output
		// subscribers, without starting processes or checking stopRequested.
		this.Prepare();
		while (this.HasMoreItems())
		{
			string text = this.GetExecutablePath() + " " + this.GetArguments();
			if (this.outputReceived != null)
			{
				this.outputReceived(text + Environment.NewLine);
			}
		}
	}

	public override void RaiseCompleted()
	{
		// Removing before adding keeps a single subscription across repeated calls from SetProject
		// and SetConfiguration.
		this.workspace.RemoveStateChanged(new ConnectionChangedHandler(this.OnConnectionChanged));
		this.workspace.AddStateChanged(new ConnectionChangedHandler(this.OnConnectionChanged));
		this.UpdateName();
		try
		{
			// Probe errors are swallowed here, leaving the default version that DetectVersion sets
			// before any step that can fail.
			this.DetectVersion();
		}
		catch
		{
		}
		this.UpdateButtons();
		// Resets the duration to zero for the new binding.
		this.SetRunDuration(new TimeSpan(0L));
		base.RaiseCompleted();
	}

	private void OnConnectionChanged(IItem item, ConnectionEventKind kind)
	{
		// Only the bound repository or server matters; being disabled, disconnected or removed
		// leads to the same Text call for both.
		if (item == this.repository)
		{
			if (!this.repository.IsEnabled || kind == ConnectionEventKind.Removed)
			{
				this.Text();
				return;
			}
		}
		else if (item == this.server)
		{
			if (!this.server.IsConnected || kind == ConnectionEventKind.Removed)
			{
				this.Text();
			}
		}
	}

	private void StopTool()
	{
		// Does nothing when idle, so Finish can call it unconditionally.
		if (!this.isRunning)
		{
			return;
		}
		this.stopRequested = true;
		this.UpdateButtons();
		if (this.processRunner != null && this.processRunner.IsRunning())
		{
			// Sends the U+0003 control character, then polls every 100 ms for up to 2000 ms (20
			// checks) and kills the process only if it is still running.
			this.processRunner.WriteLine("\u0003");
			int remaining = 2000;
			while (this.processRunner.IsRunning() && remaining > 0)
			{
				Thread.Sleep(100);
				remaining -= 100;
			}
			if (this.processRunner.IsRunning())
			{
				this.processRunner.Kill();
			}
		}
	}

	private void OnErrorLine(string line)
	{
		// Lines that arrive once the worker is no longer busy are dropped.
		if (this.backgroundWorker.IsBusy)
		{
			this.backgroundWorker.ReportProgress(ErrorOutputProgress, line + Environment.NewLine);
		}
	}

	private void OnOutputLine(string line)
	{
		if (this.backgroundWorker.IsBusy)
		{
			this.backgroundWorker.ReportProgress(StandardOutputProgress, line + Environment.NewLine);
		}
	}

	private void UpdateName()
	{
		// For example, title "alpha" and executable "tool.exe" give "alpha.tool"; the repository
		// title wins when both are set, and with neither set this throws.
		string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(this.GetExecutableName());
		if (this.repository != null)
		{
			this.SetName(this.repository.Title + "." + fileNameWithoutExtension);
			return;
		}
		this.SetName(this.server.Title + "." + fileNameWithoutExtension);
	}

	private string GetExecutablePath()
	{
		// For example, directory C:\tools and name tool.exe combine to C:\tools\tool.exe.
		return Path.Combine(this.GetToolDirectory(), this.GetExecutableName());
	}

	private void DetectVersion()
	{
		ToolRunnerBase.VersionOutputCollector collector = new ToolRunnerBase.VersionOutputCollector();
		// Reset first so every early return or failed parse leaves the default 2.6.0.0.
		this.version = ToolRunnerBase.DefaultVersion;
		if (this.GetToolDirectory() == string.Empty)
		{
			return;
		}
		string text = this.GetExecutablePath();
		if (!File.Exists(text))
		{
			return;
		}
		// The builder is created before the handler is attached, so no output line finds it null.
		collector.output = new StringBuilder();
		ProcessRunner runner = new ProcessRunner();
		runner.AddOutputReceived(new ValueCallback(collector.AppendOutputLine));
		// The output is read only through the handler registered with AddOutputReceived. The wait is capped
		// at 3000 ms, after which the process is forced to stop.
		runner.StartProcess(text, "--version");
		// A timed wait can return before the output lines are read; the untimed one waits for them.
		if (runner.WaitForExit(3000))
		{
			runner.WaitForExit();
		}
		// A process still running after the 3000 ms wait is killed.
		if (runner.IsRunning())
		{
			runner.Kill();
		}
		// Output that cannot be parsed yields null and keeps the default version.
		Version detected = TextHelpers.ParseVersion(collector.output.ToString());
		if (detected != null)
		{
			this.version = detected;
		}
	}

	public bool GetIsRunning()
	{
		return this.isRunning;
	}

	public TimeSpan GetRunDuration()
	{
		return this.runDuration;
	}

	private void SetRunDuration(TimeSpan value)
	{
		this.runDuration = value;
	}

	public IToggleControl GetStartButton()
	{
		return this.startButton;
	}

	private void SetStartButton(IToggleControl value)
	{
		this.startButton = value;
	}

	public IToggleControl GetStopButton()
	{
		return this.stopButton;
	}

	private void SetStopButton(IToggleControl value)
	{
		this.stopButton = value;
	}

	public IToggleControl GetLogButton()
	{
		return this.logButton;
	}

	private void SetLogButton(IToggleControl value)
	{
		this.logButton = value;
	}

	public override Color? HighlightColor()
	{
		// Null-conditional access returns null when the server, its properties or the colour is
		// missing.
		if (this.repository == null)
		{
			return this.server?.Properties?.TagColor;
		}
		return this.repository?.Server?.Properties?.TagColor;
	}

	public override IPaintHandler Host()
	{
		IPaintHandler result;
		// The repository wins when set, matching the choice made for name and colour.
		if (this.repository == null)
		{
			result = this.server;
		}
		else
		{
			result = this.repository;
		}
		return result;
	}

	protected IWorkspace GetWorkArea()
	{
		return this.workspace;
	}

	protected IServer GetProject()
	{
		return this.server;
	}

	protected IMongoRepository GetConfiguration()
	{
		return this.repository;
	}

	/// <summary>
	/// For a detected 3.2.0, IsVersion3OrLater and IsVersion32OrLater are true, while
	/// IsVersion321OrLater is false because Build 0 is below 1.
	/// </summary>
	protected bool IsVersion3OrLater()
	{
		return this.version.Major >= 3;
	}

	protected bool IsVersion32OrLater()
	{
		return this.version.Major > 3 || (this.version.Major == 3 && this.version.Minor >= 2);
	}

	protected bool IsVersion321OrLater()
	{
		return this.version.Major > 3 || (this.version.Major == 3 && this.version.Minor > 2) || (this.version.Major == 3 && this.version.Minor == 2 && this.version.Build >= 1);
	}

	/// <summary>
	/// Lock-free subscription: the combined delegate is stored only if the field still holds the
	/// value read, otherwise the loop retries with the newer value; all four handler pairs use this
	/// pattern.
	/// </summary>
	public void AddRunStarted(PrimaryActionHandler handler)
	{
		PrimaryActionHandler current = this.runStarted;
		PrimaryActionHandler previous;
		do
		{
			previous = current;
			PrimaryActionHandler value = (PrimaryActionHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<PrimaryActionHandler>(ref this.runStarted, value, previous);
		}
		while (current != previous);
	}

	public void RemoveRunStarted(PrimaryActionHandler handler)
	{
		PrimaryActionHandler current = this.runStarted;
		PrimaryActionHandler previous;
		do
		{
			previous = current;
			PrimaryActionHandler value = (PrimaryActionHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<PrimaryActionHandler>(ref this.runStarted, value, previous);
		}
		while (current != previous);
	}

	public void AddRunFinished(RunFinishedHandler handler)
	{
		RunFinishedHandler current = this.runFinished;
		RunFinishedHandler previous;
		do
		{
			previous = current;
			RunFinishedHandler value = (RunFinishedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<RunFinishedHandler>(ref this.runFinished, value, previous);
		}
		while (current != previous);
	}

	public void RemoveRunFinished(RunFinishedHandler handler)
	{
		RunFinishedHandler current = this.runFinished;
		RunFinishedHandler previous;
		do
		{
			previous = current;
			RunFinishedHandler value = (RunFinishedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<RunFinishedHandler>(ref this.runFinished, value, previous);
		}
		while (current != previous);
	}

	public void AddOutputReceived(OutputHandler handler)
	{
		OutputHandler current = this.outputReceived;
		OutputHandler previous;
		do
		{
			previous = current;
			OutputHandler value = (OutputHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<OutputHandler>(ref this.outputReceived, value, previous);
		}
		while (current != previous);
	}

	public void RemoveOutputReceived(OutputHandler handler)
	{
		OutputHandler current = this.outputReceived;
		OutputHandler previous;
		do
		{
			previous = current;
			OutputHandler value = (OutputHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<OutputHandler>(ref this.outputReceived, value, previous);
		}
		while (current != previous);
	}

	public void AddMessageReceived(MessageHandler3 handler)
	{
		MessageHandler3 current = this.messageReceived;
		MessageHandler3 previous;
		do
		{
			previous = current;
			MessageHandler3 value = (MessageHandler3)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<MessageHandler3>(ref this.messageReceived, value, previous);
		}
		while (current != previous);
	}

	public void RemoveMessageReceived(MessageHandler3 handler)
	{
		MessageHandler3 current = this.messageReceived;
		MessageHandler3 previous;
		do
		{
			previous = current;
			MessageHandler3 value = (MessageHandler3)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<MessageHandler3>(ref this.messageReceived, value, previous);
		}
		while (current != previous);
	}

	private sealed class VersionOutputCollector
	{
		/// <summary>
		/// Set by DetectVersion before the collector is registered with the runner.
		/// </summary>
		public StringBuilder output;

		public VersionOutputCollector()
		{
		}

		/// <summary>
		/// Called for each output line of the --version process.
		/// </summary>
		internal void AppendOutputLine(string line)
		{
			this.output.AppendLine(line);
		}
	}
}
