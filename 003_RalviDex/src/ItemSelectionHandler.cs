using System;

internal class ItemSelectionHandler : IActionHandler
{
	public ItemSelectionHandler(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void Handle(IItem model, ActionContext context)
	{
		NodeExtensions.GetServerNode(model);
		this.diContainer.GetInstance<IConnectionCatalog>().Subject().EditConnection((IServer)model);
	}

	private readonly IDiContainer diContainer;
}
