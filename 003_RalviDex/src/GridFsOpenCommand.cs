/*
 * Prepares and opens a GridFS bucket view. SetFilter stores a repository session and calls the
 * base Start, and the OnStarting hook asks that session for a unique name for the base "fs". The
 * name can then be changed through SetFilterName, and GetFilterValue and GetFilterKind report the
 * files and chunks collection names it implies. Pause turns the final name into a storage
 * provider, selects it in the explorer tree and stops, logging any failure instead of throwing.
 */
using System;

internal class GridFsOpenCommand : ObservableModelBase, IFilterMetadata, IGroupedItems
{
	private string filterName;

	private IMongoRepository session;

	private readonly IDatabaseSession2 workareaModel;

	private readonly IItemCollection2 explorerTree;

	private readonly ILogger errorDialog;

	/// <summary>
	/// All three collaborators are required; a null one throws ArgumentNullException naming that
	/// parameter.
	/// </summary>
	public GridFsOpenCommand(IDatabaseSession2 workareaModel, IItemCollection2 dbExplorerTreeModel, ILogger errorDialog)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (dbExplorerTreeModel == null)
		{
			throw new ArgumentNullException("dbExplorerTreeModel");
		}
		if (errorDialog == null)
		{
			throw new ArgumentNullException("errorDialog");
		}
		this.workareaModel = workareaModel;
		this.explorerTree = dbExplorerTreeModel;
		this.errorDialog = errorDialog;
	}

	public override void Pause()
	{
		try
		{
			GridFsBucket bucket = new GridFsBucket(this.GetFilterName());
			IStorageProvider provider = this.workareaModel.CreateSequence(this.session, bucket);
			this.explorerTree.SetItemSelected(provider, true);
			// Stop is reached only when creating and selecting the provider succeeded; after an
			// exception the command stays active and the error goes to the logger.
			this.Stop();
		}
		catch (Exception error)
		{
			this.errorDialog.LogError(error);
		}
	}

	public void SetFilter(IMongoRepository session)
	{
		// Stored before Start because OnStarting dereferences session to build the default name.
		this.session = session;
		this.Start();
	}

	public bool IsFilterSet()
	{
		return this.GetFilterName() != string.Empty;
	}

	protected override void OnStarting()
	{
		this.SetFilterName(this.session.Sessions.MakeUniqueName("fs", true));
	}

	public string GetFilterName()
	{
		return this.filterName;
	}

	public void SetFilterName(string name)
	{
		this.filterName = name;
	}

	public string GetFilterValue()
	{
		GridFsBucket bucket = new GridFsBucket(this.GetFilterName());
		// Both getters rebuild the bucket from the current name on each call, so they follow later
		// SetFilterName changes.
		return bucket.FilesCollectionName();
	}

	public string GetFilterKind()
	{
		GridFsBucket bucket = new GridFsBucket(this.GetFilterName());
		return bucket.ChunksCollectionName();
	}
}
