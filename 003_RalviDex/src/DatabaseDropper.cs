/*
 * Drops the chosen databases from the workspace after a single confirmation that covers the whole
 * selection. Each removal runs separately, and a failure is logged without stopping the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class DatabaseDropper : IDatabaseSelection
{
	private readonly IWorkspace workareaModel;

	private readonly IDiContainer diContainer;

	public DatabaseDropper(IWorkspace workareaModel, IDiContainer diContainer)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.workareaModel = workareaModel;
		this.diContainer = diContainer;
	}

	public void Select(IEnumerable<IMongoRepository> databases)
	{
		// Materialised once so the count, the first title and the loop all read the same items.
		IMongoRepository[] array = databases.ToArray<IMongoRepository>();
		// One database is named in the prompt, while any other count is stated, e.g. 3 gives "drop
		// 3 databases?". Nothing is removed unless the lookup returns true.
		if (this.diContainer.Get<ISettingLookup>().Contains((array.Length == 1) ? string.Format("Are you sure you want to drop '{0}' database?", array[0].Title) : string.Format("Are you sure you want to drop {0} databases?", array.Length)))
		{
			IMongoRepository[] toDrop = array;
			for (int i = 0; i < toDrop.Length; i++)
			{
				IMongoRepository database = toDrop[i];
				// Catching per item means one failed drop is logged and the loop still tries the
				// remaining databases.
				try
				{
					this.workareaModel.RemoveDatabase(database);
				}
				catch (Exception ex)
				{
					this.diContainer.Get<IErrorLogger>().LogException(ex);
				}
			}
		}
	}
}
