/*
 * Runs a document import on a BackgroundWorker. Start resets the counters and launches the worker.
 * DoWork fetches the documents and passes them to the processor, while the OnDocument callback
 * counts each one. Status text goes through ReportProgress, whose percentage argument carries a
 * DetailInfo code. When the run ends, the count, the time and any error are reported before the
 * completed handler is raised. Cancel sets a flag that OnDocument returns to the processor, stops
 * the processor and unhooks the worker's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using MongoDB.Bson;

/// <summary>
/// Background worker that enumerates documents from a document source
/// and forwards them to a document processor, reporting progress.
/// </summary>
internal sealed class BackgroundImportTask : IBrowserPanel
{
    private DetailCallback progressHandler;
    private CompletionHandler completedHandler;
    private readonly DocumentProcessorBase processor;
    private readonly IDocumentSource2 source;
    private bool running;
    /// <summary>
    /// Documents counted by OnDocument since the last Start. It is written on the worker thread and
    /// read by ImportedCount and by the final report.
    /// </summary>
    private int count;
    private bool cancelled;
    private BackgroundWorker worker;
    /// <summary>
    /// Time of the last count message; OnDocument sends at most one per second.
    /// </summary>
    private DateTime lastReport;

    internal BackgroundImportTask(DocumentProcessorBase backupDataProcessor, IDocumentSource2 databaseBackuper)
    {
        processor = backupDataProcessor;
        source = databaseBackuper;
    }

    /// <summary>
    /// Each call creates a new worker, and the counters reset first so ImportedCount starts at
    /// zero. BackgroundWorker raises ProgressChanged and RunWorkerCompleted through the
    /// synchronization context current at RunWorkerAsync, so a call from a UI thread receives them
    /// there.
    /// </summary>
    public void Start()
    {
        count = 0;
        cancelled = false;
        running = true;
        lastReport = DateTime.Now;

        worker = new BackgroundWorker();
        worker.WorkerSupportsCancellation = true;
        worker.WorkerReportsProgress = true;
        worker.RunWorkerCompleted += Background_RunWorkerCompleted;
        worker.ProgressChanged += Background_ProgressChanged;
        worker.DoWork += Background_DoWork;
        worker.RunWorkerAsync();
    }

    public void Cancel()
    {
        // The flag is set before the processor is stopped, so OnDocument starts returning
        // needCanceled as true. Detaching the events means no completion report follows a cancel.
        cancelled = true;
        running = false;
        processor.Stop();
        DetachWorker();
    }

    private void Background_DoWork(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
        // The callback is attached inside DoWork and removed in finally, so it is registered only
        // while this run is processing.
        processor.AddCallback(OnDocument);

        try
        {
            // The first argument is a DetailInfo code, not a percent; Background_ProgressChanged
            // casts it back.
            backgroundWorker.ReportProgress(3, $"{StringLookup.GetString(-1399677211)}{DateTime.Now}");
            backgroundWorker.ReportProgress(0, StringLookup.GetString(-1399677186));

            IEnumerable<BsonDocument> enumerable = source.GetDocuments();

            backgroundWorker.ReportProgress(0, StringLookup.GetString(-1399672818));
            backgroundWorker.ReportProgress(0, StringLookup.GetString(-1399677417));

            processor.Process(enumerable);
        }
        catch (Exception ex)
        {
            // The exception is stored rather than rethrown, so the completed handler finds it in
            // e.Result and reports its message as an error.
            e.Result = ex;
        }
        finally
        {
            processor.RemoveCallback(OnDocument);
        }
    }

    private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        if (cancelled)
        {
            return;
        }
        DetailInfo state = (DetailInfo)e.ProgressPercentage;
        string userState = (string)e.UserState;
        RaiseProgress(userState, state);
    }

    private void Background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // After Cancel nothing is reported, and running was already cleared there.
        if (cancelled)
        {
            return;
        }

        running = false;
        RaiseProgress($"{count}{StringLookup.GetString(-1399677388)}", DetailInfo.Info);
        RaiseProgress($"{StringLookup.GetString(-1399677362)}{DateTime.Now}", DetailInfo.Timestamp);

        if (e.Result is Exception)
        {
            RaiseProgress(((Exception)e.Result).Message, DetailInfo.Error);
        }

        completedHandler?.Invoke();
        DetachWorker();
    }

    private void RaiseProgress(string userState, DetailInfo progress)
    {
        progressHandler?.Invoke(userState, progress);
    }

    private void OnDocument(BsonDocument document, out bool needCanceled)
    {
        // Passes the cancel flag back to the processor on every document and stops counting once
        // it is set.
        needCanceled = cancelled;
        if (cancelled)
        {
            return;
        }

        // 计算文档数量
        TimeSpan timeout = new TimeSpan(0, 0, 1);
        count++;

        // With documents arriving steadily, this sends about one count message per second instead
        // of one per document.
        if (DateTime.Now - lastReport > timeout)
        {
            worker.ReportProgress(0, $"{count}{StringLookup.GetString(-1399677388)}");
            lastReport = DateTime.Now;
        }
    }

    private void DetachWorker()
    {
        if (worker == null)
        {
            return;
        }
        worker.RunWorkerCompleted -= Background_RunWorkerCompleted;
        worker.ProgressChanged -= Background_ProgressChanged;
        worker.DoWork -= Background_DoWork;
    }

    /// <summary>
    /// 是否正在导出
    /// </summary>
    public bool IsRunning() => running;

    /// <summary>
    /// 数据数目
    /// </summary>
    public int ImportedCount() => count;

    /// <summary>
    /// 报告进度事件
    /// </summary>
    public void AddProgressHandler(DetailCallback value)
    {
        DetailCallback observed = progressHandler;
        DetailCallback current;
        do
        {
            // Retries until no other thread has replaced the delegate between the read and the
            // swap, so concurrent subscriptions are not lost.
            current = observed;
            DetailCallback val = (DetailCallback)Delegate.Combine(current, value);
            observed = Interlocked.CompareExchange(ref progressHandler, val, current);
        } while (observed != current);
    }

    public void RemoveProgressHandler(DetailCallback value)
    {
        DetailCallback observed = progressHandler;
        DetailCallback current;
        do
        {
            // Same retry loop as the add: Delegate.Remove drops the given handler from the
            // snapshot, and the swap happens only if the field is unchanged.
            current = observed;
            DetailCallback val = (DetailCallback)Delegate.Remove(current, value);
            observed = Interlocked.CompareExchange(ref progressHandler, val, current);
        } while (observed != current);
    }

    /// <summary>
    /// 结束导出事件
    /// </summary>
    public void AddCompletedHandler(CompletionHandler value)
    {
        CompletionHandler observed = completedHandler;
        CompletionHandler current;
        do
        {
            current = observed;
            CompletionHandler val = (CompletionHandler)Delegate.Combine(current, value);
            observed = Interlocked.CompareExchange(ref completedHandler, val, current);
        } while (observed != current);
    }

    public void RemoveCompletedHandler(CompletionHandler value)
    {
        CompletionHandler observed = completedHandler;
        CompletionHandler current;
        do
        {
            current = observed;
            CompletionHandler val = (CompletionHandler)Delegate.Remove(current, value);
            observed = Interlocked.CompareExchange(ref completedHandler, val, current);
        } while (observed != current);
    }
}
