/*
 * Runs an external console process and drives it line by line, through its standard streams or
 * through a PipeChannel when the repository enables one. StartSession lets a ResponseReader
 * collect startup output until a prompt, sends an optional init command, then switches to the
 * session's own line handlers. ExecuteCommand sends one command and waits until a prompt line sets
 * commandDone or the process exits. Output lines go into the current CommandBuffer and
 * outputHandler, serialised by outputLock. A marker line makes the next prompt send a follow-up
 * command instead of ending the command.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

#nullable disable
internal sealed class ConsoleSession
{
  private OutputLineHandler outputHandler;
  private SessionExitHandler exitHandler;
  private readonly RequestContext context;
  private readonly int timeout;
  private readonly ProductVersion version;
  private readonly ProcessRunner process;
  private PipeChannel pipe;
  /// <summary>
  /// Set by a marker line. At the next prompt it triggers a follow-up send instead of completing
  /// the command.
  /// </summary>
  private volatile bool continuationPending;
  private volatile bool starting;
  private volatile bool commandRunning;
  private CommandBuffer buffer;
  /// <summary>
  /// Manual-reset event: it stays signalled after a prompt ends a command, until the next
  /// ExecuteCommand resets it.
  /// </summary>
  private readonly ManualResetEvent commandDone;
  /// <summary>
  /// Cancelled only by CancelAll. ResponseReader.WaitFor watches its wait handle to abort startup.
  /// </summary>
  private readonly CancellationTokenSource sessionTokenSource;
  /// <summary>
  /// Replaced by a fresh source when a command starts after a cancellation, because a cancelled
  /// source cannot be un-cancelled.
  /// </summary>
  private CancellationTokenSource commandTokenSource;
  /// <summary>
  /// Nothing resets this event, so once the process has exited, every later wait on it returns
  /// immediately.
  /// </summary>
  private readonly ManualResetEvent processExited;
  private readonly object outputLock = new object();

  internal ConsoleSession(RequestContext aContext, ProductVersion aVersion, int aTimeout)
  {
    this.context = aContext ?? throw new ArgumentNullException(nameof (aContext));
    this.version = aVersion ?? throw new ArgumentNullException(nameof (aVersion));
    this.timeout = aTimeout;
    this.sessionTokenSource = new CancellationTokenSource();
    this.commandTokenSource = new CancellationTokenSource();
    this.commandDone = new ManualResetEvent(false);
    this.process = new ProcessRunner();
    this.processExited = new ManualResetEvent(false);
  }

  internal Task<string> StartSession(bool captureLog)
  {
    // The reader owns its own buffers and events for the startup phase only. RunSession closes
    // them and hands line handling back to the session.
    ConsoleSession.ResponseReader reader = new ConsoleSession.ResponseReader()
    {
      owner = this,
      captureLog = captureLog,
      outputLock = new object(),
      logBuffer = new StringBuilder(),
      outputBuffer = new StringBuilder(),
      lineReady = new AutoResetEvent(false),
      promptReady = new AutoResetEvent(false)
    };
    this.commandRunning = false;
    this.starting = true;
    // With a pipe enabled, process stdout is not subscribed and lines come through the pipe
    // instead. Stderr and the exit notification still come from the process.
    if (this.context.GetRepository().IsEnabled())
    {
      this.pipe = new PipeChannel(this.context.GetRepository());
      this.pipe.AddReceivedHandler(new LabelCallback(reader.OnLine));
      this.pipe.StartListening();
    }
    else
    {
      this.process.AddOutputReceived(new ValueCallback(reader.OnLine));
    }
    this.process.AddErrorReceived(new ValueCallback(reader.OnData));
    // Handlers are attached before StartProcess so that output produced immediately after launch
    // reaches the reader.
    this.process.AddExited(new IndexHandler(this.OnProcessExited));
    this.process.StartProcess(this.context.GetName(), this.context.GetTag());
    // The task yields the startup log, which stays empty unless captureLog is set. It faults with
    // ReportedException on timeout, cancellation or process exit.
    return Task.Run<string>(new Func<string>(reader.RunSession));
  }

  /// <summary>
  /// Pipe variant of OnOutputLine. Besides exact marker and prompt lines, it recognises the marker
  /// or the prompt appended to the end of an output line, emits the text before it, and then treats
  /// the line as a marker or prompt.
  /// </summary>
  private void OnPipeLine(string aLine)
  {
    string line = aLine;
    // Empty lines are dropped before taking the lock.
    if (line.Length == 0)
      return;
    lock (this.outputLock)
    {
      if (line == StringLookup.GetString(-1399403591))
      {
        this.continuationPending = true;
        return;
      }
      if (line.EndsWith(StringLookup.GetString(-1399405086)))
      {
        this.continuationPending = true;
        // Strips the recognised suffix so that only the preceding output text is emitted; the
        // continuation stays pending until the next prompt.
        line = line.Substring(0, line.Length - 1 - 18);
        EmitLine();
        return;
      }
      string prompt = this.context.GetRepository().GetPrompt();
      bool isPrompt = line == prompt;
      if (!isPrompt && line.EndsWith(StringLookup.GetString(-1399676272) + prompt))
      {
        isPrompt = true;
        line = line.Substring(0, line.Length - 1 - prompt.Length);
        EmitLine();
      }
      if (isPrompt)
      {
        // A pending continuation sends the follow-up command and keeps the current command open.
        // If the command token was cancelled, the prompt completes the command instead.
        if (this.continuationPending && !this.commandTokenSource.IsCancellationRequested)
        {
          this.continuationPending = false;
          this.SendCommand(StringLookup.GetString(-1399403566));
          return;
        }
        this.continuationPending = false;
        this.commandRunning = false;
        // Releases the ExecuteCommand task waiting on commandDone.
        this.commandDone?.Set();
        return;
      }
      EmitLine();
    }

    // The local function reads the captured line variable, so it emits the trimmed text; empty
    // text is skipped.
    void EmitLine()
    {
      if (line.Length == 0)
        return;
      this.buffer?.AddLine(line);
      // Handlers receive the count that CountOccurrences computes from the line, not the line
      // itself.
      this.outputHandler?.Invoke(TextHelpers2.CountOccurrences(line));
    }
  }

  internal Task<CommandBuffer> ExecuteCommand(string aCommand, bool aCapture)
  {
    // Throws EmptyResultException when the process is not running. Await each returned task before
    // the next call, because buffer and commandDone are single shared fields reset here.
    if (!this.IsConnected())
      throw new EmptyResultException();
    if (this.commandTokenSource.IsCancellationRequested)
    {
      this.commandTokenSource?.Dispose();
      this.commandTokenSource = new CancellationTokenSource();
    }
    // State is reset before the send, so a continuation flag or signal left from an earlier
    // command cannot end this one early.
    this.continuationPending = false;
    this.commandRunning = true;
    this.commandDone.Reset();
    this.buffer = new CommandBuffer(aCapture);
    return Task.Run<CommandBuffer>(() =>
    {
      this.SendCommand(aCommand);
      // Waits with no timeout; a prompt line, its continuation handling or process exit releases it.
      WaitHandle.WaitAny(new WaitHandle[2] { this.commandDone, this.processExited });
      // After a process exit this is whatever arrived before the exit.
      return this.buffer;
    });
  }

  internal void CancelAll()
  {
    // Cancelling the session token aborts startup waits. Cancelling the command token only
    // suppresses continuation follow-ups; a running command still ends at the next prompt or at
    // exit.
    this.sessionTokenSource.Cancel();
    this.commandTokenSource.Cancel();
  }

  internal void CloseSession()
  {
    if (!this.IsConnected())
      return;
    // ForceClose runs on a background task, so this returns before the process has exited. It does
    // nothing when the process is not running.
    Task.Run(new Action(this.ForceClose));
  }

  internal void AddOutputHandler(OutputLineHandler aHandler)
  {
    OutputLineHandler handler = this.outputHandler;
    OutputLineHandler comparand;
    do
    {
      comparand = handler;
      OutputLineHandler combined = (OutputLineHandler)Delegate.Combine(comparand, aHandler);
      handler = Interlocked.CompareExchange<OutputLineHandler>(ref this.outputHandler, combined, comparand);
    }
    while (handler != comparand);
  }

  internal void RemoveOutputHandler(OutputLineHandler aHandler)
  {
    OutputLineHandler handler = this.outputHandler;
    OutputLineHandler comparand;
    do
    {
      comparand = handler;
      OutputLineHandler remaining = (OutputLineHandler)Delegate.Remove(comparand, aHandler);
      handler = Interlocked.CompareExchange<OutputLineHandler>(ref this.outputHandler, remaining, comparand);
    }
    while (handler != comparand);
  }

  private void SendCommand(string aCommand)
  {
    // When the process is not running, the send is silently skipped.
    if (!this.IsConnected())
      return;
    try
    {
      // The repository formats the command text before it is sent.
      string text = this.context.GetRepository().FormatName(aCommand);
      if (this.pipe != null)
      {
        // Surfaces an earlier pipe failure before attempting the write.
        this.pipe.ThrowIfFailed();
        this.pipe.Send(text);
      }
      else
        this.process.WriteLine(text);
    }
    catch (Exception ex)
    {
      // Any send failure kills the process and rethrows as ReportedException with the original
      // exception as inner.
      this.process?.Kill();
      throw new ReportedException(StringLookup.GetString(-1399405308) + ex.Message, string.Empty, this.version, ex);
    }
  }

  /// <summary>
  /// Stdio variant of line handling. Only exact marker and prompt lines are recognised; every other
  /// non-null line, including empty ones, is buffered and reported.
  /// </summary>
  private void OnOutputLine(string aLine)
  {
    if (!this.IsConnected())
      return;
    if (aLine == null)
      return;
    lock (this.outputLock)
    {
      if (aLine == StringLookup.GetString(-1399403591))
      {
        this.continuationPending = true;
        return;
      }
      if (aLine == this.context.GetRepository().GetPrompt())
      {
        if (this.continuationPending && !this.commandTokenSource.IsCancellationRequested)
        {
          this.continuationPending = false;
          this.SendCommand(StringLookup.GetString(-1399403566));
          return;
        }
        this.commandRunning = false;
        this.commandDone?.Set();
        return;
      }
      this.buffer?.AddLine(aLine);
      this.outputHandler?.Invoke(TextHelpers2.CountOccurrences(aLine));
    }
  }

  /// <summary>
  /// Stderr lines are added to the buffer as continuation lines. They do not reach outputHandler
  /// and do not affect command completion.
  /// </summary>
  private void OnErrorLine(string aLine)
  {
    lock (this.outputLock)
    {
      if (!this.IsConnected())
        return;
      this.buffer?.AddContinuationLine(aLine);
    }
  }

  /// <summary>
  /// Detaches handlers first so no callbacks arrive after exit, then wakes any WaitFor waiting on
  /// processExited and tells the exit handlers.
  /// </summary>
  private void OnProcessExited(int aExitCode)
  {
    this.process.RemoveErrorReceived(new ValueCallback(this.OnErrorLine));
    this.process.RemoveOutputReceived(new ValueCallback(this.OnOutputLine));
    this.process.RemoveExited(new IndexHandler(this.OnProcessExited));
    if (this.pipe != null)
      this.pipe.RemoveReceivedHandler(new LabelCallback(this.OnPipeLine));
    this.commandRunning = false;
    this.processExited.Set();
    this.pipe?.Shutdown();
    this.exitHandler?.Invoke(StringLookup.GetString(-1399405152) + aExitCode.ToString());
  }

  internal bool IsConnected()
  {
    // Connection state follows the process alone, in pipe mode too.
    return this.process.IsRunning();
  }

  internal void AddExitHandler(SessionExitHandler aHandler)
  {
    SessionExitHandler handler = this.exitHandler;
    SessionExitHandler comparand;
    do
    {
      comparand = handler;
      SessionExitHandler combined = (SessionExitHandler)Delegate.Combine(comparand, aHandler);
      handler = Interlocked.CompareExchange<SessionExitHandler>(ref this.exitHandler, combined, comparand);
    }
    while (handler != comparand);
  }

  internal void RemoveExitHandler(SessionExitHandler aHandler)
  {
    SessionExitHandler handler = this.exitHandler;
    SessionExitHandler comparand;
    do
    {
      comparand = handler;
      SessionExitHandler remaining = (SessionExitHandler)Delegate.Remove(comparand, aHandler);
      handler = Interlocked.CompareExchange<SessionExitHandler>(ref this.exitHandler, remaining, comparand);
    }
    while (handler != comparand);
  }

  private void ForceClose()
  {
    try
    {
      // Sends a closing command, waits up to 5000 ms for exit and kills the process otherwise.
      // Exceptions are swallowed because this runs on a task that nothing awaits.
      this.SendCommand(StringLookup.GetString(-1399403596));
      if (!this.process.WaitForExit(5000))
        this.process.Kill();
    }
    catch (Exception)
    {
    }
  }

  /// <summary>
  /// Startup-phase collector. OnLine and OnData append to outputBuffer, and to logBuffer when
  /// capturing, then signal lineReady. A line equal to the repository's GetValue or its prompt
  /// signals promptReady instead. A null lineReady marks the reader as finished, after which both
  /// callbacks return at once.
  /// </summary>
  private sealed class ResponseReader
  {
    public AutoResetEvent lineReady;
    public ConsoleSession owner;
    public object outputLock;
    public StringBuilder outputBuffer;
    public bool captureLog;
    public StringBuilder logBuffer;
    public AutoResetEvent promptReady;

    internal void OnData(string aData)
    {
      if (this.lineReady == null)
        return;
      lock (this.outputLock)
      {
        // Stderr data is prefixed with a lookup string before being stored in both buffers.
        string text = StringLookup.GetString(-1399402262) + aData;
        this.outputBuffer.AppendLine(text);
        if (this.captureLog)
          this.logBuffer.AppendLine(text);
      }
      this.lineReady.Set();
    }

    internal void OnLine(string aLine)
    {
      if (this.lineReady == null)
        return;
      if (aLine == this.owner.context.GetRepository().GetValue() || aLine == this.owner.context.GetRepository().GetPrompt())
      {
        this.promptReady.Set();
        return;
      }
      lock (this.outputLock)
      {
        this.outputBuffer.AppendLine(aLine);
        if (this.captureLog)
          this.logBuffer.AppendLine(aLine);
      }
      this.lineReady.Set();
    }

    internal void WaitFor(AutoResetEvent aEvent)
    {
      // Waits for cancellation, the given event or process exit, up to timeout milliseconds; a
      // value of -1 waits indefinitely. Checks run in order: a timeout throws with the collected
      // output, then cancellation throws, then a stopped process throws with its exit code.
      // Returns normally only when none of these apply.
      if (WaitHandle.WaitAny(new WaitHandle[3]
      {
        this.owner.sessionTokenSource.Token.WaitHandle,
        aEvent,
        this.owner.processExited
      }, this.owner.timeout) == WaitHandle.WaitTimeout)
        throw new ReportedException(StringLookup.GetString(-1399405171), this.outputBuffer.ToString(), this.owner.version, null);
      if (this.owner.sessionTokenSource.Token.IsCancellationRequested)
        throw new ReportedException(StringLookup.GetString(-1399402410), this.owner.version);
      if (!this.owner.IsConnected())
        throw new ReportedException(StringLookup.GetString(-1399405152) + this.owner.process.GetExitCode().ToString(), this.outputBuffer.ToString(), this.owner.version, null);
    }

    internal string RunSession()
    {
      try
      {
        this.owner.pipe?.ThrowIfFailed();
        // With HasValue, startup waits for a prompt-type line. Otherwise any first output line is
        // enough, followed by a 100 ms pause.
        if (this.owner.context.GetRepository().HasValue())
        {
          this.WaitFor(this.promptReady);
        }
        else
        {
          this.WaitFor(this.lineReady);
          Thread.Sleep(100);
        }
        this.owner.pipe?.ThrowIfFailed();
        string initCommand = this.owner.context.GetRepository().GetInitCommand();
        // An empty init command skips both the send and the second prompt wait.
        if (initCommand != string.Empty)
        {
          this.owner.SendCommand(initCommand);
          this.WaitFor(this.promptReady);
        }
        this.owner.pipe?.ThrowIfFailed();
        // The pipe connects with the same timeout used for the startup waits.
        this.owner.pipe?.Connect(this.owner.timeout);
      }
      finally
      {
        // The finally block runs whether or not startup failed. Delegate.Remove matches new
        // delegates by target and method, so these calls detach the ones added in StartSession.
        this.owner.process.RemoveErrorReceived(new ValueCallback(this.OnData));
        this.owner.process.RemoveOutputReceived(new ValueCallback(this.OnLine));
        this.owner.process.RemoveExited(new IndexHandler(this.owner.OnProcessExited));
        if (this.owner.pipe != null)
          this.owner.pipe.RemoveReceivedHandler(new LabelCallback(this.OnLine));
        this.owner.starting = false;
        // Nulling the events makes late OnLine/OnData calls return early rather than signal closed
        // handles.
        this.lineReady.Close();
        this.lineReady = null;
        this.promptReady.Close();
        this.promptReady = null;
      }
      // These session handlers are attached only on success, because an exception above leaves the
      // method before reaching them.
      this.owner.process.AddErrorReceived(new ValueCallback(this.owner.OnErrorLine));
      this.owner.process.AddOutputReceived(new ValueCallback(this.owner.OnOutputLine));
      this.owner.process.AddExited(new IndexHandler(this.owner.OnProcessExited));
      if (this.owner.pipe != null)
        this.owner.pipe.AddReceivedHandler(new LabelCallback(this.owner.OnPipeLine));
      return this.logBuffer.ToString();
    }
  }
}
