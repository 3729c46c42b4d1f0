using System;

internal class DocumentOpenHandler : IActionHandler
{
	public DocumentOpenHandler(IDiContainer diContainer, IHierarchyNode windowManager)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManager == null)
		{
			throw new ArgumentNullException("windowManager");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManager;
	}

	public void Handle(IItem model, ActionContext context)
	{
		IMongoRepository repository = NodeExtensions.GetDatabase(model);
		if (repository.Server.ServerVersion.SupportsRoles())
		{
			IViewModel viewModel = this.diContainer.GetInstance<IViewModel>();
			viewModel.Subject().AddSaved(new UserSavedHandler(delegate(IUserNode x)
			{
				AttachmentHelper.Attach(x, viewModel.Subject());
			}));
			viewModel.Subject().Initialize(repository);
			this.windowManager.SetParent(viewModel.Subject());
			return;
		}
		this.diContainer.GetInstance<IDocumentViewer>().Begin(repository);
	}

	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;
}
