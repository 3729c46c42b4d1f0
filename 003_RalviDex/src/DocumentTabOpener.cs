/*
 * Keeps one file-manager tab per repository session in a table owned by this instance. A repeat
 * call reactivates the existing tab and, when text is given, applies it as a filter and refreshes.
 * A new tab is recorded first, then gets its close handler, is loaded with the text and is shown.
 * Closing the tab removes its entry.
 */
using System;
using System.Collections;
using System.Linq;

internal class FileManagerService : IFileManagerAction
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	private readonly Hashtable documentTabs;

	public FileManagerService(IDiContainer diContainer, IHierarchyNode windowManagerModel)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		if (windowManagerModel == null)
		{
			throw new ArgumentNullException("windowManagerModel");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManagerModel;
		this.documentTabs = new Hashtable();
	}

	public void Edit(IMongoRepository session, string text = "")
	{
		IFileEntry existing = (IFileEntry)this.documentTabs[session];
		if (existing != null)
		{
			this.windowManager.SetParent(existing);
			// An empty text keeps the current filter of the existing tab; any other text replaces
			// it and reloads.
			if (text != string.Empty)
			{
				existing.SetFilter(text);
				existing.Refresh();
			}
			return;
		}
		IItemsPresenter factory = this.diContainer.Get<IItemsPresenter>();
		// Here the tab is recorded before the handler is attached and before Load and SetParent
		// run.
		this.documentTabs.Add(session, factory.Subject());
		factory.Subject().AddExecuted(new ModelChangedHandler(this.OnTabClosed));
		factory.Subject().Load(session, text);
		this.windowManager.SetParent(factory.Subject());
	}

	private void OnTabClosed(IStyledControl page)
	{
		page.RemoveExecuted(new ModelChangedHandler(this.OnTabClosed));
        // Finds the session whose tab is the closed page by reference; an unrecorded page yields a
        // null key, and Remove throws on null.
        IMongoRepository session = 
            this.documentTabs.Cast<DictionaryEntry>().Where(entry => 
                entry.Value == page).
            Select(x => (IMongoRepository)x.Key).FirstOrDefault();
		this.documentTabs.Remove(session);
	}
}
