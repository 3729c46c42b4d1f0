/*
 * Drives an interactive child process through ProcessRunner. RunSessionAsync starts it and sends a
 * scripted list of commands, each followed by a wait for the prompt line, the process exit or a
 * timeout. It returns the collected transcript and a failure flag. Only a clean run sets running
 * and attaches the long-lived handlers. After that, SendLine writes without waiting and
 * SendAndCapture blocks until the next prompt or exit. RequestStop and Shutdown end the work, and
 * volatile flags coordinate the caller thread with the process event threads.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Collections.Generic;

using Process = System.Diagnostics.Process;

    internal sealed class ProcessSession {
        private event ActionHandler Finished;
        private event TagCallback OutputReceived;
        private event MessageHandler3 MessageReceived;
        private event StoppedHandler Stopped;
        private ProcessRunner process;
        private System.Text.StringBuilder capture;
        /// <summary>
        /// Set by a looked-up marker line. The next prompt then writes a looked-up reply instead of
        /// ending the command, unless a stop was requested.
        /// </summary>
        private volatile bool continuationPending;
        /// <summary>
        /// True only after RunSessionAsync finished cleanly, and cleared by OnExited. SendLine,
        /// SendAndCapture and both line handlers check it.
        /// </summary>
        private volatile bool running;
        /// <summary>
        /// Set when a command is written and cleared by OnPrompt or OnExited. RequestStop polls it.
        /// </summary>
        private volatile bool busy;
        private volatile bool stopRequested;
        private volatile bool capturing;
        /// <summary>
        /// Created for each SendAndCapture call and set by OnPrompt or OnExited to release the
        /// blocked caller.
        /// </summary>
        private System.Threading.ManualResetEvent captureDone;
        private readonly object syncRoot = new object();
        public ProcessSession() { }
        /// <summary>
        /// Argument checks throw right away, but commands is used only inside the task: a null list
        /// faults the returned task. The caller's list is changed, because one entry is inserted at
        /// index 0 on every call.
        /// </summary>
        internal System.Threading.Tasks.Task<NamedFlag> RunSessionAsync(string fileName, string arguments, int timeoutMilliseconds, System.Collections.Generic.List<ScanState> commands) {

            if (fileName == null)
                throw new ArgumentNullException(StringLookup.GetString(-1399403938));
            if (arguments == null)
                throw new ArgumentNullException(StringLookup.GetString(-1399403935));

            // Clearing running makes any handlers still attached from an earlier session ignore
            // their lines.
            stopRequested = false;
            running = false;
            busy = false;

            StringBuilder consoleOutput = new StringBuilder();
            // Guards the transcript and both local flags, which are touched by the process event
            // handlers and by the polling loop on the task thread.
            object outLock = new object();
            bool promptReached = false;
            bool failed = false;

            ValueCallback errorLineHandler = (string line) => {
                lock (outLock) {
                    consoleOutput.AppendLine(StringLookup.GetString(-1399402262) + line);
                }
            };
            // The prompt line only sets promptReached and is left out of the transcript. A second
            // looked-up line is dropped as well.
            ValueCallback lineHandler = (string line) => {
                lock (outLock) {
                    if (line == StringLookup.GetString(-1399401142)) {
                        promptReached = true;
                        return;
                    }
                    if (line != StringLookup.GetString(-1399401094)) {
                        consoleOutput.AppendLine(line);
                    }
                }
            };
            // Any exit during the scripted phase counts as failure, whatever its code.
            IndexHandler exitHandler = (int exitCode) => {
                lock (outLock) {
                    consoleOutput.AppendLine(StringLookup.GetString(-1399403863) + exitCode + StringLookup.GetString(-1399670158));
                    failed = true;
                }
            };

            return Task.Run(delegate () {
                process = new ProcessRunner();
                process.AddErrorReceived(errorLineHandler);
                process.AddOutputReceived(lineHandler);
                process.AddExited(exitHandler);
                // The inserted entry has empty source text, so nothing is echoed for it, but its
                // command is still sent first.
                commands.Insert(0, new ScanState(StringLookup.GetString(-1399403819), string.Empty));
                try {
                    process.StartProcess(fileName, arguments);
                    foreach (ScanState commandLine in commands) {
                        if (stopRequested)
                            break;
                        // Cleared before writing so that a prompt from the previous command cannot
                        // end the wait for this one.
                        promptReached = false;
                        if (commandLine.GetSourceText() != string.Empty) {
                            lock (outLock) {
                                consoleOutput.AppendLine(commandLine.GetSourceText());
                            }
                        }
                        process.WriteLine(commandLine.GetSourceName());

                        // wait until the prompt comes back, the process ends or the time runs out
                        int timeExecution = timeoutMilliseconds;
                        // The loop polls every 20 ms. With a 1000 ms timeout it fails after 50
                        // polls. A prompt or exit found in the same poll wins, because it is
                        // checked first. A stop leaves the loop without failure, and the outer
                        // loop then breaks.
                        while (!stopRequested) {
                            System.Threading.Thread.Sleep(20);
                            timeExecution -= 20;
                            lock (outLock) {
                                if (failed || promptReached)
                                    break;
                                if (timeExecution <= 0) {
                                    consoleOutput.AppendLine(StringLookup.GetString(-1399403978));
                                    failed = true;
                                    break;
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    lock (outLock) {
                        consoleOutput.AppendLine(StringLookup.GetString(-1399403953) + ex.Message);
                        failed = true;
                    }
                } finally {
                    process.RemoveErrorReceived(errorLineHandler);
                    process.RemoveOutputReceived(lineHandler);
                    process.RemoveExited(exitHandler);
                }

                // After a failure or stop, running stays false, so SendLine and SendAndCapture
                // refuse later commands.
                if (failed || stopRequested) {
                    if (process.IsRunning()) {
                        process.Kill();
                    }
                } else {
                    // running is set before the handlers are attached, because they drop every
                    // line while it is false.
                    running = true;
                    process.AddErrorReceived(OnErrorLine);
                    process.AddOutputReceived(OnOutputLine);
                    process.AddExited(OnExited);
                }

                lock (outLock) {
                    return new NamedFlag(consoleOutput.ToString(), failed);
                }
            });

        }

        /// <summary>
        /// Returns without waiting. With capturing cleared, the next prompt raises Stopped. A write
        /// error is reported through MessageReceived and then calls Shutdown.
        /// </summary>
        internal void SendLine(string commandLine) {
            if (!running) {
                MessageReceived?.Invoke(StringLookup.GetString(-1399403916));
                return;
            }
            busy = true;
            continuationPending = false;
            stopRequested = false;
            capturing = false;
            try {
                process.WriteLine(commandLine);
            } catch (Exception ex) {
                MessageReceived?.Invoke(ex.Message);
                Shutdown();
            }
        }

        /// <summary>
        /// Output and error lines go into capture instead of the events until the finally block
        /// clears it. WaitOne has no time limit, so the call blocks until a prompt or exit arrives.
        /// </summary>
        internal string SendAndCapture(string commandLine) {
            if (!running)
                throw new ProcessingException3(StringLookup.GetString(-1399403916));
            busy = true;
            continuationPending = false;
            stopRequested = false;
            capturing = true;
            captureDone = new System.Threading.ManualResetEvent(false);
            capture = new StringBuilder();
            try {
                process.WriteLine(commandLine);
                captureDone.WaitOne();
                return capture.ToString();
            } catch (Exception ex) {
                Shutdown();
                throw new ProcessingException3(ex.Message, ex);
            } finally {
                captureDone = null;
                capture = null;
            }
        }

        /// <summary>
        /// Setting stopRequested also stops a running RunSessionAsync script and blocks the
        /// continuation reply. A busy command gets 50 polls of 100 ms to finish before Shutdown is
        /// called.
        /// </summary>
        internal void RequestStop() {
            stopRequested = true;
            if (!running || !busy) return;

            // wait until the running command ends
            for (int remaining = 5000; running && busy && remaining > 0; remaining -= 100)
                System.Threading.Thread.Sleep(100);
            if (busy)
                Shutdown();
        }

        /// <summary>
        /// When idle, it writes a looked-up line and waits up to 200 ms. If running is still set
        /// after that, or the session was busy, the process is killed.
        /// </summary>
        internal void Shutdown() {
            if (running && !busy) {
                process.WriteLine(StringLookup.GetString(-1399403596));
                process.WaitForExit(200);
            }

            if (running)
                process?.Kill();
        }

        /// <summary>
        /// The checks run in a fixed order: ignored line, prompt, continuation marker, shutdown
        /// marker, then routing to the event or to capture.
        /// </summary>
        private void OnOutputLine(string line) {
            if (!running) return;
            lock (syncRoot) {
                if (line == StringLookup.GetString(-1399401094))
                    return;
                if (line == StringLookup.GetString(-1399401142)) {
                    // The reply keeps the command busy, so OnPrompt runs only at a later prompt.
                    if (continuationPending && !stopRequested) {
                        continuationPending = false;
                        process.WriteLine(StringLookup.GetString(-1399403566));
                        return;
                    }
                    OnPrompt();
                    return;
                }
                if (line == StringLookup.GetString(-1399403591)) {
                    continuationPending = true;
                    return;
                }
                if (line == StringLookup.GetString(-1399655142)) {
                    Shutdown();
                    return;
                }
                // Routing depends on capture being non-null, not on capturing.
                if (capture == null) {
                    OutputReceived?.Invoke(line);
                    return;
                }
                capture.AppendLine(line);
            }
        }

        private void OnErrorLine(string line) {
            lock (syncRoot) {
                if (!running)
                    return;
                if (capture == null) {
                    MessageReceived?.Invoke(line);
                    return;
                }
                capture.AppendLine(line);
            }
        }

        /// <summary>
        /// A SendAndCapture caller still waiting is released and returns whatever was captured
        /// before the exit.
        /// </summary>
        private void OnExited(int exitCode) {
            process.RemoveErrorReceived(OnErrorLine);
            process.RemoveOutputReceived(OnOutputLine);
            process.RemoveExited(OnExited);
            running = false;
            busy = false;
            if (capturing)
                captureDone?.Set();
            Finished?.Invoke();
        }

        /// <summary>
        /// Marks the end of a command. An uncaptured command raises Stopped, and a captured one
        /// releases its waiting caller.
        /// </summary>
        private void OnPrompt() {
            busy = false;
            if (!capturing) {
                Stopped?.Invoke();
                return;
            }
            captureDone?.Set();
        }

        internal bool IsSessionRunning() {
            return running;
        }

        internal void AddFinishedHandler(ActionHandler handler) {
            Finished += handler;
        }

        internal void RemoveFinishedHandler(ActionHandler handler) {
            Finished -= handler;
        }

        internal void AddOutputHandler(TagCallback handler) {
            OutputReceived += handler;
        }

        internal void RemoveOutputHandler(TagCallback handler) {
            OutputReceived -= handler;
        }

        internal void AddMessageHandler(MessageHandler3 handler) {
            MessageReceived += handler;
        }

        internal void RemoveMessageHandler(MessageHandler3 handler) {
            MessageReceived -= handler;
        }

        internal void AddStoppedHandler(StoppedHandler handler) {
            Stopped += handler;
        }

        internal void RemoveStoppedHandler(StoppedHandler handler) {
            Stopped -= handler;
        }


    }
