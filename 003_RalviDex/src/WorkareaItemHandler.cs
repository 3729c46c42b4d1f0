using System;

internal class WorkareaItemHandler : IActionHandler
{
	public WorkareaItemHandler(IWorkspace workareaModel)
	{
		if (workareaModel == null)
		{
			throw new ArgumentNullException("workareaModel");
		}
		this.workareaModel = workareaModel;
	}

	public void Handle(IItem model, ActionContext context)
	{
		this.workareaModel.RemoveItem(model);
	}

	private readonly IWorkspace workareaModel;
}
