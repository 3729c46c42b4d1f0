/*
 * Drops a batch of collections. AssignCollections snapshots the items and calls Start. Pause then
 * drops each one through workareaModel, logging any failure and moving on to the next, and calls
 * Stop even if some drops failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

internal class DropCollectionsCommand : ObservableModelBase, ICollectionBatch, IGroupedItems
{
	private List<IMongoStore> collections;

	private readonly IDatabaseSession2 workareaModel;

	private readonly ILogger errorDialog;

	public override void Pause()
	{
		foreach (IMongoStore current in this.collections)
		{
			try
			{
				this.workareaModel.DropTable(current);
			}
			catch (Exception value)
			{
				this.errorDialog.LogError(value);
			}
		}
		this.Stop();
	}

	public void AssignCollections(IEnumerable<IMongoStore> collections)
	{
		// Copies the sequence, so later changes to the caller's collection do not alter the batch.
		this.collections = new List<IMongoStore>(collections);
		this.Start();
	}

	[CompilerGenerated]
	public IEnumerable<string> CollectionNames()
	{
		// Lazily projects each item's Title, in the order given to AssignCollections.
		return from collection in this.collections
        select collection.Title;
	}

    public DropCollectionsCommand(IDatabaseSession2 workareaModel, ILogger errorDialog)
    {
        if (null == workareaModel)
        {
            throw new ArgumentNullException("workareaModel");
        }
        if (null == errorDialog)
        {
            throw new ArgumentNullException("errorDialog");
        }
        this.workareaModel = workareaModel;
        this.errorDialog = errorDialog;
    }
}
