/*
 * Runs an index build for one collection on a background task and reports its progress and
 * completion. Start launches BuildIndex, which stores either the resulting node or the caught
 * exception. It also attaches a continuation on the caller's synchronization context that raises
 * the completed handlers unless IsDone has been set. A second task polls the server's currentOp
 * every three seconds while the build runs, picks out the matching index operation and raises the
 * progress handlers when the whole-number percent changes. Handlers are added and removed with
 * lock-free compare-and-swap loops.
 */
using MongoDB.Bson;
using System;
using System.Threading;
using System.Threading.Tasks;

internal class IndexBuildMonitor
{
	/// <summary>
	/// Last whole percent reported; Start resets it to 0, and a poll changes it only when it
	/// computes a different value.
	/// </summary>
	private int progressPercent;
	private bool isDone;
	private IndexCompletedHandler completed;
	private IndexProgressHandler progress;
	/// <summary>
	/// Set by BuildIndex: the built node on success, or null on failure, in which case error holds
	/// the exception; read both only after the build task has finished.
	/// </summary>
	private IOwnedNode result;
	private Exception error;
	private readonly IMongoStore collection;
	private readonly IMongoRepository database;
	private readonly IndexModel indexProperties;
	private Task buildTask;
	private Task progressTask;

	internal IndexBuildMonitor(IMongoStore table, IndexModel indexProperties)
	{
		if (table == null)
		{
			throw new ArgumentNullException("table");
		}
		if (indexProperties == null)
		{
			throw new ArgumentNullException("indexProperties");
		}
		this.collection = table;
		// The database is captured once and used for server version checks, the currentOp command
		// and namespace matching.
		this.database = table.GetDatabase;
		this.indexProperties = indexProperties;
	}

	internal void Start()
	{
		this.SetProgressPercent(0);
		this.buildTask = new Task(delegate()
		{
			this.BuildIndex();
		});
		// FromCurrentSynchronizationContext throws InvalidOperationException when the calling
		// thread has no synchronization context, so Start must run on such a thread; the completed
		// handlers then run there.
		TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
		// Attached before the task starts; it skips the handlers when IsDone is already true by
		// the time the build finishes.
		this.buildTask.ContinueWith(delegate(Task finishedTask)
		{
			if (!this.IsDone())
			{
				IndexCompletedHandler handler = this.completed;
				if (handler != null)
				{
					handler(this);
				}
			}
		}, scheduler);
		this.buildTask.Start();
		// The build task is started before this task is created because the poll loop reads
		// buildTask.IsCompleted.
		this.progressTask = new Task(delegate()
		{
			int elapsed = 0;
			// Sleeps in 50 ms steps so the loop ends soon after the build does, but queries the
			// server only every 3000 ms, after 60 steps.
			while (!this.buildTask.IsCompleted)
			{
				Thread.Sleep(50);
				elapsed += 50;
				if (elapsed >= 3000)
				{
					elapsed = 0;
					try
					{
						BsonDocument operations;
						// On servers of version 3 or later, currentOp is filtered to createIndexes
						// on this collection; older servers get a document from CreateDocument
						// instead.
						if (this.database.Server.ServerVersion.IsAtLeast3())
						{
							BsonDocument filter = new BsonDocument
							{
								{
									"currentOp",
									new BsonDocument(new BsonElement("query.createIndexes", this.collection.Title))
								}
							};
							operations = this.database.Server.RunDatabaseCommand(filter);
						}
						else
						{
							operations = this.database.CreateDocument();
						}
						this.UpdateProgress(operations);
					}
					catch (Exception)
					{
						// Any failure while querying or parsing stops polling for good, while the
						// build itself keeps running.
						break;
					}
				}
			}
		});
		this.progressTask.Start();
	}

	private void UpdateProgress(BsonDocument operations)
	{
		BsonValue inProgress;
		// Each missing or mistyped field makes this return quietly, leaving the percent unchanged.
		if (!operations.TryGetValue("inprog", out inProgress) || !inProgress.IsBsonArray)
		{
			return;
		}
		BsonDocument operation = this.FindIndexOperation(inProgress.AsBsonArray);
		if (operation == null)
		{
			return;
		}
		BsonValue progressValue;
		if (!operation.TryGetValue("progress", out progressValue) || !progressValue.IsBsonDocument)
		{
			return;
		}
		BsonDocument progressDocument = progressValue.AsBsonDocument;
		BsonValue done;
		BsonValue total;
		if (!progressDocument.TryGetValue("done", out done) || !done.IsNumeric || !progressDocument.TryGetValue("total", out total) || !total.IsNumeric)
		{
			return;
		}
		long totalCount = BsonConverter.ToLongValue(total);
		// A zero total is skipped so there is no division by zero. Example: done 250 and total
		// 1000 give 0.25 × 100 = 25, and handlers fire only if 25 differs from the last value.
		if (totalCount != 0L)
		{
			int percent = (int)(BsonConverter.ToLongValue(done) / (double)totalCount * 100.0);
			if (percent != this.ProgressPercent())
			{
				this.SetProgressPercent(percent);
				// Progress handlers are invoked directly from the polling task, not through the
				// synchronization context used for completion.
				IndexProgressHandler handler = this.progress;
				if (handler != null)
				{
					handler(this);
				}
			}
		}
	}

	private BsonDocument FindIndexOperation(BsonArray operations)
	{
		foreach (BsonValue operation in operations)
		{
			// Returns the first document entry that matches; the server version decides which
			// operation shape to look for.
			if (operation.IsBsonDocument && (this.database.Server.ServerVersion.IsAtLeast3() ? this.IsCreateIndexesOperation(operation.AsBsonDocument) : this.IsInsertIndexOperation(operation.AsBsonDocument)))
			{
				return operation.AsBsonDocument;
			}
		}
		return null;
	}

	private bool IsCreateIndexesOperation(BsonDocument operation)
	{
		BsonValue query;
		BsonValue indexes;
		// Matches only when query.indexes holds exactly one document whose name equals this
		// index's name.
		if (operation.TryGetValue("query", out query) && query.IsBsonDocument && query.AsBsonDocument.TryGetValue("indexes", out indexes) && indexes.IsBsonArray && indexes.AsBsonArray.Count == 1 && indexes.AsBsonArray[0].IsBsonDocument)
		{
			BsonValue name;
			if (indexes.AsBsonArray[0].AsBsonDocument.TryGetValue("name", out name) && name.IsString)
			{
				return name.AsString == this.indexProperties.Name();
			}
		}
		return false;
	}

	private bool IsInsertIndexOperation(BsonDocument operation)
	{
		BsonValue insert;
		if (operation.TryGetValue("insert", out insert) && insert.IsBsonDocument)
		{
			BsonValue ns;
			if (insert.AsBsonDocument.TryGetValue("ns", out ns) && ns.IsString)
			{
				// The namespace must be the database and collection titles joined by a dot, such
				// as "shop.orders" for database shop and collection orders.
				if (ns.AsString != string.Format("{0}.{1}", this.database.Title, this.collection.Title))
				{
					return false;
				}
				BsonValue name;
				if (insert.AsBsonDocument.TryGetValue("name", out name) && name.IsString)
				{
					return name.AsString == this.indexProperties.Name();
				}
			}
		}
		return false;
	}

	internal bool WaitForCompletion(int timeout)
	{
		// Returns false if the timeout in milliseconds passes first, and Start must have been
		// called beforehand. BuildIndex catches its exceptions, so a failed build still ends
		// normally here.
		return this.buildTask.Wait(timeout);
	}

	internal IndexModel Properties()
	{
		return this.indexProperties;
	}

	internal Exception Error()
	{
		return this.error;
	}

	internal IOwnedNode Result()
	{
		return this.result;
	}

	internal int ProgressPercent()
	{
		return this.progressPercent;
	}

	private void SetProgressPercent(int percent)
	{
		this.progressPercent = percent;
	}

	internal bool IsDone()
	{
		return this.isDone;
	}

	internal void SetIsDone(bool done)
	{
		this.isDone = done;
	}

	internal void AddCompleted(IndexCompletedHandler handler)
	{
		IndexCompletedHandler current = this.completed;
		IndexCompletedHandler previous;
		do
		{
			// Builds the combined delegate from the value read and stores it only if the field
			// still holds that value; otherwise it retries with the newer value, so concurrent
			// changes are not lost.
			previous = current;
			IndexCompletedHandler value = (IndexCompletedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<IndexCompletedHandler>(ref this.completed, value, previous);
		}
		while (current != previous);
	}

	internal void RemoveCompleted(IndexCompletedHandler handler)
	{
		IndexCompletedHandler current = this.completed;
		IndexCompletedHandler previous;
		do
		{
			// Same retry loop as AddCompleted, removing the handler instead of adding it.
			previous = current;
			IndexCompletedHandler value = (IndexCompletedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<IndexCompletedHandler>(ref this.completed, value, previous);
		}
		while (current != previous);
	}

	internal void AddProgress(IndexProgressHandler handler)
	{
		IndexProgressHandler current = this.progress;
		IndexProgressHandler previous;
		do
		{
			// Same compare-and-swap loop for the progress handlers.
			previous = current;
			IndexProgressHandler value = (IndexProgressHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<IndexProgressHandler>(ref this.progress, value, previous);
		}
		while (current != previous);
	}

	internal void RemoveProgress(IndexProgressHandler handler)
	{
		IndexProgressHandler current = this.progress;
		IndexProgressHandler previous;
		do
		{
			// Same compare-and-swap loop, removing a progress handler.
			previous = current;
			IndexProgressHandler value = (IndexProgressHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<IndexProgressHandler>(ref this.progress, value, previous);
		}
		while (current != previous);
	}

	private void BuildIndex()
	{
		try
		{
			// The call to Find is the work this monitor tracks; catching every exception keeps the
			// task from faulting and exposes the failure through Error.
			this.result = this.collection.Find(this.indexProperties);
		}
		catch (Exception ex)
		{
			this.result = null;
			this.error = ex;
		}
	}
}
