/*
 * Opens views for a server entity or a repository session. Each node is mapped to its database
 * node, or failing that its connection node. When asked to reuse, it returns a view already open
 * for that node; otherwise it creates, registers and loads a new one and records it in a list
 * shared by all instances. Optional text is applied to whichever view results, which then becomes
 * the current page. Closing a view removes its record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal class ViewOpener : IDocumentSaver
{
    /// <summary>
    /// Static list of open views paired with their target nodes; one node can appear several times
    /// when views are opened without reuse.
    /// </summary>
    private static readonly List<OpenedView> openedViews = new List<OpenedView>();

	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

    private class OpenedView
    {
        internal readonly ITabView view;

        internal readonly ITreeNode node;

        internal OpenedView(ITabView view, ITreeNode node)
        {
            this.view = view;
            this.node = node;
        }
    }

	public ViewOpener(IDiContainer diContainer, IPageNavigator windowManager)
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

	public void SaveDocument(IServer entity, bool reuseExisting)
	{
		this.OpenView(entity, reuseExisting, string.Empty);
	}

	public void SaveEntity(IMongoRepository session, bool reuseExisting, string text = "")
	{
		this.OpenView(session, reuseExisting, text);
	}

	private void OpenView(ITreeNode node, bool reuseExisting, string text)
	{
		// The database node wins; if there is none the connection node is used, and that may be
		// null too.
		ITreeNode databaseNode = NodeHelper.AsDatabaseNode(node);
        ITreeNode target = null;
        if (databaseNode != null)
		{
			target = databaseNode;
		}
		else
		{
			ITreeNode connectionNode = NodeHelper.AsConnectionNode(node);
			target = connectionNode;
		}
		ITabView view = null;
		// With reuseExisting false, a new view is created even if one is already open for the
		// node.
		if (reuseExisting)
		{
			view = openedViews.Where((OpenedView opened) => 
                opened.node == target).Select((OpenedView opened) => 
                opened.view).FirstOrDefault<ITabView>();
		}
		if (view == null)
		{
			IViewFactory factory = this.diContainer.imethod_4<IViewFactory>();
			view = factory.imethod_0();
			view.add_Clicked(new ClickedHandler2(this.OnViewClosed));
			this.diContainer.imethod_4<ILifetimeRegistry>().imethod_0(
				view.Interface106_0, factory.imethod_1().imethod_61());
			// Any target that is not a repository is cast to IServer, so a node of another type
			// throws InvalidCastException.
			if (target is IMongoRepository)
			{
				view.imethod_73((IMongoRepository)target);
			}
			else
			{
				view.imethod_72((IServer)target);
			}
			openedViews.Add(new OpenedView(view, target));
		}
		// The text is applied to reused views as well as new ones.
		if (text != string.Empty)
		{
			view.imethod_18(text);
		}
		this.windowManager.SetCurrentPage(view);
	}

	private void OnViewClosed(IColorSource page)
	{
		page.Clicked -= new ClickedHandler2(this.OnViewClosed);
		// Matching is by reference; an unknown page yields null, and List.Remove(null) just
		// returns false.
		var closed = openedViews.Where((OpenedView opened) => (object)opened.view == (object)page).FirstOrDefault();
		openedViews.Remove(closed);
	}
}
