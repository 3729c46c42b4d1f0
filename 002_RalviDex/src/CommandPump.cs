/*
 * Runs one export on a background task as a producer-consumer pipeline. The exporter's callbacks
 * push rows through AddToQueue, which blocks while the queue is marked full. The export loop
 * dequeues each row, evaluates it through the query runner, and writes results or error lines to
 * the optional writer. After the exporter finishes, the rows still queued are drained. A
 * continuation on the caller's synchronization context then builds a summary, raises the
 * completion handlers, and writes and closes the writer. Handler lists change through
 * compare-exchange loops, without locks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DataGridExportTool.Properties;

internal sealed class CommandPump
{
    private LineHandler ExportStatusString;
    private FlagHandler OnExportComplete;
    private readonly StreamReader StrmReader;
    private readonly StreamWriter StrmWriter;
    private readonly bool ImmediateError;
    private readonly IAsyncExporter ExpSource;
    private readonly IQueryRunner ExpRequester;
    private readonly Queue<ScanState> ResultQueue;
    /// <summary>
    /// Set by the producer on each enqueue and reset by the consumer when it finds the queue empty,
    /// so the consumer can sleep until data arrives.
    /// </summary>
    private readonly ManualResetEvent ManualResetEventOfQueue;
    /// <summary>
    /// Starts signalled so producers can enqueue. The consumer resets it when 1000 or more rows
    /// remain after a dequeue and sets it again below that, which makes AddToQueue block.
    /// </summary>
    private readonly ManualResetEvent ManualResetEventQueueIsNotFull;
    private readonly object ResultQueueLock = new object();

    /// <summary>
    /// TotalRows counts every evaluated row, including rows whose processing threw. ErrorRows
    /// counts flagged rows and other failures. The summary reports TotalRows minus ErrorRows as
    /// exported.
    /// </summary>
    private int TotalRows;
    private int ErrorRows;
    private CancellationToken CancelTok;

    public CommandPump(
        StreamReader streamReader,
        StreamWriter streamWriter,
        bool immediateError,
        IAsyncExporter exportSource,
        IQueryRunner exportRequester)
    {
        this.StrmReader = streamReader ?? throw new ArgumentNullException(nameof(streamReader));
        this.StrmWriter = streamWriter; // writer can be null
        this.ImmediateError = immediateError;
        this.ExpSource = exportSource ?? throw new ArgumentNullException(nameof(exportSource));

        this.ExpRequester = exportRequester ?? throw new ArgumentNullException(nameof(exportRequester));
        this.ResultQueue = new Queue<ScanState>();
        this.ManualResetEventOfQueue = new ManualResetEvent(false);
        this.ManualResetEventQueueIsNotFull = new ManualResetEvent(true);
    }

    internal void Start(CancellationToken cancellationToken)
    {
        this.CancelTok = cancellationToken;
        // FromCurrentSynchronizationContext throws when the calling thread has no synchronization
        // context, so Start must be called from such a thread (for example a UI thread). The
        // continuation runs there.
        System.Threading.Tasks.TaskScheduler scheduler = System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext();

        // Reset rows for every export request
        this.TotalRows = 0;
        this.ErrorRows = 0;
        // Shared by the local export function and the continuation. It becomes true only when the
        // exporter's own task faulted, so the error prefix is not added for failures raised while
        // processing rows.
        bool didRunWithErrors = false;
        // The task is created with the token, so a cancellation requested before task.Start leaves
        // it cancelled without running ExportTask.
        var task = new Task(ExportTask, this.CancelTok);
        _ = task.ContinueWith((antecedentTask) =>
        {
            string exportStatus;
            bool hasFailed;
            // A task ends cancelled when ThrowIfCancellationRequested throws with this same token.
            // Any other exception leaves it faulted.
            if (antecedentTask.IsCanceled)
            {
                exportStatus = DataGridExportTool.Properties.Resources.ExportCancelled;
                hasFailed = true;
            }
            else if (antecedentTask.Exception != null)
            {
                hasFailed = true;
                exportStatus = (didRunWithErrors ? DataGridExportTool.Properties.Resources.ExportCompletedWithError : string.Empty) + ProcessHelper.GetAggregateText(antecedentTask.Exception);
            }
            else
            {
                hasFailed = false;
                exportStatus = DataGridExportTool.Properties.Resources.ExportCompleted;
            }

            // Example: 10 rows evaluated with 2 errors gives an exported count of 8 and an error
            // count of 2.
            string summaryResultString = $"{DataGridExportTool.Properties.Resources.ExportSummary}{Environment.NewLine}{DataGridExportTool.Properties.Resources.TotalRowsExported} {(this.TotalRows - this.ErrorRows)}{Environment.NewLine}" +
                  $"{DataGridExportTool.Properties.Resources.TotalRowsExportErrors} {this.ErrorRows}";
            exportStatus += summaryResultString;
            // Handlers receive the full status text before it is written to the writer and the
            // writer is closed.
            this.OnExportComplete?.Invoke(exportStatus, hasFailed);

            this.StrmWriter?.WriteLine(exportStatus);
            this.StrmWriter?.Close();
        }, scheduler);

        task.Start(); // Making task run after the continuation is assigned to make sure no race

        void ExportTask()
        {
            // AddToQueue is registered only while this method runs. The finally block removes it
            // whether the export succeeds, fails or is cancelled.
            this.ExpSource.AddExportTarget(this.AddToQueue);
            try
            {
                // The whole input is read into one string before the exporter starts.
                Task exportTask = this.ExpSource.ExportAsync(this.StrmReader.ReadToEnd(), this.CancelTok);
                // The loop polls until the exporter's task completes. Rows enqueued after the last
                // check are picked up by the drain below.
                while (!exportTask.IsCompleted)
                {
                    // If cancelation is requested, throw exception.
                    this.CancelTok.ThrowIfCancellationRequested();

                    ScanState exportResult = null;
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(this.ResultQueueLock, ref lockTaken);
                        // An empty queue resets the signal, so the wait below lasts until the next
                        // enqueue or the timeout.
                        if (this.ResultQueue.Count == 0)
                        {
                            _ = this.ManualResetEventOfQueue.Reset();
                        }
                        else
                        {
                            exportResult = this.ResultQueue.Dequeue();
                            if (this.ResultQueue.Count >= 1000)
                            {
                                _ = this.ManualResetEventQueueIsNotFull.Reset();
                            }
                            else
                            {
                                _ = this.ManualResetEventQueueIsNotFull.Set();
                            }
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(this.ResultQueueLock);
                        }
                    }

                    if (exportResult is not null)
                    {
                        this.EvaluateRowFromDatabaseAndWrite(exportResult);
                    }
                    else
                    {
                        // The 50 ms limit also ensures cancellation and exporter completion are
                        // rechecked at least that often, even if nothing is enqueued.
                        _ = this.ManualResetEventOfQueue.WaitOne(50); // 50 ms wait to avoid lock for background processes
                    }
                }

                // A faulted task's Exception is an AggregateException. Rethrowing it skips the
                // drain, so any rows still queued are not evaluated.
                didRunWithErrors = exportTask.Exception != null;
                if (didRunWithErrors)
                {
                    throw exportTask.Exception;
                }

                // The lock is held for the whole drain. This is safe for producers only because
                // the exporter has already finished.
                lock (this.ResultQueueLock)
                {
                    while (this.ResultQueue.Count != 0)
                    {
                        // If cancelation is requested, throw exception.
                        this.CancelTok.ThrowIfCancellationRequested();

                        this.EvaluateRowFromDatabaseAndWrite(this.ResultQueue.Dequeue());
                    }
                }
            }
            finally
            {
                // Setting the event releases any producer still blocked in AddToQueue, for example
                // after cancellation or a failure while the queue was full.
                this.ManualResetEventQueueIsNotFull.Set();
                this.ExpSource.RemoveExportTarget(this.AddToQueue);
                this.StrmReader?.Close();
            }
        }
    }

    private void EvaluateRowFromDatabaseAndWrite(ScanState exportResult)
    {
        // The row is counted before processing so that rows whose processing throws still appear
        // in TotalRows.
        this.TotalRows++;

        try
        {
            ItemInfo3 r = this.ExpRequester.ProcessItem(exportResult, this.CancelTok);
            if (r.GetFlag())
            {
                this.ErrorRows++;
                // Position and end index are zero-based and shown one-based, for example position
                // 4 and end index 0 print as row 5 column 1.
                string resultStr = $"Exporting failed at row {exportResult.GetPosition() + 1} column {exportResult.GetEndIndex() + 1}{Environment.NewLine}{r.GetValue()}";
                this.StrmWriter?.WriteLine(resultStr);
                this.ExportStatusString?.Invoke(resultStr);
                if (this.ImmediateError)
                {
                    // With ImmediateError, the first flagged row ends the export. ErrorRows was
                    // already incremented, so the catch below rethrows it without counting it
                    // again.
                    throw new ProcessingException2();
                }
            }
            else if (r.GetValue() != string.Empty)
            {
                this.StrmWriter?.WriteLine(r.GetValue());
            }
        }
        catch (ProcessingException2)
        {
            throw;
        }
        catch
        {
            // Any other failure counts as an error row and then propagates, which ends the export
            // task as faulted.
            this.ErrorRows++;
            throw;
        }
    }

    private void AddToQueue(ScanState dataContext)
    {
        // Blocks the exporter's callback while the consumer has marked the queue full.
        _ = this.ManualResetEventQueueIsNotFull.WaitOne();

        lock (this.ResultQueueLock)
        {
            this.ResultQueue.Enqueue(dataContext);
            // Wakes the consumer if it is waiting on an empty queue.
            _ = this.ManualResetEventOfQueue.Set();
        }
    }

    internal void AddFinished(FlagHandler exLControl)
    {
        FlagHandler publish = this.OnExportComplete;
        FlagHandler original;
        // Reads the current delegate, combines it, and retries if another thread replaced the
        // field between the read and the exchange. The other three accessors use the same loop.
        do
        {
            original = publish;
            FlagHandler multicast = original + exLControl;
            publish = Interlocked.CompareExchange(ref this.OnExportComplete, multicast, original);
        } while (!ReferenceEquals(publish, original));
    }

    internal void RemoveFinished(FlagHandler exLControl)
    {
        FlagHandler publish = this.OnExportComplete;
        FlagHandler original;
        do
        {
            original = publish;
            FlagHandler multicast = original - exLControl;
            publish = Interlocked.CompareExchange(ref this.OnExportComplete, multicast, original);
        } while (!ReferenceEquals(publish, original));
    }

    public void AddLineWritten(LineHandler publishStatus)
    {
        LineHandler publish = this.ExportStatusString;
        LineHandler original;
        do
        {
            original = publish;
            LineHandler multicast = original + publishStatus;
            publish = Interlocked.CompareExchange(ref this.ExportStatusString, multicast, original);
        } while (!ReferenceEquals(publish, original));
    }

    public void RemoveLineWritten(LineHandler publishStatus)
    {
        LineHandler publish = this.ExportStatusString;
        LineHandler original;
        do
        {
            original = publish;
            LineHandler multicast = original - publishStatus;
            publish = Interlocked.CompareExchange(ref this.ExportStatusString, multicast, original);
        } while (!ReferenceEquals(publish, original));
    }
}
