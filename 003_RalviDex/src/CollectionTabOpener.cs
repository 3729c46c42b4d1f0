using System.Collections;
using System.Linq;

/// <summary>
/// One collection tab per collection handle, shared across instances through a static table.
/// </summary>
internal class CollectionTabOpener : ICollectionActions
{
    private static readonly Hashtable collectionTabs = new Hashtable();

    private readonly IDiContainer diContainer;

	private readonly IPageNavigator windowManager;

	public CollectionTabOpener(IDiContainer diContainer, IPageNavigator windowManager)
	{
		if (diContainer == null)
		{
			throw new System.ArgumentNullException("diContainer");
		}
		if (windowManager == null)
		{
			throw new System.ArgumentNullException("windowManager");
		}
		this.diContainer = diContainer;
		this.windowManager = windowManager;
	}

	public void Execute(IDocumentStore collection)
	{
        ICollectionTab existing = (ICollectionTab)CollectionTabOpener.collectionTabs[collection];
		if (existing != null)
		{
			this.windowManager.SetCurrentPage(existing);
			return;
		}
		ICollectionTabFactory factory = 
            this.diContainer.imethod_4<ICollectionTabFactory>();
		// Registration happens before the handler is attached and the collection is loaded.
		this.diContainer.imethod_4<ILifetimeRegistry>().imethod_0(
            factory.imethod_0().imethod_42(), factory.imethod_1().imethod_24());
		factory.imethod_0().add_Clicked(new ClickedHandler2(CollectionTabOpener.OnCollectionTabClosed));
		factory.imethod_0().imethod_14(collection);
		this.windowManager.SetCurrentPage(factory.imethod_0());
		// Added last, so if loading or navigation throws, the tab is not tracked and the next call
		// creates another.
		CollectionTabOpener.collectionTabs.Add(collection, factory.imethod_0());
	}

	/// <summary>
	/// Static handler, so removing it with a new delegate matches the one added.
	/// </summary>
	private static void OnCollectionTabClosed(IColorSource page)
	{
        page.Clicked -= new ClickedHandler2(CollectionTabOpener.OnCollectionTabClosed);
		IDocumentStore collection = System.Linq.Enumerable.Where<DictionaryEntry>(CollectionTabOpener.collectionTabs.Cast<DictionaryEntry>(), 
            (DictionaryEntry entry) => 
            entry.Value == page)
            .Select<DictionaryEntry, IDocumentStore>((DictionaryEntry x) => (IDocumentStore)x.Key)
            .FirstOrDefault<IDocumentStore>();
		// The page must be in the table; Hashtable.Remove throws on a null key.
		CollectionTabOpener.collectionTabs.Remove(collection);
	}
}
