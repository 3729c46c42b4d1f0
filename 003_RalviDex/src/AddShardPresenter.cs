using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Add-shard dialog model: Rebuild opens it for a server, Execute sends addShard with the entered
/// name, host, port and optional maximum size.
/// </summary>
internal class AddShardPresenter : CommandBase, IHighlightStyle, IRequestPipeline
{
	private const int DefaultPort = 27017;

	private readonly IWorkspace workareaModel;

	private readonly IErrorLogger errorDialog;

	private readonly StringValue shardName = new StringValue();

	private readonly StringValue host = new StringValue();

	private readonly IntSetting port = new IntSetting(DefaultPort);

	private readonly BooleanValue useMaxSize = new BooleanValue();

	private readonly IntSetting maxSize = new IntSetting();

	private IServer server;

	public AddShardPresenter(IWorkspace workareaModel, IErrorLogger errorDialog)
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
	/// Every open starts from an empty name and host, the default port and no size limit.
	/// </summary>
	public void Rebuild(IServer server)
	{
		if (server == null)
		{
			throw new ArgumentNullException("server");
		}
		this.server = server;
		this.shardName.SetCurrent(string.Empty);
		this.host.SetCurrent(string.Empty);
		this.port.SetCurrent(DefaultPort);
		this.useMaxSize.SetCurrent(false);
		this.maxSize.SetCurrent(0);
		Refresh2();
	}

	/// <summary>
	/// Host suggestions: the hosts of the connected servers in the workspace.
	/// </summary>
	public IEnumerable<string> Names
	{
		get
		{
			return this.workareaModel.GetNodes().Where(s => s.IsConnected).SelectMany(s => s.GetDatabaseNames()).Distinct().ToList();
		}
	}

	public StringValue Normal
	{
		get { return this.shardName; }
	}

	public StringValue Selected
	{
		get { return this.host; }
	}

	public IntSetting Cursor
	{
		get { return this.port; }
	}

	public BooleanValue Gap
	{
		get { return this.useMaxSize; }
	}

	public IntSetting Highlighter
	{
		get { return this.maxSize; }
	}


	/// <summary>
	/// On failure the error is shown and the dialog stays open for corrections.
	/// </summary>
	public override void Execute()
	{
		if (this.host.IsEmpty())
		{
			this.errorDialog.LogMessage("Enter the host of the shard.");
			return;
		}
		try
		{
			IndexInfo shard = new IndexInfo(this.shardName.Current().Trim(), this.host.Current().Trim(), this.port.Current());
			if (this.useMaxSize.Current())
			{
				shard.SetMaxSize(this.maxSize.Current());
			}
			new NodeRemover(this.server).AddShard(shard);
			Refreshed();
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}
}
