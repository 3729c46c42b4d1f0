using System;

internal class FileManagerHandler : IActionHandler
{
	public FileManagerHandler(IFileManagerAction fileManagerAction)
	{
		if (fileManagerAction == null)
		{
			throw new ArgumentNullException("fileManagerAction");
		}
		this.fileManagerAction = fileManagerAction;
	}

	public void Handle(IItem model, ActionContext context)
	{
		IMongoRepository item = NodeExtensions.GetDatabase(model);
		string text = (model is ISession2) ? ((ISession2)model).Session().GetName() : string.Empty;
		this.fileManagerAction.Edit(item, text);
	}

	private readonly IFileManagerAction fileManagerAction;
}
