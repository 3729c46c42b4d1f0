/*
 * Runs a document export on a BackgroundWorker and reports its progress as text messages tagged
 * with a MessageKind. Begin resets the counters and starts the worker. Worker_DoWork loads
 * documents from the source and hands them to the exporter, whose per-document callback counts
 * them and posts a count at most about once a second. Progress and completion events become
 * messageReceived calls, and completion also raises completed. Commit stops the exporter and marks
 * the run cancelled; after that, worker events are ignored and the callback asks the exporter to
 * cancel.
 */
using System;
using System.ComponentModel;

internal class DocumentExporter
{
	private readonly DocumentExporterBase exporter;

	private readonly IDocumentLoader source;

	/// <summary>
	/// True from Begin until the worker completes or Commit is called.
	/// </summary>
	private bool isRunning;

	private int count;

	/// <summary>
	/// Set by Commit. The progress, completion and per-document handlers all check it, so nothing
	/// is reported after a cancel.
	/// </summary>
	private bool cancelled;

	private ExportMessageCallback messageReceived;

	private CompletionCallback completed;

	private BackgroundWorker worker;

	/// <summary>
	/// Time of the last count message, used to throttle reports from OnDocumentExported.
	/// </summary>
	private DateTime lastReport;

	internal DocumentExporter(DocumentExporterBase exporter, IDocumentLoader source)
	{
		this.exporter = exporter;
		this.source = source;
	}

	public void Begin()
	{
		// The state is reset before the worker starts, so a reused instance counts from zero; a
		// new worker is created on each call.
		this.cancelled = false;
		this.count = 0;
		this.isRunning = true;
		this.lastReport = System.DateTime.Now;
		this.worker = new BackgroundWorker();
		this.worker.WorkerSupportsCancellation = true;
		this.worker.WorkerReportsProgress = true;
		this.worker.RunWorkerCompleted += this.Worker_RunWorkerCompleted;
		this.worker.ProgressChanged += this.Worker_ProgressChanged;
		this.worker.DoWork += this.Worker_DoWork;
		this.worker.RunWorkerAsync();
	}

	public void Commit()
	{
		this.cancelled = true;
		this.isRunning = false;
		this.exporter.Stop();
		this.DetachWorker();
	}

	private void Worker_DoWork(object sender, DoWorkEventArgs e)
	{
		// Runs on a thread-pool thread. The MessageKind travels in the ProgressPercentage slot and
		// is cast back in Worker_ProgressChanged.
		BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
		this.exporter.AddHandler(new DocumentFilterHandler(this.OnDocumentExported));
		try
		{
			backgroundWorker.ReportProgress((int)MessageKind.Success, string.Format("Export started at {0}", System.DateTime.Now));
			backgroundWorker.ReportProgress((int)MessageKind.Info, "Querying server...");
			System.Collections.Generic.IEnumerable<MongoDB.Bson.BsonDocument> documents = this.source.GetDocuments();
			backgroundWorker.ReportProgress((int)MessageKind.Info, "OK");
			backgroundWorker.ReportProgress((int)MessageKind.Info, "Exporting documents...");
			this.exporter.Export(documents);
		}
		catch (System.Exception result)
		{
			// The exception is stored rather than rethrown, so Worker_RunWorkerCompleted can
			// report its message.
			e.Result = result;
		}
		finally
		{
			// A new delegate instance still matches the one added, because delegates with the same
			// target and method compare equal.
			this.exporter.RemoveHandler(new DocumentFilterHandler(this.OnDocumentExported));
		}
	}

	private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (this.cancelled)
		{
			return;
		}
		MessageKind type = (MessageKind)e.ProgressPercentage;
		string message = (string)e.UserState;
		this.RaiseMessage(message, type);
	}

	private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// Runs on the synchronization context captured by RunWorkerAsync. The count and finish
		// messages are sent even after a failure, followed by the error text.
		if (this.cancelled)
		{
			return;
		}
		this.isRunning = false;
		this.RaiseMessage(string.Format("{0} documents exported", this.count), MessageKind.Info);
		this.RaiseMessage(string.Format("Export finished at {0}", System.DateTime.Now), MessageKind.Success);
		if (e.Result is System.Exception)
		{
			this.RaiseMessage(((System.Exception)e.Result).Message, MessageKind.Error);
		}
		if (this.completed != null)
		{
			this.completed();
		}
		this.DetachWorker();
	}

	private void RaiseMessage(string message, MessageKind kind)
	{
		if (this.messageReceived != null)
		{
			this.messageReceived(message, kind);
		}
	}

	private void OnDocumentExported(MongoDB.Bson.BsonDocument document, out bool cancel)
	{
		// Passing cancelled out through cancel lets the exporter stop on the next document after
		// Commit.
		cancel = this.cancelled;
		if (this.cancelled)
		{
			return;
		}
		System.TimeSpan timeSpan = new System.TimeSpan(0, 0, 1);
		this.count++;
		// The comparison is strict. For example, if the last report was 1.2 seconds ago the count
		// is posted and lastReport is reset, but at exactly one second no report is sent.
		if (System.DateTime.Now - this.lastReport > timeSpan)
		{
			this.worker.ReportProgress((int)MessageKind.Info, string.Format("{0} documents exported", this.count));
			this.lastReport = System.DateTime.Now;
		}
	}

	/// <summary>
	/// Unsubscribes but keeps the worker reference. A second call is harmless, because removing a
	/// handler that is absent does nothing.
	/// </summary>
	private void DetachWorker()
	{
		if (this.worker == null)
		{
			return;
		}
		this.worker.RunWorkerCompleted -= this.Worker_RunWorkerCompleted;
		this.worker.ProgressChanged -= this.Worker_ProgressChanged;
		this.worker.DoWork -= this.Worker_DoWork;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool GetIsRunning()
	{
		return this.isRunning;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public int GetOperationCount()
	{
		return this.count;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AddCompletedHandler(ExportMessageCallback handler)
	{
		ExportMessageCallback delegate98;
		ExportMessageCallback delegate99 = this.messageReceived;
		do
		{
			delegate98 = delegate99;
			ExportMessageCallback value = (ExportMessageCallback)System.Delegate.Combine(delegate98, handler);
			delegate99 = System.Threading.Interlocked.CompareExchange<ExportMessageCallback>(ref this.messageReceived, value, delegate98);
		}
		while (delegate99 != (object)delegate98);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveCompletedHandler(ExportMessageCallback handler)
	{
		ExportMessageCallback delegate98;
		ExportMessageCallback delegate99 = this.messageReceived;
		do
		{
			delegate98 = delegate99;
			ExportMessageCallback value = (ExportMessageCallback)System.Delegate.Remove(delegate98, handler);
			delegate99 = System.Threading.Interlocked.CompareExchange<ExportMessageCallback>(ref this.messageReceived, value, delegate98);
		}
		while (delegate99 != (object)delegate98);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void AddFailedHandler(CompletionCallback handler)
	{
		CompletionCallback delegate98;
		CompletionCallback delegate99 = this.completed;
		do
		{
			delegate98 = delegate99;
			CompletionCallback value = (CompletionCallback)System.Delegate.Combine(delegate98, handler);
			delegate99 = System.Threading.Interlocked.CompareExchange<CompletionCallback>(ref this.completed, value, delegate98);
		}
		while (delegate99 != (object)delegate98);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void RemoveFailedHandler(CompletionCallback handler)
	{
		CompletionCallback delegate98;
		CompletionCallback delegate99 = this.completed;
		do
		{
			delegate98 = delegate99;
			CompletionCallback value = (CompletionCallback)System.Delegate.Remove(delegate98, handler);
			delegate99 = System.Threading.Interlocked.CompareExchange<CompletionCallback>(ref this.completed, value, delegate98);
		}
		while (delegate99 != (object)delegate98);
	}
}
