using System;

internal class UnregisterServerHandler : IActionHandler
{
	public UnregisterServerHandler(IWorkspace workareaModel, IDiContainer diContainer)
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
		NodeExtensions.GetServerNode(model);
		if (this.diContainer.GetInstance<ISettingLookup>().Lookup(string.Format("Do you really wish to unregister '{0}' server?", model.Title)) != ConfirmationResult.Yes2)
		{
			return;
		}
		this.workareaModel.RemoveServer((IServer)model);
	}

	private readonly IWorkspace workareaModel;

	private readonly IDiContainer diContainer;
}
