using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MongoDB.Bson;
using MongoDB.Bson.IO;

/// <summary>
/// The server status window's model (AppBootstrap's IServerView2). It runs serverStatus on the
/// bound server in the background and splits the answer into pages: the top-level plain values on
/// the first page, then one page per embedded document. Reset refreshes, Refresh exports the
/// status to a JSON file and Start copies it to the clipboard.
/// </summary>
internal class ServerStatusPresenter : ViewModelBase, IServerView2, IStyledControl
{
	private const string GeneralPage = "General";

	private readonly IWorkspaceBase workareaModel;

	private readonly IKeyValueSetting saveFileDialogAction;

	private readonly IErrorLogger errorDialog;

	private IServer server;

	private BsonDocument status;

	private string[] columns = new string[0];

	private BsonDocument[] documents = new BsonDocument[0];

	private string query = string.Empty;

	private string errorMessage = string.Empty;

	private volatile bool running;

	private volatile bool closed;

	private ClickHandler textEdited;

	private ClickHandler textSaved;

	private ClickHandler textLoaded;

	public ServerStatusPresenter(IWorkspaceBase workareaModel, IKeyValueSetting saveFileDialogAction, IErrorLogger errorDialog)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (saveFileDialogAction == null)
		{
			throw new ArgumentNullException("saveFileDialogAction");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workareaModel = workareaModel;
		this.saveFileDialogAction = saveFileDialogAction;
		this.errorDialog = errorDialog;
	}

	public void Bind(IServer server)
	{
		this.server = server;
	}

	/// <summary>
	/// Opens the window, then loads the first status.
	/// </summary>
	public override void RaiseCompleted()
	{
		this.workareaModel.AddStateChanged(this.OnModelChanged);
		this.SetName(string.Format("{0}.Server Status", this.server.GetTitle()));
		base.RaiseCompleted();
		this.closed = false;
		this.Reset();
	}

	/// <summary>
	/// Starts a refresh unless one is running. The command runs on a worker; the result is handed
	/// back on the calling thread, and nothing is reported once the window is closed.
	/// </summary>
	public void Reset()
	{
		if (this.running)
		{
			return;
		}
		this.running = true;
		this.errorMessage = string.Empty;
		this.Raise(this.textEdited);
		SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
		IServer target = this.server;
		Task.Factory.StartNew(() =>
		{
			BsonDocument result = null;
			string error = string.Empty;
			try
			{
				result = target.GetServerStatus();
			}
			catch (Exception ex)
			{
				error = ex.Message;
			}
			context.Post(delegate(object state)
			{
				this.OnStatusLoaded(result, error);
			}, null);
		});
	}

	public bool IsEmpty()
	{
		return !this.running && this.server != null;
	}

	/// <summary>
	/// Saves the last status as JSON to a file the user picks.
	/// </summary>
	public void Refresh()
	{
		if (this.status == null)
		{
			return;
		}
		this.saveFileDialogAction.SetDefault("JSON files (*.json)|*.json|All files (*.*)|*.*");
		this.saveFileDialogAction.SetValue("json");
		this.saveFileDialogAction.SetTimeout(1);
		string fileName = string.Format("{0}-serverStatus.json", this.server.GetTitle().Replace(':', '_'));
		if (!this.saveFileDialogAction.TryGetValue(ref fileName))
		{
			return;
		}
		try
		{
			File.WriteAllText(fileName, this.FormatStatus());
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}

	public bool IsActive()
	{
		return !this.running && this.status != null;
	}

	/// <summary>
	/// Copies the last status to the clipboard as JSON.
	/// </summary>
	public void Start()
	{
		if (this.status == null)
		{
			return;
		}
		Clipboard.SetText(this.FormatStatus());
	}

	public bool IsRunning()
	{
		return !this.running && this.status != null;
	}

	/// <summary>
	/// Page titles; Documents holds each page's document at the same index.
	/// </summary>
	public string[] Columns
	{
		get
		{
			return this.columns;
		}
	}

	public BsonDocument[] Documents
	{
		get
		{
			return this.documents;
		}
	}

	/// <summary>
	/// The selected page's title, kept across refreshes.
	/// </summary>
	public string Query
	{
		get
		{
			return this.query;
		}
		set
		{
			this.query = value ?? string.Empty;
		}
	}

	public bool IsConnected
	{
		get
		{
			return this.server != null && this.server.IsConnected;
		}
	}

	/// <summary>
	/// The last refresh's error message; empty after a successful refresh.
	/// </summary>
	public string ConnectionString
	{
		get
		{
			return this.errorMessage;
		}
	}

	/// <summary>
	/// Raised when a refresh starts.
	/// </summary>
	public event ClickHandler TextEdited
	{
		add { this.textEdited += value; }
		remove { this.textEdited -= value; }
	}

	/// <summary>
	/// Raised when a refresh has loaded a new status.
	/// </summary>
	public event ClickHandler TextSaved
	{
		add { this.textSaved += value; }
		remove { this.textSaved -= value; }
	}

	/// <summary>
	/// Raised when a refresh has failed; ConnectionString holds the message.
	/// </summary>
	public event ClickHandler TextLoaded
	{
		add { this.textLoaded += value; }
		remove { this.textLoaded -= value; }
	}

	protected override bool CanExecute()
	{
		return true;
	}

	protected override void Finish()
	{
		this.closed = true;
		this.workareaModel.RemoveStateChanged(this.OnModelChanged);
	}

	public override System.Drawing.Color? HighlightColor()
	{
		if (this.server == null)
		{
			return null;
		}
		return this.server.Properties?.TagColor;
	}

	public override IPaintHandler Host()
	{
		return this.server;
	}

	private void OnStatusLoaded(BsonDocument result, string error)
	{
		this.running = false;
		if (this.closed)
		{
			return;
		}
		if (result == null)
		{
			this.errorMessage = error;
			this.Raise(this.textLoaded);
			return;
		}
		this.status = result;
		this.SplitPages(result);
		this.Raise(this.textSaved);
	}

	/// <summary>
	/// Plain top-level values go to the general page, embedded documents each to their own page,
	/// in the order the server returned them.
	/// </summary>
	private void SplitPages(BsonDocument result)
	{
		List<string> titles = new List<string>();
		List<BsonDocument> pages = new List<BsonDocument>();
		BsonDocument general = new BsonDocument();
		titles.Add(ServerStatusPresenter.GeneralPage);
		pages.Add(general);
		foreach (BsonElement element in result)
		{
			if (element.Value.IsBsonDocument)
			{
				titles.Add(element.Name);
				pages.Add(element.Value.AsBsonDocument);
			}
			else
			{
				general.Add(element.Name, element.Value);
			}
		}
		this.columns = titles.ToArray();
		this.documents = pages.ToArray();
		if (Array.IndexOf(this.columns, this.query) < 0)
		{
			this.query = ServerStatusPresenter.GeneralPage;
		}
	}

	private string FormatStatus()
	{
		return this.status.ToJson(new JsonWriterSettings { Indent = true });
	}

	private void Raise(ClickHandler handler)
	{
		if (handler != null)
		{
			handler();
		}
	}

	/// <summary>
	/// The window closes when its server is removed from the workarea.
	/// </summary>
	private void OnModelChanged(IItem node, ConnectionEventKind kind)
	{
		if (ReferenceEquals(node, this.server) && kind == ConnectionEventKind.Removed)
		{
			this.Text();
		}
	}
}
