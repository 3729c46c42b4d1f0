/*
 * Tree node bound to one repository, which is given at construction and is never null.
 */
using System;

internal abstract class DatabaseScopedNode : ExplorerNode, IBindable2
{
	private readonly IMongoRepository database;
	protected DatabaseScopedNode(string itemType, IMongoRepository database) : base(itemType)
	{
		if (database == null)
		{
			throw new ArgumentNullException("database");
		}
		this.database = database;
	}
	public override MessageInfo GetItemState(ActionContext actionContext)
	{
		MessageInfo state = base.GetItemState(actionContext);
		// When the base lookup found no matching item but the action context is available for this
		// database, the node still reports a highlighted state with an empty message.
		if (!state.IsHighlighted() && actionContext.IsAvailableFor(this.database))
		{
			state.SetMessage(string.Empty);
			state.SetHighlighted(true);
		}
		return state;
	}
	public IMongoRepository GetDatabase
	{
		get { return this.database; }
	}
}
