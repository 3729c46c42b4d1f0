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
		this.diContainer.GetInstance<IConnectionCatalog>().Subject().Refresh2();
	}

	private readonly IDiContainer diContainer;
}
