/*
 * Drops one index from a store after the user confirms with a prompt that names the index. A
 * refusal returns without touching the store, and any exception from the drop is logged, not
 * rethrown.
 */
using System;

internal class IndexDropper : IEntityMapper
{
	private readonly IDiContainer diContainer;

	public IndexDropper(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void MapEntity(IMongoStore store, IOwnedNode index)
	{
		if (!this.diContainer.Get<ISettingLookup>().Contains(string.Format("Do you really want to drop index '{0}'?", index.GetProperties().Name())))
		{
			return;
		}
		try
		{
			store.Drop(index.GetProperties().Name());
		}
		catch (Exception ex)
		{
			this.diContainer.Get<IErrorLogger>().LogException(ex);
		}
	}
}
