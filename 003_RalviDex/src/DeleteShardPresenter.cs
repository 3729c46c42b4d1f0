using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;

/// <summary>
/// Remove-shard window model. AddRange opens the window for a shard node; the start command runs
/// the removal on a worker: check the balancer, start draining, wait until no chunks remain, move
/// the databases whose primary is this shard, then finish the removal. Each step is reported to the
/// view by its key ("EnsureBalanser", "RemoveShard", "CheckStatus", "MoveUnshardedData",
/// "FinalizeMigration") with a state ("Start", "Success", "Error", "None").
/// </summary>
internal class DeleteShardPresenter : ViewModelBase, ISyntaxRules, IStyledControl
{
	private const int PollIntervalMilliseconds = 3000;

	private readonly IToggleControl startCommand;

	private readonly IToggleControl closeCommand;

	private IServer server;

	private IndexInfo shard;

	private SynchronizationContext syncContext;

	private volatile bool running;

	private volatile bool cancelRequested;

	public event ItemAddedHandler TokenAdded;

	public event ItemToggledHandler TokenRemoved;

	public DeleteShardPresenter()
	{
		this.startCommand = new ChangeNotifier(this.Start);
		this.closeCommand = new ChangeNotifier(this.Close);
	}

	public void AddRange(IListNode node)
	{
		if (node == null)
		{
			throw new ArgumentNullException("node");
		}
		this.server = node.GetServer();
		this.shard = node.GetShardInfo();
		this.SetName(this.server.Title + ".Remove shard");
		this.UpdateCommands();
		this.RaiseCompleted();
	}

	public IToggleControl Patterns
	{
		get { return this.startCommand; }
	}

	public IToggleControl Tokens
	{
		get { return this.closeCommand; }
	}

	public string Language
	{
		get { return this.shard.GetName(); }
	}

	public override Color? HighlightColor()
	{
		return this.server == null || this.server.Properties == null ? null : this.server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.server as IPaintHandler;
	}

	/// <summary>
	/// The window cannot be closed through Execute while the removal runs.
	/// </summary>
	protected override bool CanExecute()
	{
		return !this.running;
	}

	protected override void Finish()
	{
	}

	private void UpdateCommands()
	{
		this.startCommand.SetChecked(!this.running);
		this.closeCommand.SetChecked(!this.running || !this.cancelRequested);
	}

	/// <summary>
	/// While running, the close command asks the worker to stop at its next check; otherwise it
	/// closes the window.
	/// </summary>
	private void Close()
	{
		if (this.running)
		{
			this.cancelRequested = true;
			this.Log("Cancelling...", false);
			this.UpdateCommands();
			return;
		}
		this.Text();
	}

	private void Start()
	{
		if (this.running)
		{
			return;
		}
		this.syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
		this.running = true;
		this.cancelRequested = false;
		this.UpdateCommands();
		foreach (string step in new[] { "EnsureBalanser", "RemoveShard", "CheckStatus", "MoveUnshardedData", "FinalizeMigration" })
		{
			this.ReportStep(step, "None", string.Empty);
		}
		Task.Factory.StartNew(this.Run).ContinueWith(delegate
		{
			this.Post(delegate
			{
				this.running = false;
				this.UpdateCommands();
			});
		});
	}

	private void Run()
	{
		string step = "EnsureBalanser";
		try
		{
			this.ReportStep(step, "Start", string.Empty);
			if (!this.server.IsBalancerStopped())
			{
				throw new InvalidOperationException("The balancer is stopped. Start the balancer before removing a shard.");
			}
			this.ReportStep(step, "Success", string.Empty);

			step = "RemoveShard";
			this.ReportStep(step, "Start", string.Empty);
			BsonDocument result = this.RemoveShard();
			this.ReportStep(step, "Success", string.Empty);

			step = "CheckStatus";
			this.ReportStep(step, "Start", string.Empty);
			while (GetState(result) != "completed" && RemainingChunks(result) > 0)
			{
				this.Log(string.Format("{0} chunk(s) remaining on shard '{1}'.", RemainingChunks(result), this.shard.GetName()), false);
				this.Wait();
				result = this.RemoveShard();
			}
			this.ReportStep(step, "Success", string.Empty);

			step = "MoveUnshardedData";
			this.ReportStep(step, "Start", string.Empty);
			List<string> databases = DatabasesToMove(result);
			if (databases.Count == 0)
			{
				this.ReportStep(step, "None", "No databases to move.");
			}
			else
			{
				string target = this.FindOtherShard();
				foreach (string database in databases)
				{
					this.CheckCancel();
					this.Log(string.Format("Moving primary of database '{0}' to shard '{1}'.", database, target), false);
					BsonDocument command = new BsonDocument("movePrimary", database);
					command.Add("to", target);
					this.server.RunDatabaseCommand(command);
				}
				this.ReportStep(step, "Success", string.Empty);
			}

			step = "FinalizeMigration";
			this.ReportStep(step, "Start", string.Empty);
			result = this.RemoveShard();
			while (GetState(result) != "completed")
			{
				this.Wait();
				result = this.RemoveShard();
			}
			this.ReportStep(step, "Success", string.Empty);
			this.Log(string.Format("Shard '{0}' has been removed.", this.shard.GetName()), false);
		}
		catch (Exception ex)
		{
			this.ReportStep(step, "Error", ex.Message);
			this.Log(ex.Message, true);
		}
	}

	private BsonDocument RemoveShard()
	{
		this.CheckCancel();
		BsonDocument result = this.server.RunDatabaseCommand(new BsonDocument("removeShard", this.shard.GetName()));
		BsonValue message;
		if (result.TryGetValue("msg", out message) && message.IsString)
		{
			this.Log(message.AsString, false);
		}
		return result;
	}

	private string FindOtherShard()
	{
		BsonDocument result = this.server.RunDatabaseCommand(new BsonDocument("listShards", 1));
		foreach (BsonValue entry in result["shards"].AsBsonArray)
		{
			string id = entry.AsBsonDocument["_id"].AsString;
			if (id != this.shard.GetName())
			{
				return id;
			}
		}
		throw new InvalidOperationException("There is no other shard to move the databases to.");
	}

	private static string GetState(BsonDocument result)
	{
		BsonValue state;
		return result.TryGetValue("state", out state) && state.IsString ? state.AsString : string.Empty;
	}

	private static long RemainingChunks(BsonDocument result)
	{
		BsonValue remaining;
		if (!result.TryGetValue("remaining", out remaining) || !remaining.IsBsonDocument)
		{
			return 0;
		}
		BsonValue chunks;
		return remaining.AsBsonDocument.TryGetValue("chunks", out chunks) && chunks.IsNumeric ? chunks.ToInt64() : 0;
	}

	private static List<string> DatabasesToMove(BsonDocument result)
	{
		List<string> databases = new List<string>();
		BsonValue value;
		if (result.TryGetValue("dbsToMove", out value) && value.IsBsonArray)
		{
			foreach (BsonValue database in value.AsBsonArray)
			{
				databases.Add(database.AsString);
			}
		}
		return databases;
	}

	private void Wait()
	{
		for (int waited = 0; waited < PollIntervalMilliseconds; waited += 100)
		{
			this.CheckCancel();
			Thread.Sleep(100);
		}
	}

	private void CheckCancel()
	{
		if (this.cancelRequested)
		{
			throw new OperationCanceledException("Removal cancelled; the shard keeps draining on the server until it is removed.");
		}
	}

	private void ReportStep(string step, string state, string text)
	{
		this.Post(delegate
		{
			ItemAddedHandler handler = this.TokenAdded;
			if (handler != null)
			{
				handler(step, state, text);
			}
		});
	}

	private void Log(string text, bool isError)
	{
		this.Post(delegate
		{
			ItemToggledHandler handler = this.TokenRemoved;
			if (handler != null)
			{
				handler(text, isError);
			}
		});
	}

	private void Post(Action action)
	{
		SynchronizationContext context = this.syncContext ?? SynchronizationContext.Current;
		if (context == null)
		{
			action();
			return;
		}
		context.Post(delegate
		{
			action();
		}, null);
	}
}
