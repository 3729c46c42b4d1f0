/*
 * Keeps one query tab per document store and reactivates the tab already open for a store instead
 * of loading a second. The table and the close handler are both static, so every instance shares
 * them. Execute binds the new presenter's query executor to its data editor, attaches the handler,
 * loads the collection, shows the tab and records it last. Closing a tab removes its entry, so the
 * next Execute builds a fresh one.
 */
using System.Collections;
using System.Linq;

internal class CollectionTabOpener : ICollectionActions
{
    /// <summary>
    /// Maps each document store to its open tab model and is shared by all instances.
    /// </summary>
    private static readonly Hashtable collectionTabs = new Hashtable();

    private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	public CollectionTabOpener(IDiContainer diContainer, IHierarchyNode windowManager)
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
        IQueryPlan existing = (IQueryPlan)CollectionTabOpener.collectionTabs[collection];
		if (existing != null)
		{
			this.windowManager.SetParent(existing);
			return;
		}
		IEnumSelectionPresenter factory = 
            this.diContainer.Get<IEnumSelectionPresenter>();
		this.diContainer.Get<IBinder>().Bind(
            factory.Subject().QueryExecutor(), factory.Provider().GetDataEditor());
		// The handler is a static method, so the delegate removed on close equals this one no
		// matter which instance added it.
		factory.Subject().AddExecuted(new ModelChangedHandler(CollectionTabOpener.OnCollectionTabClosed));
		factory.Subject().Load(collection);
		this.windowManager.SetParent(factory.Subject());
		CollectionTabOpener.collectionTabs.Add(collection, factory.Subject());
	}

	private static void OnCollectionTabClosed(IStyledControl page)
	{
        page.RemoveExecuted(new ModelChangedHandler(CollectionTabOpener.OnCollectionTabClosed));
		// Finds the key whose value is the closed page by reference; if none matches, the key is
		// null and Remove throws ArgumentNullException.
		IDocumentStore collection = System.Linq.Enumerable.Where<DictionaryEntry>(CollectionTabOpener.collectionTabs.Cast<DictionaryEntry>(), 
            (DictionaryEntry entry) => 
            entry.Value == page)
            .Select<DictionaryEntry, IDocumentStore>((DictionaryEntry x) => (IDocumentStore)x.Key)
            .FirstOrDefault<IDocumentStore>();
		CollectionTabOpener.collectionTabs.Remove(collection);
	}
}
