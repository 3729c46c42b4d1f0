/*
 * Opens a new numbered form page on each call, never reusing an earlier one. The pages still open
 * are tracked in a list. The counter gives successive numbers while any page is open and restarts
 * only when the last page closes.
 */
using System;
using System.Collections.Generic;

internal class NumberedTaskQueue : IMapReduceEditorAction
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	private readonly List<IStyledControl> openPages;

	/// <summary>
	/// Example: opening three pages gives 1, 2 and 3; closing page 2 leaves the next number at 4;
	/// closing all three makes the next page 1 again.
	/// </summary>
	private int counter;

	public NumberedTaskQueue(IDiContainer diContainer, IHierarchyNode windowManager)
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
		this.openPages = new List<IStyledControl>();
		this.counter = 0;
	}

	public void Execute(IMongoRepository session, string text = "")
	{
		IFormPresenter presenter = this.diContainer.Get<IFormPresenter>();
		this.openPages.Add(presenter.Subject());
		presenter.Subject().AddExecuted(new ModelChangedHandler(this.OnPageClosed));
		ITableView model = presenter.Subject();
		IMongoRepository target = session;
		// The counter is incremented before Load, so the first page receives 1, not 0.
		int number = this.counter + 1;
		this.counter = number;
		model.Load(target, number, text);
		this.windowManager.SetParent(presenter.Subject());
	}

	private void OnPageClosed(IStyledControl page)
	{
		page.RemoveExecuted(new ModelChangedHandler(this.OnPageClosed));
		this.openPages.Remove(page);
		// A reset happens only when the list is empty; closing some of the pages never reuses
		// their numbers.
		if (this.openPages.Count == 0)
		{
			this.counter = 0;
		}
	}
}
