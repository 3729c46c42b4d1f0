/*
 * Copies MongoDB collections from a source engine to a destination engine on a background task,
 * one job at a time. After each job it asks the job-request handler for the next one, and it stops
 * when none is given. For each job, CopyCollection may drop the destination collection and creates
 * it with its non-_id indexes when it is missing. It then streams documents either as batched
 * inserts or as per-document saves. Counters are reset for each job and reported through the
 * message handler. Handler fields are swapped with compare-and-swap loops, so other threads can
 * add or remove handlers while Run reads them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;

internal class CollectionCopier
{
	/// <summary>
	/// batchSize serves as the cursor batch size, the list capacity and the flush threshold in
	/// InsertDocuments.
	/// </summary>
	internal CollectionCopier(IDatabaseEngine sourceDatabaseEngine, IDatabaseEngine destinationDatabaseEngine, bool dropExisting, bool upsert, int batchSize, bool copyDocuments)
	{
		if (sourceDatabaseEngine == null)
		{
			throw new ArgumentNullException("sourceDatabaseEngine");
		}
		if (destinationDatabaseEngine == null)
		{
			throw new ArgumentNullException("destinationDatabaseEngine");
		}
		this.sourceDatabase = sourceDatabaseEngine;
		this.destinationDatabase = destinationDatabaseEngine;
		this.dropExisting = dropExisting;
		this.upsert = upsert;
		this.batchSize = batchSize;
		this.copyDocuments = copyDocuments;
		// Used only for the short random delay at the start of Run.
		this.random = new Random();
	}

	/// <summary>
	/// Returns at once; the copy runs on a pool task, and its failures are reported through
	/// ReportError rather than thrown.
	/// </summary>
	internal void Start(CopyJob job)
	{
		this.job = job;
		Task.Factory.StartNew(new Action(this.Run));
	}

	/// <summary>
	/// Only sets a flag that the copy loops check before each document, so an insert already in
	/// progress finishes first. Run clears the flag when the next job begins.
	/// </summary>
	internal void Abort()
	{
		this.abortRequested = true;
	}

	private void CopyCollection()
	{
		this.ReportInfo(string.Format("'{0}': started.", this.GetCollectionName()));
		MongoCollection<BsonDocument> mongoCollection = this.sourceDatabase.GetCollection(this.GetCollectionName());
		CollectionCommands commands = new CollectionCommands(this.destinationDatabase);
		IndexCommands writer = new IndexCommands(this.destinationDatabase);
		if (this.dropExisting && this.destinationDatabase.CollectionExists(this.GetCollectionName()))
		{
			commands.DropCollection(this.GetCollectionName());
		}
		bool flag;
		// flag is true only when the collection was created here. Upsert is used only for a
		// collection that already existed; a new one always gets plain inserts.
		if (flag = !this.destinationDatabase.CollectionExists(this.GetCollectionName()))
		{
			commands.CreateCollection(this.job.GetCollectionInfo());
			foreach (IndexModel index in this.job.GetIndexes())
			{
				// MongoDB creates the _id index together with the collection, so it is skipped
				// here.
				if (!index.IsIdIndex())
				{
					writer.CreateIndex2(this.job.GetCollectionInfo().GetName(), index);
				}
			}
			// Fires once the collection and its indexes exist, before any document is copied, and
			// only when this run created the collection.
			if (this.completedHandler != null)
			{
				this.completedHandler(this.GetCollectionName());
			}
		}
		if (this.copyDocuments)
		{
			MongoCollection<BsonDocument> mongoCollection2 = this.destinationDatabase.GetCollection(this.GetCollectionName());
			// NoCursorTimeout keeps the server cursor alive during long copies.
			MongoCursor<BsonDocument> mongoCursor = mongoCollection.FindAll().SetBatchSize(this.batchSize).SetFlags(QueryFlags.NoCursorTimeout);
			// Becomes the denominator of every progress report for this job.
			this.totalCount = mongoCursor.Count();
			if (!flag && this.upsert)
			{
				this.SaveDocuments(mongoCursor, mongoCollection2);
				return;
			}
			this.InsertDocuments(mongoCursor, mongoCollection2);
			return;
		}
		else
		{
			// Only the structure is copied here; in the document paths the Insert and Save methods
			// report completion themselves.
			this.ReportInfo(string.Format("'{0}': Completed.", this.GetCollectionName()));
		}
	}

	/// <summary>
	/// Documents are buffered into batches of batchSize, and progress is sent at most once per
	/// progressInterval, only right after a flush. Example: with a batchSize of 1000 and 2500
	/// documents, two full batches are inserted in the loop and 500 in the final flush.
	/// </summary>
	private void InsertDocuments(IEnumerable<BsonDocument> documents, MongoCollection<BsonDocument> destination)
	{
		DateTime dateTime = DateTime.Now;
		List<BsonDocument> list = new List<BsonDocument>(this.batchSize);
		using (IEnumerator<BsonDocument> enumerator = documents.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				BsonDocument item = enumerator.Current;
				// On abort the partly filled list is dropped, so up to batchSize−1 documents
				// already read are not inserted.
				if (this.abortRequested)
				{
					this.aborted = true;
					break;
				}
				list.Add(item);
				if (list.Count == this.batchSize)
				{
					this.InsertBatch(destination, list);
					list.Clear();
					if (DateTime.Now - dateTime >= this.progressInterval)
					{
						this.ReportProgress();
						dateTime = DateTime.Now;
					}
				}
			}
		}
		if (!this.aborted && list.Count != 0)
		{
			this.InsertBatch(destination, list);
		}
		// Always sent, so listeners see the final count even when no interval elapsed.
		this.ReportProgress();
		string arg = this.aborted ? "Aborted" : "Completed";
		string text;
		if (this.failedCount == 0L)
		{
			text = string.Format("'{0}': {1}. {2} document(s) have been copied.", new object[]
			{
				this.GetCollectionName(),
				arg,
				this.processedCount
			});
		}
		else
		{
			text = string.Format("'{0}': {1}. {2} document(s) processed, {3} copied successfully, {4} failed.", new object[]
			{
				this.GetCollectionName(),
				arg,
				this.processedCount,
				this.processedCount - this.failedCount,
				this.failedCount
			});
		}
		this.ReportInfo(text);
	}

	/// <summary>
	/// processedCount grows before the insert, so a failing batch still counts as processed. The
	/// exception is rethrown, which ends CopyCollection, and Run then reports its message.
	/// </summary>
	private void InsertBatch(MongoCollection<BsonDocument> destination, ICollection<BsonDocument> batch)
	{
		this.processedCount += batch.Count;
		try
		{
			destination.InsertBatch(batch);
		}
		catch
		{
			this.failedCount += batch.Count;
			throw;
		}
	}

	/// <summary>
	/// Saves one document at a time, inserting or replacing by _id. UpdatedExisting tells
	/// replacements apart from inserts.
	/// </summary>
	private void SaveDocuments(IEnumerable<BsonDocument> documents, MongoCollection<BsonDocument> destination)
	{
		DateTime dateTime = DateTime.Now;
		using (IEnumerator<BsonDocument> enumerator = documents.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				BsonDocument item = enumerator.Current;
				if (this.abortRequested)
				{
					this.aborted = true;
					break;
				}
				this.processedCount += 1L;
				if (destination.Save(item).UpdatedExisting)
				{
					this.updatedCount += 1L;
				}
				if (DateTime.Now - dateTime >= this.progressInterval)
				{
					this.ReportProgress();
					dateTime = DateTime.Now;
				}
			}
		}
		this.ReportProgress();
		string arg = this.aborted ? "Aborted" : "Completed";
		// The inserted count is derived: for example, 10 processed, 3 updated and 0 failed gives 7
		// inserted.
		string message = string.Format("'{0}': {1}. {2} document(s) processed, {3} inserted, {4} updated, {5} failed.", new object[]
		{
			this.GetCollectionName(),
			arg,
			this.processedCount,
			this.processedCount - this.failedCount - this.updatedCount,
			this.updatedCount,
			this.failedCount
		});
		this.ReportInfo(message);
	}

	/// <summary>
	/// All three Report methods do nothing when no message handler is attached.
	/// </summary>
	private void ReportInfo(string message)
	{
		if (this.messageHandler != null)
		{
			this.messageHandler(LogMessages.CreateInfo(message, false));
		}
	}

	private void ReportError(string message)
	{
		if (this.messageHandler != null)
		{
			this.messageHandler(LogMessages.CreateError(message));
		}
	}

	private void ReportProgress()
	{
		if (this.messageHandler != null)
		{
			this.messageHandler(LogMessages.CreateProgress(this.GetCollectionName(), this.processedCount, this.totalCount));
		}
	}

	/// <summary>
	/// Requires a job to be set, so it must not be called before Start.
	/// </summary>
	internal string GetCollectionName()
	{
		return this.job.GetCollectionInfo().GetName();
	}

	/// <summary>
	/// Retries when another thread changed the field between the read and the swap, so no
	/// concurrent add is lost. The other five handler methods follow the same pattern.
	/// </summary>
	internal void AddMessageHandler(CopyLogHandler handler)
	{
		CopyLogHandler original;
		CopyLogHandler combined;
		do
		{
			original = this.messageHandler;
			combined = (CopyLogHandler)Delegate.Combine(original, handler);
		}
		while (Interlocked.CompareExchange<CopyLogHandler>(ref this.messageHandler, combined, original) != original);
	}

	internal void RemoveMessageHandler(CopyLogHandler handler)
	{
		CopyLogHandler original;
		CopyLogHandler reduced;
		do
		{
			original = this.messageHandler;
			reduced = (CopyLogHandler)Delegate.Remove(original, handler);
		}
		while (Interlocked.CompareExchange<CopyLogHandler>(ref this.messageHandler, reduced, original) != original);
	}

	internal void AddJobRequestHandler(JobRequestHandler handler)
	{
		JobRequestHandler original;
		JobRequestHandler combined;
		do
		{
			original = this.jobRequestHandler;
			combined = (JobRequestHandler)Delegate.Combine(original, handler);
		}
		while (Interlocked.CompareExchange<JobRequestHandler>(ref this.jobRequestHandler, combined, original) != original);
	}

	internal void RemoveJobRequestHandler(JobRequestHandler handler)
	{
		JobRequestHandler original;
		JobRequestHandler reduced;
		do
		{
			original = this.jobRequestHandler;
			reduced = (JobRequestHandler)Delegate.Remove(original, handler);
		}
		while (Interlocked.CompareExchange<JobRequestHandler>(ref this.jobRequestHandler, reduced, original) != original);
	}

	internal void AddCopyCreatedHandler(CopyCreatedHandler handler)
	{
		CopyCreatedHandler original;
		CopyCreatedHandler combined;
		do
		{
			original = this.completedHandler;
			combined = (CopyCreatedHandler)Delegate.Combine(original, handler);
		}
		while (Interlocked.CompareExchange<CopyCreatedHandler>(ref this.completedHandler, combined, original) != original);
	}

	internal void RemoveCopyCreatedHandler(CopyCreatedHandler handler)
	{
		CopyCreatedHandler original;
		CopyCreatedHandler reduced;
		do
		{
			original = this.completedHandler;
			reduced = (CopyCreatedHandler)Delegate.Remove(original, handler);
		}
		while (Interlocked.CompareExchange<CopyCreatedHandler>(ref this.completedHandler, reduced, original) != original);
	}

	/// <summary>
	/// Random.Next(10, 100) waits 10 to 99 ms before the first job. Each job resets the counters
	/// and flags, and copy errors are caught and reported so the loop can continue.
	/// </summary>
	private void Run()
	{
		Thread.Sleep(this.random.Next(10, 100));
		while (this.job != null)
		{
			this.processedCount = 0L;
			this.failedCount = 0L;
			this.updatedCount = 0L;
			this.abortRequested = false;
			this.aborted = false;
			this.isRunning = true;
			try
			{
				this.CopyCollection();
			}
			catch (Exception ex)
			{
				this.ReportError(string.Format("'{0}': {1}", this.GetCollectionName(), ex.Message));
			}
			// With no job-request handler, the copier stops after a single job.
			if (this.jobRequestHandler == null)
			{
				break;
			}
			// The handler receives this copier and writes the next job straight into the field; a
			// null job ends the loop.
			this.jobRequestHandler(this, out this.job);
		}
	}

	private CopyLogHandler messageHandler;

	private JobRequestHandler jobRequestHandler;

	private CopyCreatedHandler completedHandler;

	private readonly IDatabaseEngine sourceDatabase;

	private readonly IDatabaseEngine destinationDatabase;

	private readonly bool dropExisting;

	private readonly bool upsert;

	private readonly int batchSize;

	private readonly bool copyDocuments;

	/// <summary>
	/// 900 ms between progress reports.
	/// </summary>
	private readonly TimeSpan progressInterval = new TimeSpan(0, 0, 0, 0, 900);

	private volatile bool isRunning;

	/// <summary>
	/// Volatile because Abort writes it from another thread while the copy loops poll it.
	/// </summary>
	private volatile bool abortRequested;

	private bool aborted;

	/// <summary>
	/// The four counters are per job and are reset at the top of each iteration in Run.
	/// </summary>
	private long totalCount;

	private long processedCount;

	private long failedCount;

	private long updatedCount;

	private CopyJob job;

	private readonly Random random;
}
