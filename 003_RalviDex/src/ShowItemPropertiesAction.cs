/*
 * Configures the properties presenter with the server that owns the clicked item; the action
 * context is not used.
 */
using System;

internal class ShowItemPropertiesAction : IActionHandler
{
	private readonly INodePresenter presenter;

	public ShowItemPropertiesAction(INodePresenter nodePresenter)
	{
		if (nodePresenter == null)
		{
			throw new ArgumentNullException("presenter");
		}
		presenter = nodePresenter;
	}

	public void Handle(IItem item, ActionContext context)
	{
		IServer server = NodeExtensions.GetServerNode(item);
		presenter.Subject().Configure(server);
	}
}
