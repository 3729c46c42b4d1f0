using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Bson.IO;

/// <summary>
/// Server status window model: one page per status command the server answers (serverStatus,
/// hostInfo, buildInfo, getCmdLineOpts, and replSetGetStatus for a replica set), read on a worker.
/// Commands as ButtonPanelBinder wires them: Reset refreshes, Refresh exports the shown page through
/// the export wizard, Start copies it to the clipboard. TextEdited is raised when a refresh starts,
/// TextSaved when it brought the pages, TextLoaded when it failed (ConnectionString holds the
/// error). Query is the page shown.
/// </summary>
internal class ServerStatusPresenter : ViewModelBase, IServerView2, IStyledControl
{
	private static readonly string[] Commands = { "serverStatus", "hostInfo", "buildInfo", "getCmdLineOpts", "replSetGetStatus" };

	private readonly IWorkspace workspace;

	private readonly IEventBus exportWizard;

	private IServer server;

	private string[] columns = new string[0];

	private BsonDocument[] documents = new BsonDocument[0];

	private string query = string.Empty;

	private string error = string.Empty;

	private bool refreshing;

	private SynchronizationContext syncContext;

	public event ClickHandler TextEdited;

	public event ClickHandler TextSaved;

	public event ClickHandler TextLoaded;

	public ServerStatusPresenter(IWorkspace workspace, IEventBus exportWizard)
	{
		if (workspace == null)
		{
			throw new ArgumentNullException("workspace");
		}
		if (exportWizard == null)
		{
			throw new ArgumentNullException("exportWizard");
		}
		this.workspace = workspace;
		this.exportWizard = exportWizard;
	}

	public void Bind(IServer server)
	{
		this.server = server;
	}

	public override void RaiseCompleted()
	{
		this.SetName(this.server.Title + ".Server Status");
		this.workspace.AddStateChanged(this.OnConnectionChanged);
		base.RaiseCompleted();
		this.Reset();
	}

	private void OnConnectionChanged(IItem item, ConnectionEventKind kind)
	{
		if (item == this.server && (kind == ConnectionEventKind.Removed || !this.server.IsConnected))
		{
			this.Text();
		}
	}

	/// <summary>
	/// Reads the status pages again on a worker.
	/// </summary>
	public void Reset()
	{
		if (this.refreshing)
		{
			return;
		}
		this.refreshing = true;
		this.error = string.Empty;
		this.syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
		Raise(this.TextEdited);
		IServer target = this.server;
		Task.Factory.StartNew(() => ReadPages(target)).ContinueWith(task => this.syncContext.Post(delegate
		{
			this.refreshing = false;
			if (task.IsFaulted)
			{
				this.error = task.Exception.GetBaseException().Message;
				Raise(this.TextLoaded);
				return;
			}
			this.columns = task.Result.Key;
			this.documents = task.Result.Value;
			if (Array.IndexOf(this.columns, this.query) < 0)
			{
				this.query = this.columns.Length != 0 ? this.columns[0] : string.Empty;
			}
			Raise(this.TextSaved);
		}, null));
	}

	/// <summary>
	/// Commands the server does not know or refuses leave their page out; serverStatus is needed.
	/// </summary>
	private static KeyValuePair<string[], BsonDocument[]> ReadPages(IServer server)
	{
		List<string> names = new List<string>();
		List<BsonDocument> results = new List<BsonDocument>();
		foreach (string command in Commands)
		{
			if (command == "replSetGetStatus" && server.Properties.Settings.ClusterType != ConnectionKind.ReplicaSet)
			{
				continue;
			}
			BsonDocument result;
			try
			{
				result = command == "serverStatus" ? server.GetServerStatus() : server.RunDatabaseCommand(new BsonDocument(command, 1));
			}
			catch (Exception)
			{
				if (command == "serverStatus")
				{
					throw;
				}
				continue;
			}
			names.Add(command);
			results.Add(result);
		}
		return new KeyValuePair<string[], BsonDocument[]>(names.ToArray(), results.ToArray());
	}

	private BsonDocument ShownPage()
	{
		int index = Array.IndexOf(this.columns, this.query);
		return index < 0 ? null : this.documents[index];
	}

	public bool IsEmpty()
	{
		return !this.refreshing && this.server != null && this.server.IsConnected;
	}

	/// <summary>
	/// Exports the shown page.
	/// </summary>
	public void Refresh()
	{
		BsonDocument page = this.ShownPage();
		if (page == null)
		{
			return;
		}
		this.exportWizard.Name = this.query;
		this.exportWizard.Submit(new DocumentBatch(new List<BsonDocument> { page }));
	}

	public bool IsActive()
	{
		return !this.refreshing && this.ShownPage() != null;
	}

	/// <summary>
	/// Copies the shown page as JSON.
	/// </summary>
	public void Start()
	{
		BsonDocument page = this.ShownPage();
		if (page != null)
		{
			System.Windows.Forms.Clipboard.SetText(page.ToJson(new JsonWriterSettings { Indent = true }));
		}
	}

	public bool IsRunning()
	{
		return !this.refreshing && this.ShownPage() != null;
	}

	public string[] Columns
	{
		get { return this.columns; }
	}

	public BsonDocument[] Documents
	{
		get { return this.documents; }
	}

	public string Query
	{
		get { return this.query; }
		set { this.query = value ?? string.Empty; }
	}

	/// <summary>
	/// The status pages cannot be edited.
	/// </summary>
	public bool IsConnected
	{
		get { return true; }
	}

	/// <summary>
	/// The last refresh's error (empty after a successful one).
	/// </summary>
	public string ConnectionString
	{
		get { return this.error; }
	}

	private static void Raise(ClickHandler handler)
	{
		if (handler != null)
		{
			handler();
		}
	}

	public override Color? HighlightColor()
	{
		return this.server == null || this.server.Properties == null ? null : this.server.Properties.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.server as IPaintHandler;
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
		this.workspace.RemoveStateChanged(this.OnConnectionChanged);
	}
}
