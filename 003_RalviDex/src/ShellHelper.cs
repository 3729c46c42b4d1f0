/*
 * Runs an external interactive shell process through ProcessRunner and turns its line-based output
 * into whole command results. Start launches the process on a background task, installs a prompt
 * function that prints a marker line each time the shell is ready, then sends each initial command
 * and polls until that marker appears, the process exits or the time runs out. A continuation then
 * attaches the long-lived line handlers and reports the collected text and a failure flag. After
 * that, SendCommand streams lines out through events, while SendCommandAndWait blocks and gathers
 * lines until the marker or the process exit. The volatile flags are shared between callers and
 * the output threads, and StopWhenIdle and Shutdown read them to choose how to close the shell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

internal class ShellTool
{
    private readonly object thisLock = new object();
    private ProcessRunner shellClass;
    private StringBuilder shellOutput;
    /// <summary>
    /// Set when the shell prints its "Type it for more" line, so that the next ready marker sends
    /// "it" and the remaining pages are read before the command counts as finished.
    /// </summary>
    private volatile bool active;
    private volatile bool shellRunning;
    /// <summary>
    /// True while a command is outstanding and cleared on the ready marker or on exit; Shutdown
    /// only sends quit() when this is false.
    /// </summary>
    private volatile bool shellWaitMode;
    /// <summary>
    /// Stop request: it ends Start's script loop, makes the continuation return silently and stops
    /// "it" paging.
    /// </summary>
    private volatile bool probablyHere;
    /// <summary>
    /// Chooses whether the end of a command sets mreResult or raises OnShellTaskFinished.
    /// </summary>
    private volatile bool waitingForResult;

    private ManualResetEvent mreResult;

    /// <summary>
    /// Printed by the prompt function installed in Start, so a line equal to it means the shell has
    /// finished the previous input.
    /// </summary>
    private const string shellIsReadyNotice = "## shell_engine_is_ready_for_MongoManager";
    private const string exeReachedNotice = "shell is ready to work with MongoManager";
    private const string infoMessage2 = "Type \"it\" for more";
    private const string doOneMoreNotice = "it";
    /// <summary>
    /// An output line exactly equal to this makes OnOutputLine call Shutdown.
    /// </summary>
    private const string ellipsesEllipses = "...";

    private event ClosedHandler ProcessExited;
    private event OutputHandler2 ReceivedOutput;
    private event ErrorHandler OnShellError;
    private event CompletedHandler2 OnShellTaskFinished;

    internal void Start(string shellExe, string shellArguments, int timeoutMs, List<TextMatch> commands,
        ResultHandler eventThrown)
    {
        if (shellExe == null)
        {
            throw new ArgumentNullException("shellExe");
        }
        if (shellArguments == null)
        {
            throw new ArgumentNullException("shellArguments");
        }

        // start
        shellWaitMode = false;
        shellRunning = false;
        probablyHere = false;
        var output = new StringBuilder();

        // Guards output, sawReady, failed and result, which the process callbacks and the polling
        // loop share.
        object lockHandle = new object();
        var sawReady = false;
        var failed = false;
        var result = string.Empty;

        OutputLineHandler onError = delegate(string data)
        {
            lock (lockHandle)
            {
                output.AppendLine(String.Format("Error: {0}", data));
            }
        };

        OutputLineHandler onOutput = delegate(string data)
        {
            lock (lockHandle)
            {
                // The marker itself is kept out of the collected text and only ends the wait.
                if (data == shellIsReadyNotice)
                {
                    sawReady = true;
                }
                else if (data != exeReachedNotice)
                {
                    output.AppendLine(data);
                }
            }
        };

        ExitCodeHandler onExit = delegate(int exitCode)
        {
            lock (lockHandle)
            {
                output.AppendLine(String.Format("Failed: Shell engine returns {0}.", exitCode));
                failed = true;
            }
        };

        // 以下のTaskは開始の後に非同期で実行する！
        Task task = new Task(() =>
        {
            // Task_1: open shell process and feed the initial scripts
            shellClass = new ProcessRunner();
            shellClass.OnDataReceived += onError;
            shellClass.ReceivedOutput += onOutput;
            shellClass.OnShellTaskExecuted += onExit;

            // The prompt redefinition goes first, so every later command ends with the marker.
            List<HintedText> scriptList = new List<HintedText>
            {
                new HintedText(string.Format("var prompt = function() {{print(\"{0}\"); return \">\"; }}", shellIsReadyNotice), "")
            };
            // A tag is used as the echoed hint only when it is a string; otherwise the hint is
            // empty and nothing is echoed.
            commands.ForEach(o => scriptList.Add(new HintedText(o.GetText(), o.GetTag() as string ?? string.Empty)));

            try
            {
                shellClass.ExecuteLaunch(shellExe, shellArguments);
                foreach (HintedText i in scriptList)
                {
                    if (probablyHere) break;

                    //初期化
                    sawReady = false;

                    if (i.Hint != string.Empty)
                    {
                        lock (lockHandle)
                        {
                            output.AppendLine(i.Hint);
                        }
                    }

                    shellClass.WriteToShell(i.Text);

                    // Each command gets its own budget: with timeoutMs = 1000 the loop sleeps
                    // about 50 times at 20 ms before it records "timed out". failed stays set, so
                    // any later script leaves its wait on the first poll.
                    var ttl = timeoutMs;
                    while (true)
                    {
                        if (probablyHere) break;

                        Thread.Sleep(20);
                        ttl = ttl - 20;

                        lock (lockHandle)
                        {
                            // EXIT
                            if (failed || sawReady)
                            {
                                result = output.ToString();
                                break;
                            }

                            // Timeout
                            if (ttl <= 0)
                            {
                                output.AppendLine("Failed: timed out.");
                                result = output.ToString();
                                failed = true;

                                break;
                            }
                        }// lock
                    }
                }
            }
            catch (Exception ex)
            {
                lock (lockHandle)
                {
                    output.AppendLine(String.Format("Failed: {0}", ex.Message));
                    result = output.ToString();
                    failed = true;
                }
            }

            // detach events
            shellClass.OnDataReceived -= onError;
            shellClass.ReceivedOutput -= onOutput;
            shellClass.OnShellTaskExecuted -= onExit;

            if (failed || probablyHere)
            {
                if (shellClass.IsStarted())
                {
                    //Caught Error. Close shell.
                    shellClass.Shutdown();
                }
            }

        }); // Task_1 end

        // Task_2
        Task task2 = task.ContinueWith(t =>
        {
            // This runs on the synchronization context captured when Start was called, and
            // FromCurrentSynchronizationContext throws if that thread has none. The handlers are
            // attached only on success, which is what lets later sends through.
            if (probablyHere) return;
            if (!failed)
            {
                // attach handlers
                shellRunning = true;
                shellClass.OnDataReceived += OnErrorLine;
                shellClass.ReceivedOutput += OnOutputLine;
                shellClass.OnShellTaskExecuted += ShellCleanup;
            }
            eventThrown?.Invoke(result, failed);

        }, TaskScheduler.FromCurrentSynchronizationContext()
        );

        task.Start();
    } // end : Start

    /// <summary>
    /// Does not wait for the command: with shellOutput null, lines go to ReceivedOutput and
    /// OnShellError, and the end is reported through OnShellTaskFinished.
    /// </summary>
    internal void SendCommand(string paramString)
    {
        if (!shellRunning)
        {
            OnShellError?.Invoke("Shell engine is not active. Please reopen the Shell tool.\r\n");
            return;
        }

        shellWaitMode = true;
        active = false;
        probablyHere = false;
        waitingForResult = false;
        try
        {
            shellClass.WriteToShell(paramString);
        }
        catch (Exception e)
        {
            OnShellError?.Invoke(e.Message + Environment.NewLine);
            Shutdown();
        }
    }

    /// <summary>
    /// WaitOne has no timeout, so this returns only after OnShellTaskEnd sets the event on the
    /// ready marker or ShellCleanup sets it on process exit. In the exit case it returns whatever
    /// text was gathered.
    /// </summary>
    internal string SendCommandAndWait(string paramString)
    {

        if (!shellRunning)
        {
            throw new ShellEngineException("Shell engine is not active. Please reopen the Shell tool.");
        }

        shellWaitMode = true;
        active = false;
        probablyHere = false;
        waitingForResult = true;
        // The event and the buffer are created before the write, so no line of the reply goes to
        // the events.
        mreResult = new ManualResetEvent(false);
        shellOutput = new StringBuilder();

        try
        {
            shellClass.WriteToShell(paramString);
            mreResult.WaitOne();
            return shellOutput.ToString();
        }
        catch (Exception e)
        {
            Shutdown();
            throw new ShellEngineException(e.Message, e);
        }
        finally
        {
            // Clearing the buffer sends later lines back to the streaming events.
            mreResult = null;
            shellOutput = null;
        }
    }

    /// <summary>
    /// If a command is running, this waits up to 5000 ms in 100 ms steps (at most 50 checks) for it
    /// to finish. It then kills the shell if the command is still pending.
    /// </summary>
    internal void StopWhenIdle()
    {
        probablyHere = true;
        if (shellRunning && shellWaitMode)
        {
            int remaining = 5000;
            while (shellRunning)
            {
                if (!shellWaitMode || remaining <= 0)
                {
                    break;
                }
                Thread.Sleep(100);
                remaining -= 100;
            }
            if (shellWaitMode)
            {
                Shutdown();
            }
        }
    }

    /// <summary>
    /// When the shell is idle it asks the shell to quit and gives it 200 ms. It then calls Shutdown
    /// on the runner if shellRunning is still set.
    /// </summary>
    internal void Shutdown()
    {
        if (shellRunning && !shellWaitMode)
        {
            shellClass.WriteToShell("quit()");
            shellClass.ShutdownOnTimeout(200);
        }
        if (shellRunning)
        {
            shellClass?.Shutdown();
        }
    }

    private void OnOutputLine(string data)
    {
        if (!shellRunning) return;

        // dispose discarded commandLines
        lock (thisLock)
        {
            if (data == exeReachedNotice)
            {
                return;
            }
            if (data == shellIsReadyNotice)
            {
                // While paging is active and no stop was requested, the marker that follows a
                // "more" page sends "it" instead of ending the command.
                if (active && (!probablyHere))
                {
                    active = false;
                    shellClass.WriteToShell(doOneMoreNotice);
                    return;
                }
                OnShellTaskEnd();
                return;
            }
            if (data == infoMessage2)
            {
                active = true;
                return;
            }
            if (data == ellipsesEllipses)
            {
                Shutdown();
                return;
            }

            // With no SendCommandAndWait in progress, lines stream to listeners; otherwise they
            // are buffered for its return value.
            if (shellOutput == null)
            {
                ReceivedOutput?.Invoke(data + Environment.NewLine);
                return;
            }
            shellOutput.AppendLine(data);
        }
    }


    private void OnErrorLine(string data)
    {
        lock (thisLock)
        {
            // This check is inside the lock, unlike the one in OnOutputLine.
            if (!shellRunning)
            {
                return;
            }

            if (shellOutput == null)
            {
                OnShellError?.Invoke(data + Environment.NewLine);
                return;
            }

            shellOutput.AppendLine(data);
        }
    }


    /// <summary>
    /// Runs when the process exits. It detaches the handlers, clears both running flags and
    /// releases any blocked SendCommandAndWait before raising ProcessExited.
    /// </summary>
    private void ShellCleanup(int exitCode)
    {
        shellClass.OnDataReceived -= OnErrorLine;
        shellClass.ReceivedOutput -= OnOutputLine;
        shellClass.OnShellTaskExecuted -= ShellCleanup;
        shellRunning = false;
        shellWaitMode = false;

        if (waitingForResult)
        {
            mreResult?.Set();
        }

        ProcessExited?.Invoke();
    }

    /// <summary>
    /// Marks the shell idle, then either notifies streaming listeners or wakes the waiting caller,
    /// never both.
    /// </summary>
    private void OnShellTaskEnd()
    {
        shellWaitMode = false;

        if (!waitingForResult)
        {
            OnShellTaskFinished?.Invoke();
            return;
        }

        mreResult?.Set();
    }

    internal void AddClosedHandler(ClosedHandler handler)
    {
        ProcessExited += handler;
    }

    internal void RemoveClosedHandler(ClosedHandler handler)
    {
        ProcessExited -= handler;
    }

    internal void AddOutputHandler(OutputHandler2 handler)
    {
        ReceivedOutput += handler;
    }

    internal void RemoveOutputHandler(OutputHandler2 handler)
    {
        ReceivedOutput -= handler;
    }

    internal void AddErrorHandler(ErrorHandler handler)
    {
        OnShellError += handler;
    }

    internal void RemoveErrorHandler(ErrorHandler handler)
    {
        OnShellError -= handler;
    }

    internal void AddCompletedHandler(CompletedHandler2 handler)
    {
        OnShellTaskFinished += handler;
    }

    internal void RemoveCompletedHandler(CompletedHandler2 handler)
    {
        OnShellTaskFinished -= handler;
    }

} // endof : ShellTool

/// <summary>
/// Thrown by SendCommandAndWait when the shell is not running or a write fails, and wraps the
/// original error in the second case.
/// </summary>
internal class ShellEngineException : Exception
{
    internal ShellEngineException(string message) : base(message) { }
    internal ShellEngineException(string message, Exception inner) : base(message, inner) { }
}
