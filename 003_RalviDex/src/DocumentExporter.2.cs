/*
 * Runs a document export on a BackgroundWorker and relays its progress as text messages. Start
 * resets the counters and launches worker_DoWork, which hooks OnDocument into the export gate,
 * loads documents from the loader and hands them to the gate to export. Each document callback
 * counts one document and throttles progress reports. worker_ProgressChanged and
 * worker_RunWorkerCompleted turn those reports into Message events, and Completed fires once the
 * work ends. Stop sets the shared cancelled flag, which OnDocument passes back to the gate and
 * which silences the remaining message and completion events.
 */
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using System.ComponentModel;

internal class DocumentExporter : ITimerHandle
{
	private readonly ExportGate exportGate;

	private readonly IDocumentLoader documentLoader;

	private bool isRunning;

	private int count;

	/// <summary>
	/// Read by OnDocument and both worker event handlers; once Stop sets it, they raise no further
	/// Message or Completed events until Start clears it.
	/// </summary>
	private bool cancelled;

	private BackgroundWorker worker;

	/// <summary>
	/// Time of the last progress report, used by OnDocument to throttle reports to about one per
	/// second.
	/// </summary>
	private DateTime lastReport;

	private event MessageHandler Message;

	private event CompletedHandler2 Completed;

	internal DocumentExporter(ExportGate gate, IDocumentLoader loader)
	{
		this.exportGate = gate;
		this.documentLoader = loader;
	}

	public void Start()
	{
		this.count = 0;
		this.cancelled = false;
		this.isRunning = true;
		this.lastReport = DateTime.Now;
		this.worker = new BackgroundWorker();
		this.worker.WorkerSupportsCancellation = true;
		this.worker.WorkerReportsProgress = true;
		this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
		this.worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
		this.worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
		this.worker.RunWorkerAsync();
	}

	public void Stop()
	{
		// The cancelled flag is set before detaching, so a callback that is already queued still
		// returns early.
		this.cancelled = true;
		this.isRunning = false;
		this.exportGate.Cancel();
		this.DetachWorker();
	}

	private void worker_DoWork(object sender, DoWorkEventArgs e)
	{
		BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
		this.exportGate.AddDocumentHandler(new DocumentCallback(this.OnDocument));
		try
		{
			// The message kind travels in the progress-percentage slot and the text in UserState;
			// worker_ProgressChanged unpacks both.
			backgroundWorker.ReportProgress((int)ExportMessageKind.Highlight, string.Format("Export started at {0}", DateTime.Now));
			backgroundWorker.ReportProgress((int)ExportMessageKind.Normal, "Querying server...");
			IEnumerable<BsonDocument> documents = this.documentLoader.GetDocuments();
			backgroundWorker.ReportProgress((int)ExportMessageKind.Normal, "OK");
			backgroundWorker.ReportProgress((int)ExportMessageKind.Normal, "Exporting documents...");
			this.exportGate.Export(documents);
		}
		catch (Exception result)
		{
			// A failure is stored as the result rather than rethrown, so worker_RunWorkerCompleted
			// can report its message as an Error after the summary lines.
			e.Result = result;
		}
		finally
		{
			// A new delegate to the same method on this instance compares equal, so this removes
			// the handler added above, even when the export failed.
			this.exportGate.RemoveDocumentHandler(new DocumentCallback(this.OnDocument));
		}
	}

	private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (this.cancelled)
		{
			return;
		}
		ExportMessageKind kind = (ExportMessageKind)e.ProgressPercentage;
		string text = (string)e.UserState;
		this.RaiseMessage(text, kind);
	}

	private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// After Stop, no summary and no Completed event are raised for the run.
		if (this.cancelled)
		{
			return;
		}
		this.isRunning = false;
		this.RaiseMessage(string.Format("{0} documents exported", this.count), ExportMessageKind.Normal);
		this.RaiseMessage(string.Format("Export finished at {0}", DateTime.Now), ExportMessageKind.Highlight);
		if (e.Result is Exception)
		{
			this.RaiseMessage(((Exception)e.Result).Message, ExportMessageKind.Error);
		}
		CompletedHandler2 completed = this.Completed;
		if (completed != null)
		{
			completed();
		}
		this.DetachWorker();
	}

	private void RaiseMessage(string text, ExportMessageKind kind)
	{
		MessageHandler handler = this.Message;
		if (handler != null)
		{
			handler(text, kind);
		}
	}

	private void OnDocument(BsonDocument document, out bool cancel)
	{
		// The cancelled flag is handed back to the gate through cancel, and a cancelled document
		// is not counted.
		cancel = this.cancelled;
		if (this.cancelled)
		{
			return;
		}
		TimeSpan t = new TimeSpan(0, 0, 1);
		this.count++;
		// For example, 1.2 s after the last report with count 500, this reports "500 documents
		// exported" and restarts the one-second clock.
		if (DateTime.Now - this.lastReport > t)
		{
			this.worker.ReportProgress((int)ExportMessageKind.Normal, string.Format("{0} documents exported", this.count));
			this.lastReport = DateTime.Now;
		}
	}

	private void DetachWorker()
	{
		// Stop may run before Start has ever created a worker.
		if (this.worker == null)
		{
			return;
		}
		this.worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
		this.worker.ProgressChanged -= new ProgressChangedEventHandler(this.worker_ProgressChanged);
		this.worker.DoWork -= new DoWorkEventHandler(this.worker_DoWork);
	}

	public bool IsRunning()
	{
		return this.isRunning;
	}

	public int Count()
	{
		return this.count;
	}

	public void AddTick(MessageHandler handler)
	{
		this.Message += handler;
	}

	public void RemoveTick(MessageHandler handler)
	{
		this.Message -= handler;
	}

	public void AddTimeout(CompletedHandler2 handler)
	{
		this.Completed += handler;
	}

	public void RemoveTimeout(CompletedHandler2 handler)
	{
		this.Completed -= handler;
	}
}
