/*
 * Keeps at most one pager window open per store and brings an existing one forward instead of
 * creating a second. Execute looks the store up in a table shared by all instances. On a miss it
 * resolves a presenter, binds its entry host and entry factory, attaches the close handler, loads
 * the store, shows the pager and only then records it. OnPagerClosed detaches the handler and
 * drops the table entry.
 */
using System;
using System.Collections;
using System.Linq;

internal class CollectionOpener : IDatabaseActions
{
	private readonly IDiContainer diContainer;

	private readonly IHierarchyNode windowManager;

	/// <summary>
	/// Static, so the one-pager-per-store rule spans every instance; keys are stores and values are
	/// the pager models.
	/// </summary>
	private static readonly Hashtable collectionPagers = 
        new Hashtable();

	public CollectionOpener(IDiContainer diContainer, IHierarchyNode windowManager)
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

	public void Execute(IMongoStore store)
	{
		IListBoxModel existing = (IListBoxModel)CollectionOpener.collectionPagers[store];
		if (existing != null)
		{
			this.windowManager.SetParent(existing);
			return;
		}
		ICollectionPresenter factory = this.diContainer.Get<ICollectionPresenter>();
		this.diContainer.Get<IBinder>().Bind(factory.Subject().GetEntryHost(), factory.Provider().GetNodeResolver());
		this.diContainer.Get<IFunctionStore>().Bind(factory.Subject().GetEntryFactory(), factory.Provider().GetNodeFactory());
		factory.Subject().AddExecuted(new ModelChangedHandler(this.OnPagerClosed));
		factory.Subject().AddItem(store);
		this.windowManager.SetParent(factory.Subject());
		// Hashtable.Add throws on a duplicate key, so this runs only after the lookup above
		// missed.
		CollectionOpener.collectionPagers.Add(store, factory.Subject());
	}

	private void OnPagerClosed(IStyledControl page)
	{
		page.RemoveExecuted(new ModelChangedHandler(this.OnPagerClosed));
		// Reverse lookup by reference equality on the value; an unrecorded page gives a null key,
		// and Hashtable.Remove throws ArgumentNullException on null.
		IMongoStore store = 
            CollectionOpener.collectionPagers.Cast<DictionaryEntry>().
            Where(entry => entry.Value == 
            page).Select(x => (IMongoStore)x.Key)
            .FirstOrDefault();
		CollectionOpener.collectionPagers.Remove(store);
	}
}
