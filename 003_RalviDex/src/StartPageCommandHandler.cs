using System;

/// <summary>
/// Opens the Start Page in the window manager, or brings the open one forward; one page at a time.
/// </summary>
internal class StartPageCommandHandler : IActionHandler
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	private static IStyledControl openPage;

	public StartPageCommandHandler(IDiContainer diContainer, IHierarchyNode windowManager)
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

	public void Handle(IItem item, ActionContext context)
	{
		if (openPage != null)
		{
			windowManager.SetParent(openPage);
			return;
		}
		IWindowListPresenter presenter = diContainer.Resolve<IWindowListPresenter>();
		openPage = presenter.Subject();
		// The page raises Executed when it closes; the next command then opens a new one.
		openPage.AddExecuted(new ModelChangedHandler(OnPageClosed));
		openPage.RaiseCompleted();
		windowManager.SetParent(openPage);
	}

	private void OnPageClosed(IStyledControl control)
	{
		control.RemoveExecuted(new ModelChangedHandler(OnPageClosed));
		if (openPage == control)
		{
			openPage = null;
		}
	}
}
