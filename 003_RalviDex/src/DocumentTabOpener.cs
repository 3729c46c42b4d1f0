using System;
using System.Collections;
using System.Linq;

/// <summary>
/// One document tab per session, per instance.
/// </summary>
internal class FileManagerService : IFileManagerAction
{
	private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	private readonly Hashtable documentTabs;

	public FileManagerService(IDiContainer diContainer, IPageNavigator windowManagerModel)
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

	/// <summary>
	/// An existing tab is focused and receives the text only if it is non-empty.
	/// </summary>
	public void Edit(IMongoRepository session, string text = "")
	{
		IDocumentTab existing = (IDocumentTab)this.documentTabs[session];
		if (existing != null)
		{
			this.windowManager.SetCurrentPage(existing);
			if (text != string.Empty)
			{
				existing.imethod_29(text);
			}
			return;
		}
		IDocumentTabFactory factory = this.diContainer.imethod_4<IDocumentTabFactory>();
		// Hashtable.Add throws if the session is already a key.
		this.documentTabs.Add(session, factory.imethod_0());
		factory.imethod_0().add_Clicked(new ClickedHandler2(this.OnTabClosed));
		factory.imethod_0().imethod_14(session, text);
		this.windowManager.SetCurrentPage(factory.imethod_0());
	}

	/// <summary>
	/// A new delegate with the same target and method compares equal, so this removal works.
	/// </summary>
	private void OnTabClosed(IColorSource page)
	{
		page.Clicked -= new ClickedHandler2(this.OnTabClosed);
        IMongoRepository session = 
            this.documentTabs.Cast<DictionaryEntry>().Where(entry => 
                entry.Value == page).
            Select(x => (IMongoRepository)x.Key).FirstOrDefault();
		// The page must be tracked; a null key makes Hashtable.Remove throw.
		this.documentTabs.Remove(session);
	}
}
