using System;

/// <summary>
/// New-database dialog model: Configure opens it for a server, Execute creates the named database
/// and selects its node in the explorer.
/// </summary>
internal class NewDatabaseModel : CommandBase, IConfigurable2, IRequestPipeline
{
	private readonly IItemList dbExplorerTreeModel;

	private readonly IErrorLogger errorDialog;

	private IServer server;

	private string databaseName = string.Empty;

	public NewDatabaseModel(IItemList dbExplorerTreeModel, IErrorLogger errorDialog)
	{
		if (dbExplorerTreeModel == null)
		{
			throw new ArgumentNullException("dbExplorerTreeModel");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.dbExplorerTreeModel = dbExplorerTreeModel;
		this.errorDialog = errorDialog;
	}

	public void Configure(IServer server)
	{
		this.server = server;
		this.databaseName = string.Empty;
		Refresh2();
	}

	public bool IsReady()
	{
		return !string.IsNullOrEmpty(this.databaseName);
	}

	public string Version()
	{
		return this.databaseName;
	}

	public void SetVersion(string version)
	{
		this.databaseName = version ?? string.Empty;
	}


	/// <summary>
	/// On failure the error is shown and the dialog stays open.
	/// </summary>
	public override void Execute()
	{
		if (!IsReady())
		{
			return;
		}
		try
		{
			IMongoRepository database = this.server.AddDatabase(this.databaseName);
			this.dbExplorerTreeModel.SetLocked(database, true);
			Refreshed();
		}
		catch (Exception ex)
		{
			this.errorDialog.LogException(ex);
		}
	}
}
