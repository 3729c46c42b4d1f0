using System;
using System.Linq;
using MongoDB.Bson;

/// <summary>
/// Copy-database dialog model: Attach opens it for a source database; Execute runs copydb on the
/// target server and shows the copied database there.
/// </summary>
internal class CopyDatabaseModel : CommandBase, IConfigurable, IRequestPipeline
{
	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private IMongoRepository source;

	private string targetServerName = string.Empty;

	private string targetDatabaseName = string.Empty;

	private bool slaveOk;

	public CopyDatabaseModel(IWorkspace workareaModel, IErrorLogger errorDialog)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workareaModel = workareaModel;
		this.errorDialog = errorDialog;
	}

	/// <summary>
	/// The target starts as the source's own server and database name.
	/// </summary>
	public void Attach(IMongoRepository repository)
	{
		if (repository == null)
		{
			throw new ArgumentNullException("repository");
		}
		this.source = repository;
		this.targetServerName = repository.Server.Title;
		this.targetDatabaseName = repository.Title;
		this.slaveOk = false;
		Refresh2();
	}

	/// <summary>
	/// Ready when the target server is known, a target name is given and the target is not the
	/// source itself.
	/// </summary>
	public bool Verify()
	{
		if (string.IsNullOrEmpty(this.targetDatabaseName) || !this.workareaModel.ServerExists(this.targetServerName))
		{
			return false;
		}
		return this.targetServerName != this.source.Server.Title || this.targetDatabaseName != this.source.Title;
	}


	public string Name()
	{
		return this.source.Title;
	}

	public string[] Names()
	{
		return this.workareaModel.GetNodes().Select(server => server.Title).ToArray();
	}

	public string Description()
	{
		return this.targetServerName;
	}

	public void SetDescription(string description)
	{
		this.targetServerName = description ?? string.Empty;
	}

	public string Path()
	{
		return this.targetDatabaseName;
	}

	public void SetPath(string path)
	{
		this.targetDatabaseName = (path ?? string.Empty).Trim();
	}

	public bool Enabled()
	{
		return this.slaveOk;
	}

	public void SetEnabled(bool enabled)
	{
		this.slaveOk = enabled;
	}

	/// <summary>
	/// copydb runs on the target server; fromhost is sent only when the source is another server.
	/// On failure the error is shown and the dialog stays open.
	/// </summary>
	public override void Execute()
	{
		if (!Verify())
		{
			return;
		}
		try
		{
			IServer sourceServer = this.source.Server;
			IServer targetServer = this.workareaModel.FindNode(this.targetServerName);
			BsonDocument command = new BsonDocument("copydb", 1);
			if (targetServer != sourceServer)
			{
				command.Add("fromhost", string.Format("{0}:{1}", sourceServer.GetDatabaseNames()[0], sourceServer.GetVersionNumbers()[0]));
			}
			command.Add("fromdb", this.source.Title);
			command.Add("todb", this.targetDatabaseName);
			command.Add("slaveOk", this.slaveOk);
			targetServer.RunDatabaseCommand(command);
			this.workareaModel.OpenDatabase(targetServer, this.targetDatabaseName);
			Refreshed();
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}
}
