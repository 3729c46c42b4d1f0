using System;

internal class ItemTypeDispatcher : IActionHandler
{
	public ItemTypeDispatcher(IWorkspace workareaModel, IDiContainer diContainer)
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

	public void Handle(IItem model, ActionContext context)
	{
		if (model is IMongoStore)
		{
			this.diContainer.GetInstance<IDatabaseActions>().Execute((IMongoStore)model);
			return;
		}
		if (model is IDocumentStore)
		{
			this.diContainer.GetInstance<ICollectionActions>().Execute((IDocumentStore)model);
		}
	}

	private readonly IWorkspace workareaModel;

	private readonly IDiContainer diContainer;
}
