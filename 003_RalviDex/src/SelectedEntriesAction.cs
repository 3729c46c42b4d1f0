/*
 * Shows function bindings. A CollectionGroup context with items supplies the list; otherwise the
 * clicked item is used alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class SelectedEntriesAction : IActionHandler
{
	private readonly IDiContainer diContainer;

	public SelectedEntriesAction(IDiContainer container)
	{
		if (container == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		diContainer = container;
	}

	public void Handle(IItem item, ActionContext context)
	{
		CollectionGroup group = context as CollectionGroup;
		List<IEntityBinding> nodes;
		if (group != null && group.GetItems().Length != 0)
		{
			nodes = group.GetItems().ToList<IEntityBinding>();
		}
		else
		{
			// Without group items, an item that is not a binding ends the action with nothing
			// shown.
			if (!(item is IEntityBinding))
			{
				return;
			}
			nodes = new List<IEntityBinding>
			{
				(IEntityBinding)item
			};
		}
		diContainer.Resolve<IFunctionSet>().Subject().Show(nodes);
	}
}
