using System;
using System.Collections.Generic;

/// <summary>
/// Numbers each opened page; numbering restarts only after every page has closed.
/// </summary>
internal class NumberedTaskQueue : IMapReduceEditorAction
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	private readonly List<IColorSource> openPages;

	private int counter;

	public NumberedTaskQueue(IDiContainer diContainer, IPageNavigator windowManager)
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
		this.openPages = new List<IColorSource>();
		this.counter = 0;
	}

	public void Execute(IMongoRepository session, string text = "")
	{
		IMappingPresenter presenter = this.diContainer.imethod_4<IMappingPresenter>();
		this.openPages.Add((IColorSource)presenter.imethod_0());
		presenter.imethod_0().add_Clicked(new ClickedHandler2(this.OnPageClosed));
		IMappingModel model = presenter.imethod_0();
		IMongoRepository target = session;
		// Example: open three pages, numbered 1, 2, 3; close page 2 and the next is 4; close all
		// and the next is 1.
		int number = this.counter + 1;
		this.counter = number;
		model.imethod_14(target, number, text);
		this.windowManager.SetCurrentPage(presenter.imethod_0());
	}

	private void OnPageClosed(IColorSource page)
	{
		page.Clicked -= new ClickedHandler2(this.OnPageClosed);
		this.openPages.Remove(page);
		// A reset happens only at zero open pages, so numbers are never reused while any page is
		// open.
		if (this.openPages.Count == 0)
		{
			this.counter = 0;
		}
	}
}
