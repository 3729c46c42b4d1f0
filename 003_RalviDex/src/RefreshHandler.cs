using System;

internal class RefreshHandler : IActionHandler
{
	public RefreshHandler(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.diContainer = diContainer;
	}

	public void Handle(IItem model, ActionContext context)
	{
		this.diContainer.GetInstance<IConnectionCatalog>().Item.Refresh();
	}

	private readonly IDiContainer diContainer;
}
