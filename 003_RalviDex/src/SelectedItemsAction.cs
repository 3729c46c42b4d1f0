/*
 * Passes databases to the container's IDatabaseSelection: the items of a non-empty DatabaseGroup
 * context, or else the database of the clicked item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class SelectedItemsAction : IActionHandler
{
	private readonly IDiContainer diContainer;

	public SelectedItemsAction(IDiContainer container)
	{
		if (container == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		diContainer = container;
	}

	public void Handle(IItem item, ActionContext context)
	{
		DatabaseGroup group = context as DatabaseGroup;
		List<IMongoRepository> nodes;
		if (group != null && group.GetItems().Length != 0)
		{
			nodes = group.GetItems().ToList<IMongoRepository>();
		}
		else
		{
			// Unlike the entries action, there is no type check here, so the list holds whatever
			// GetDatabase returns for the item.
			IMongoRepository database = NodeExtensions.GetDatabase(item);
			nodes = new List<IMongoRepository>
			{
				database
			};
		}
		diContainer.Resolve<IDatabaseSelection>().Select(nodes);
	}
}
