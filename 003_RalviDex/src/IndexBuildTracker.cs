/*
 * Runs the store's Find call for an index model on a background task while a second task polls the
 * server's current operations for that index's done and total counters, turning them into a whole
 * percentage. Start must come first, as it creates both tasks. The build task never rethrows: it
 * leaves either IndexResult or Error set. Completed is raised from a continuation on the
 * synchronization context captured in Start, unless cancellation was set first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

public class IndexBuildTracker
{
	private bool cancelled;

	private readonly IMongoStore table;

	private readonly IMongoRepository repository;

	private readonly IndexModel indexProperties;

	private Task buildTask;

	private Task pollTask;

	internal event CompletedHandler3 Completed;

	internal event ProgressChangedHandler ProgressChanged;

	internal IndexBuildTracker(IMongoStore table, IndexModel indexProperties)
	{
		if (table == null)
		{
			throw new ArgumentNullException("table");
		}

		if (indexProperties == null)
		{
			throw new ArgumentNullException("indexProperties");
		}

		this.table = table;
		// Taken once here; it supplies the server version, the currentOp command and the namespace
		// prefix.
		repository = table.GetDatabase;
		this.indexProperties = indexProperties;
	}

	internal void Start()
	{
		Percent = 0;
		buildTask = new Task(BuildIndex);
		// Throws if the calling thread has no synchronization context, so Start must run on a
		// thread that has one.
		TaskScheduler taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
		buildTask.ContinueWith(OnBuildFinished, taskScheduler);
		buildTask.Start();
		// Started after the build task exists, because polling loops on its IsCompleted.
		pollTask = new Task(PollProgress);
		pollTask.Start();
	}

	private void UpdateProgress(BsonDocument currentOp)
	{
		BsonValue value;

		if (currentOp.TryGetValue("inprog", out value) && value.IsBsonArray)
		{
			BsonDocument bsonDocument = FindOperation(value.AsBsonArray);
			if (bsonDocument == null)
			{
				return;
			}

			BsonValue value2;

			if (bsonDocument.TryGetValue("progress", out value2) && value2.IsBsonDocument)
			{
				BsonDocument asBsonDocument;

				BsonValue value3, value4;

				if ((asBsonDocument = value2.AsBsonDocument).TryGetValue("done", out value3) && value3.IsNumeric && asBsonDocument.TryGetValue("total", out value4) && value4.IsNumeric)
				{
					long num = BsonConverter.ToLongValue(value4);
					// A zero total is skipped, so nothing is divided by it.
					if (num != 0)
					{
						// Truncates toward zero: done 1, total 3 gives 33; done 250, total 1000
						// gives 25.
						int num2 = (int)(BsonConverter.ToLongValue(value3) / (double)num * 100.0);
						if (num2 != Percent)
						{
							Percent = num2;
							// Raised on the polling thread, not the captured context, and only
							// when the whole percentage changes.
							ProgressChanged?.Invoke(this);
						}
					}

					return;
				}

				return;
			}

			return;
		}
	}

	private BsonDocument FindOperation(BsonArray operations)
	{
		foreach (BsonValue item in operations)
		{
			// The first matching operation wins; the check used depends on the flag from IsAtLeast3.
			if (item.IsBsonDocument && (repository.Server.ServerVersion.IsAtLeast3() ? IsCreateIndexesOperation(item.AsBsonDocument) : IsInsertIndexOperation(item.AsBsonDocument)))
			{
				return item.AsBsonDocument;
			}
		}

		return null;
	}

	/// <summary>
	/// Matches only a query whose indexes array holds exactly one document named like this index.
	/// </summary>
	private bool IsCreateIndexesOperation(BsonDocument operation)
	{
		BsonValue value;

		if (operation.TryGetValue("query", out value) && value.IsBsonDocument)
		{
			BsonDocument asBsonDocument = value.AsBsonDocument;
			BsonValue value2;

			if (asBsonDocument.TryGetValue("indexes", out value2) && value2.IsBsonArray && value2.AsBsonArray.Count == 1 && value2.AsBsonArray[0].IsBsonDocument)
			{
				BsonValue value3;

				if (value2.AsBsonArray[0].AsBsonDocument.TryGetValue("name", out value3) && value3.IsString)
				{
					return value3.AsString == indexProperties.Name();
				}

				return false;
			}

			return false;
		}

		return false;
	}

	private bool IsInsertIndexOperation(BsonDocument operation)
	{
		BsonValue value;

		if (operation.TryGetValue("insert", out value) && value.IsBsonDocument)
		{
			BsonValue value2;

			if (value.AsBsonDocument.TryGetValue("ns", out value2) && value2.IsString)
			{
				// The namespace must read database title, dot, table title, as in "db.items".
				if (value2.AsString != string.Format("{0}.{1}", repository.Title, table.Title))
				{
					return false;
				}

				BsonValue value3;

				if (value.AsBsonDocument.TryGetValue("name", out value3) && value3.IsString)
				{
					return value3.AsString == indexProperties.Name();
				}

				return false;
			}

			return false;
		}

		return false;
	}

	/// <summary>
	/// True if the build finished within the timeout; needs Start first, since that creates
	/// buildTask.
	/// </summary>
	internal bool WaitForBuild(int millisecondsTimeout)
	{
		return buildTask.Wait(millisecondsTimeout);
	}

	internal IndexModel IndexProperties
	{
		get { return indexProperties; }
	}

	internal Exception Error { get; private set; }

	internal IOwnedNode IndexResult { get; private set; }

	internal int Percent { get; private set; }

	internal bool IsCancelled()
	{
		return cancelled;
	}

	/// <summary>
	/// Only suppresses Completed; the build and polling keep running.
	/// </summary>
	internal void SetCancelled(bool value)
	{
		cancelled = value;
	}

	private void BuildIndex()
	{
		try
		{
			// Catching everything keeps the task from faulting; a failure leaves IndexResult null
			// and Error set.
			IndexResult = table.Find(indexProperties);
		}
		catch (Exception ex)
		{
			IndexResult = null;
			Error = ex;
		}
	}

	private void OnBuildFinished(Task task)
	{
		if (!IsCancelled())
		{
			Completed?.Invoke(this);
		}
	}

	private void PollProgress()
	{
		int num = 0;

		// Wakes every 50 ms to notice completion quickly but queries the server only every 3000
		// ms.
		while (!buildTask.IsCompleted)
		{
			Thread.Sleep(50);
			num += 50;

			if (num >= 3000)
			{
				num = 0;

				try
				{
					BsonDocument currentOp = repository.Server.ServerVersion.IsAtLeast3() ? repository.Server.RunDatabaseCommand(new BsonDocument("currentOp", new BsonDocument(new BsonElement("query.createIndexes", table.Title)))) : repository.CreateDocument();
					UpdateProgress(currentOp);
				}
				catch (Exception)
				{
					// Any query failure ends polling for good; Percent keeps its last value.
					break;
				}
			}
		}
	}
}
