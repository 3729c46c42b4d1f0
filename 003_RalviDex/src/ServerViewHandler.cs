using System;
using System.Collections;
using System.Linq;

internal class ServerViewHandler : IActionHandler
{
	public ServerViewHandler(IDiContainer diContainer, IHierarchyNode windowManager)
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
		IServer documentsModel = NodeExtensions.GetServerNode(model);
		this.ShowServerView(documentsModel);
	}

	private void ShowServerView(IServer documentsModel)
	{
		IServerView2 view = (IServerView2)ServerViewHandler.openViews[documentsModel];
		if (view != null)
		{
			this.windowManager.SetParent(view);
			return;
		}
		IServerPresenter2 presenter = this.diContainer.GetInstance<IServerPresenter2>();
		presenter.Subject().Bind(documentsModel);
		ServerViewHandler.openViews.Add(documentsModel, presenter.Subject());
		presenter.Subject().AddExecuted(new ModelChangedHandler(this.OnViewExecuted));
		presenter.Subject().RaiseCompleted();
		this.windowManager.SetParent(presenter.Subject());
	}

	private void OnViewExecuted(IStyledControl view)
	{
		view.RemoveExecuted(new ModelChangedHandler(this.OnViewExecuted));
		IItem key = (from DictionaryEntry entry in ServerViewHandler.openViews
		where entry.Value == view
		select (IItem)entry.Key).FirstOrDefault<IItem>();
		ServerViewHandler.openViews.Remove(key);
	}

	private static readonly Hashtable openViews = new Hashtable();

	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;
}
